using System;
using System.IO;
using System.Windows.Forms;
using BmsDevice;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// The serial link end to end: socat's pty pair, the BMS stand-in (stubs/BmsDevice) on one end,
    /// and PCMaster's serial settings form opening the other while FrmMain's link timer polls.
    /// </summary>
    public class SerialLinkTests : IDisposable
    {
        private readonly TestLink link = new TestLink("link");
        private readonly FrmMain main;
        private BmsBoard board;

        public SerialLinkTests()
        {
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            FrmMain.Msg_BoardNum = 1;
            main = new FrmMain();
            main.Show();
        }

        public void Dispose()
        {
            Click(main, "btnClose");
            CloseTips();
            main.Dispose();
            FrmMain.parallel_mode = false;
            link.Dispose();
            File.Delete(link.Bms + ".regs");
        }

        /// <summary>Starts the stand-in board with its registers from a file of the given lines.</summary>
        private void StartBoard(string regs, params int[] addresses)
        {
            // One register per line as register=value, hex with 0x or decimal, with # starting a
            // comment. Worked: 0x38=532 gives 53.2 V, 0x39=30150 gives +15.0 A, 58=876 gives 87.6
            // %.
            File.WriteAllText(link.Bms + ".regs", regs);
            board = link.Start(new BmsBoard(addresses, link.Bms + ".regs"));
        }

        [Fact]
        public void OpeningThePortPollsTheBoardAndTheMonitorShowsItsPack()
        {
            StartBoard("0x38=532\n0x39=30150 # current +15.0 A\n58=876\n", 1);
            Open(main, link.Pc);
            Assert.Equal(1, FrmMain.CommStus);
            Assert.Equal(1, main.GetCommStatus());

            Label soc = Field<Label>(main.DataMonitor, "lbl_SOC");
            // The first poll takes time, so this waits on the SOC before checking the other
            // labels.
            Assert.True(Pump(() => soc.Text == 87.6f + "%", 10), "SOC shown: " + soc.Text);
            Assert.Equal(53.2f + "V", Field<Label>(main.DataMonitor, "lbl_Voltage").Text);
            Assert.Equal(15f + "A", Field<Label>(main.DataMonitor, "lbl_Current").Text);
        }

        [Fact]
        public void AParameterWriteReachesTheBoardAndReadsBack()
        {
            StartBoard("0x130=3650\n", 1);
            Open(main, link.Pc);
            main.mnuParameter.PerformClick();
            // The register box is read as hex: "130" is register 0x130.
            Field<TextBox>(main.Parameter, "txt_WriteReg").Text = "130";
            Field<TextBox>(main.Parameter, "txt_WriteValue").Text = "3600";
            Field<Button>(main.Parameter, "btn_Write").PerformClick();

            Label cellOv = Field<Label>(main.Parameter, "lbl_CellOV_OneValue");
            // The label shows the value read back from the board, not the one typed.
            Assert.True(Pump(() => cellOv.Text == "3600", 15), "read back: " + cellOv.Text);
            Assert.Equal(3600, board.Registers(1)[0x130]);
        }

        [Fact]
        public void ParallelPageShowsTheAnsweringBoardsOnlineAndOneThatFallsSilentOffline()
        {
            StartBoard("", 1, 2, 3);
            // Set before the port opens, so polling covers every board from the start.
            FrmMain.parallel_mode = true;
            main.mnuParallel.PerformClick();
            Open(main, link.Pc);
            Assert.True(Pump(() => main.Parallel.GetBoardNoState(1) && main.Parallel.GetBoardNoState(2) && main.Parallel.GetBoardNoState(3), 20));

            // Afterwards address 3 gets no answer.
            lock (board.Boards)
                board.Boards.Remove(3);
            Label state3 = Field<Label>(main.Parallel, "lbl_pState3");
            // A board is shown offline only after it stays silent for a while, hence the long
            // wait.
            Assert.True(Pump(() => state3.Text == MultiLanguage.label_pStateOff, 45), "board 3: " + state3.Text);
            Assert.True(main.Parallel.GetBoardNoState(1));
            Assert.True(main.Parallel.GetBoardNoState(2));
        }

        [Fact]
        public void APortThatDoesNotExistLeavesTheLinkClosedWithAMessage()
        {
            Open(main, link.Pc + "-missing");
            Pump(() => false, 1);
            Assert.Equal(0, FrmMain.CommStus);
            Assert.Equal(0, main.GetCommStatus());
            // The status names the port that failed to open.
            Assert.Contains(link.Pc + "-missing", Field<Label>(main.FrmCommSet, "lblStatus").Text);
        }
    }
}
