/*
 * Drives the main window over a CAN link and checks what it shows and what the board ends up
 * holding. Each test gets a new FrmMain and a BmsBoard that answers as board 1. Because FrmMain
 * keeps its link state in statics, the constructor and Dispose reset those statics. The
 * constructor also selects the Ethernet box type and a free UDP port in the CAN settings form.
 * Open then starts the board's CAN side on that port and opens the link. Tests set board registers
 * or press page handlers, then pump window messages until the labels change.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BmsDevice;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// PCMaster over CAN as the program joins it: the main window's link timer polls through
    /// CanDrvInterface and the ControlCAN stand-in (Ethernet box type) to the stand-in board's CAN side.
    /// </summary>
    public class CanTests : IDisposable
    {
        /// <summary>
        /// FreePort binds a loopback UDP socket to port 0, returns the port the system chose, and
        /// then releases it. The board and the settings form both use this port, so each test
        /// instance talks only to its own board.
        /// </summary>
        private readonly int port = FreePort();
        private readonly BmsBoard board = new BmsBoard(new[] { 1 }, null);
        private readonly FrmMain main = new FrmMain();
        /// <summary>
        /// Read through the main window each time rather than cached, so it always names the
        /// settings form this window owns.
        /// </summary>
        private FrmCanCommSet Can { get { return main.FrmCommSet.m_CanCommSetFrm; } }

        public CanTests()
        {
            // The statics outlive each FrmMain, so they are reset here: no link, board 1, type 01,
            // and zh-CN, the language the asserted status texts are written in.
            FrmMain.CommStus = 0;
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            FrmMain.m_lang = "zh-CN";
            // The window is shown before the tests pump it, so its link timer can run.
            main.Show();
            // The CanDrvInterface box-type constant doubles as the combo index, and the port box
            // gives the UDP port OpenCan connects to.
            Field<ComboBox>(Can, "cbCanType").SelectedIndex = (int)CanDrvInterface.CAN_BOX_ETH;
            Field<TextBox>(Can, "txtEthPort").Text = port.ToString();
        }

        public void Dispose()
        {
            // The link is closed before the board stops, so polling ends while the board's socket
            // still exists.
            Can.CloseCan();
            board.Stop();
            CloseTips();
            main.Dispose();
            FrmMain.CommStus = 0;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
        }

        /// <summary>Presses a button of the parameter page by its click handler.</summary>
        void Press(string handler) =>
            typeof(FrmParameter).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.Parameter, new object[] { null, EventArgs.Empty });

        private void Open()
        {
            // The board must listen before OpenCan, because opening probes the adapter and fails
            // with nothing behind it (see the last test).
            board.StartCan(port);
            Assert.True(Can.OpenCan());
            // CommStus 2 marks the open CAN link; a failed open leaves the value unchanged.
            Assert.Equal(2, FrmMain.CommStus);
        }

        [Fact]
        public void TheMonitorShowsTheBoardsVoltageCurrentAndSoc()
        {
            // Registers returns the board's live array, so a change made after Open shows up at
            // the next poll, as the 900 change below relies on.
            ushort[] regs = board.Registers(1);
            regs[0x38] = 532;   // 53.2 V
            regs[0x39] = 29850; // -15.0 A
            regs[0x3A] = 875;   // 87.5 %
            Open();
            Label soc = Field<Label>(main.DataMonitor, "lbl_SOC");
            // Pump only waits and returns false on timeout, so the asserts that follow report the
            // actual text. Each expected string is built by float concatenation, in the same
            // culture formatting as the label.
            Pump(() => soc.Text == 87.5f + "%", 10);
            Assert.Equal(87.5f + "%", soc.Text);
            Assert.Equal(53.2f + "V", Field<Label>(main.DataMonitor, "lbl_Voltage").Text);
            Assert.Equal(-15f + "A", Field<Label>(main.DataMonitor, "lbl_Current").Text);

            // Open on the open link keeps the running adapter and shows it again
            Field<ComboBox>(Can, "cbCanType").SelectedIndex = (int)CanDrvInterface.CAN_BOX_PCAN;
            Assert.True(Can.OpenCan());
            Assert.Equal((int)CanDrvInterface.CAN_BOX_ETH, Field<ComboBox>(Can, "cbCanType").SelectedIndex);
            // Changing the SOC after the second OpenCan proves that polling still runs over the
            // adapter that was kept.
            regs[0x3A] = 900;
            Assert.True(Pump(() => soc.Text == 90f + "%", 10));
        }

        [Fact]
        public void AParameterReadFillsItsRow()
        {
            // The row shows the raw register value as text, unscaled.
            board.Registers(1)[0x130] = 3650; // cell over-voltage, level one
            Open();
            Label row = Field<Label>(main.Parameter, "lbl_CellOV_OneValue");
            Press("btn_ReadCellOV_Click");
            Pump(() => row.Text == "3650", 10);
            Assert.Equal("3650", row.Text);
        }

        [Fact]
        public void AType02ReadFillsTheCellOfItsGroupAndChain()
        {
            // The type is chosen before Open. Under type 02 this raw 545 is shown as 54.5, while
            // the type 01 row above shows 3650 unscaled.
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_02;
            board.Registers(1)[0x13A] = 545; // pack over-voltage, level two restore: 54.5 V
            Open();
            Label cell = Field<Label>(main.Parameter, "lbl_SumOV_TwoRestoreValue");
            Press("btn_ReadSumOV_Click");
            Pump(() => cell.Text == 54.5f.ToString(), 10);
            Assert.Equal(54.5f.ToString(), cell.Text);
        }

        [Fact]
        public void AClockReadShowsTheBoardsClockAndSetsItWhenItIsOff()
        {
            ushort[] regs = board.Registers(1);
            // Each register holds two fields, high byte first: 20 << 8 | 1 = 5121 gives 20 and 1.
            regs[0x123] = 20 << 8 | 1; // 2020-01-02 03:04:05
            regs[0x124] = 2 << 8 | 3;
            regs[0x125] = 4 << 8 | 5;
            Open();
            Label rtc = Field<Label>(main.Parameter, "lbl_RTC");
            Press("btn_ReadRTC_Click");
            // The wait also covers the board's high byte leaving 20, because the program writes
            // its own clock back when the board's clock is off. The next assert checks that write.
            Pump(() => rtc.Text != "" && regs[0x123] >> 8 != 20, 10);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5).ToString(), rtc.Text);
            Assert.Equal(DateTime.Now.Year - 2000, regs[0x123] >> 8);
        }

        [Fact]
        public void ParallelPollingOverCanShowsEveryAnsweringBoardWithItsOwnValues()
        {
            // BoardMaxNumber is static, so its value is saved here and restored in finally.
            int max = UpgradeProtrol.BoardMaxNumber, twoPort = FreePort();
            // A second board answering as addresses 1 and 2 on its own port; the settings text
            // points the link at it, and the class's board is never started here.
            var two = new BmsBoard(new[] { 1, 2 }, null);
            two.Registers(1)[0x38] = 515; // 51.5 V
            two.Registers(2)[0x38] = 526; // 52.6 V
            two.StartCan(twoPort);
            Field<TextBox>(Can, "txtEthPort").Text = twoPort.ToString();
            try
            {
                // board 3 is silent, so the search goes on from it to board 1 again
                UpgradeProtrol.BoardMaxNumber = 3;
                FrmMain.m_bmsType = FrmMain.BMS_TYPE_02;
                FrmMain.parallel_mode = true;
                // Page 1 is the page whose labels main.Parallel holds.
                main.ShowPage(1);
                Assert.True(Can.OpenCan());
                Label one = Field<Label>(main.Parallel, "lbl_Voltage1"), second = Field<Label>(main.Parallel, "lbl_Voltage2");
                Pump(() => one.Text == 51.5f + "V" && second.Text == 52.6f + "V", 10);
                Assert.Equal(new[] { 51.5f + "V", 52.6f + "V" }, new[] { one.Text, second.Text });
                // GetBoardNoState reports true for each board address that answered the search.
                Assert.True(main.Parallel.GetBoardNoState(1) && main.Parallel.GetBoardNoState(2));
            }
            finally
            {
                // These restores run even when an assert fails, so later tests start in
                // single-board mode on page 0.
                UpgradeProtrol.BoardMaxNumber = max;
                FrmMain.parallel_mode = false;
                main.ShowPage(0);
                two.Stop();
            }
        }

        [Fact]
        public void AnUpgradeFromTheUpgradePageLeavesTheBoardHoldingTheImage()
        {
            string bin = Path.GetTempFileName(), held = Path.GetTempFileName();
            // The pattern i * 7 mod 256 makes a shifted or misplaced byte visible; for example,
            // byte 40 is 280 mod 256 = 24.
            byte[] image = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(bin, image);
            // The board writes the image it receives to this path.
            board.ImagePath = held;
            Open();
            FrmAndMore.isMasterUpgrade = true;
            main.mnuUpgrade.PerformClick();
            // The upgrade starts only after the link reports online.
            Pump(() => !FrmMain.OffLine, 10);
            main.Upgrade.LoadBin(bin);
            main.Upgrade.StartUpgrade();
            // Completion needs both the upgrade step back at NULL and the status text, so a text
            // shown while frames are still in flight doesn't end the wait.
            Pump(() => main.FrmCommSet.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL && main.Upgrade.lbl_Status.Text == "升级完成", 10);
            Assert.Equal("升级完成", main.Upgrade.lbl_Status.Text);
            byte[] got = File.ReadAllBytes(held);
            File.Delete(bin);
            File.Delete(held);
            // the board keeps whole 256-byte blocks: the image, then zeros
            Assert.Equal(768, got.Length);
            Assert.Equal(image, got.Take(image.Length));
            // 700 bytes fill three 256-byte blocks (768), so the last 68 bytes must be zero.
            Assert.All(got.Skip(image.Length), b => Assert.Equal(0, b));
        }

        [Fact]
        public void AFinishTheBoardDoesNotConfirmIsNotShownAsDone()
        {
            Open();
            main.mnuUpgrade.PerformClick();
            // The finish command is addressed to board 2, which doesn't exist, by jumping the
            // upgrade state machine straight to FINISH_CMD.
            FrmMain.UpgradeBoardNum = 2; // no board 2 answers
            main.FrmCommSet.Serialport.UpgradeStep = E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD;
            // The wait lasts until the command has gone out (the ACK step), then one more second
            // for any answer. The board number is restored before the assert so a failure doesn't
            // leak it.
            Pump(() => main.FrmCommSet.Serialport.UpgradeStep == E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK, 5);
            Pump(() => false, 1);
            FrmMain.UpgradeBoardNum = 1;
            Assert.NotEqual("升级完成", main.Upgrade.lbl_Status.Text);
        }

        [Fact]
        public void AnAdapterWithNothingBehindItSaysSoAndLeavesTheLink()
        {
            // The board was never started, so the probe fails. OpenCan returns false and leaves
            // the earlier CommStus of 1 in place.
            FrmMain.CommStus = 1;
            Assert.False(Can.OpenCan());
            Assert.Equal(1, FrmMain.CommStus);
            // The status text ends with the name of the selected box type.
            Assert.Equal("未找到CAN设备: CAN-ETH", Field<Label>(Can, "lblStatus").Text);
        }
    }
}
