using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BmsDevice;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// The Self page in FrmMain, over the serial link to the stand-in board (a socat pty pair).
    /// </summary>
    public class SelfPageTests : IDisposable
    {
        private readonly TestLink link = new TestLink("self");
        private readonly ushort[] regs;
        private readonly FrmMain frm = new FrmMain();

        public SelfPageTests()
        {
            // Registers(1) gives the register array of board address 1, which the tests write into
            // to set what the board answers.
            regs = link.Start(new BmsBoard(new[] { 1 }, null)).Registers(1);
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            frm.Show();
            frm.ShowPage((int)FrmMain.ePageIndex.ePageIndex_Self);
            Open(frm, link.Pc);
            // 1 means the link is open.
            Assert.Equal(1, frm.GetCommStatus());
        }

        public void Dispose()
        {
            // Closes the link first, so the port is released before the form and the pty pair go
            // away.
            Click(frm, "btnClose");
            FrmMain.ParamManageTag = 0;
            CloseTips();
            frm.Dispose();
            link.Dispose();
        }

        /// <summary>Stops the polling and lets a reply still on the way arrive, so a request goes out alone.</summary>
        private void StopPolling()
        {
            frm.SetRealSearchStepNull();
            // The condition is never true, so this waits the full 0.3 and lets a late reply land.
            Pump(() => false, 0.3);
        }

        private string Value(string name)
        {
            ListViewItem item = Field<ListView>(frm.Self, "lv_Values").Items.Cast<ListViewItem>().First(i => i.Text == name);
            // Joins value and result, so one string comparison checks both columns.
            return item.SubItems[1].Text + "|" + item.SubItems[2].Text;
        }

        /// <summary>Stores fault record n in the stand-in's registers from body bytes (reply bytes 8 on).</summary>
        private void StoreFault(int n, params byte[] body)
        {
            // Record n starts at register 0x3000 + 64·n, two body bytes per register with the even
            // byte high. Record 1, byte 0 is the high byte of 0x3040. OR-ing assumes the registers
            // start at zero.
            for (int i = 0; i < body.Length; i++)
                regs[0x3000 + 64 * n + i / 2] |= (ushort)(i % 2 == 0 ? body[i] << 8 : body[i]);
        }

        /// <summary>Enters the arguments of the command whose button shows text, presses it and gives its result label.</summary>
        private Label Press(string text, params string[] args)
        {
            TableLayoutPanel commands = Field<TableLayoutPanel>(frm.Self, "tlp_Commands");
            // The button is found by the register it names, for example "0x121".
            Button button = commands.Controls.OfType<Button>().First(b => b.Text.Contains(text));
            int row = commands.GetRow(button);
            for (int i = 0; i < args.Length; i++)
                ((TextBox)commands.GetControlFromPosition(1 + i, row)).Text = args[i];
            button.PerformClick();
            return (Label)commands.GetControlFromPosition(3, row);
        }

        [Fact]
        public void ChargeMosCommandPressedWhileThePollingRunsSucceedsEachTime()
        {
            for (int i = 1; i <= 6; i++)
            {
                // The delay grows with each press, so the presses land at different points of the
                // poll cycle.
                Pump(() => false, 0.04 * i);
                Label result = Press("0x121", (i % 2).ToString());
                Assert.True(Pump(() => result.Text == "成功", 10), "press " + i + ": " + result.Text);
                // Alternates 1 and 0, so every write changes the register.
                Assert.Equal(i % 2, regs[0x121]);
            }
        }

        [Fact]
        public void StepAndCurrentCommand0xF2ReportsTheBoardsEcho()
        {
            Label result = Press("0xF2", "3", "1234");
            Assert.True(Pump(() => result.Text == "成功", 10), result.Text);
            // The command writes the pair 0xF2 and 0xF3.
            Assert.Equal(new ushort[] { 3, 1234 }, new[] { regs[0xF2], regs[0xF3] });
        }

        [Fact]
        public void ReadingTwoFaultRecordsFillsTheList()
        {
            // Record 1: 2024/5/6 7:8:9, id 12, on, 53.2 V, -5.0 A, SOC 80.5; record 2: id 3, off, 51.0 V.
            StoreFault(1, 24, 5, 6, 7, 8, 9, 12, 1, 0x02, 0x14, 0x74, 0xFE, 0x03, 0x25);
            // Worked for record 1: 0x0214 = 532 gives 53.2 V; 0x74FE = 29950 gives (29950 − 30000)
            // / 10 = −5.0 A; 0x0325 = 805 gives 80.5. For record 2: 0x01FE = 510 gives 51.0;
            // 0x7530 = 30000 gives 0 A.
            StoreFault(2, 25, 1, 2, 3, 4, 5, 3, 0, 0x01, 0xFE, 0x75, 0x30);
            regs[0x3000 + 64 * 2 + 13] = 3300;  // first cell voltage of record 2 (bytes 34-35)
            Field<Button>(frm.Self, "btn_ReadFaults").PerformClick();
            ListView faults = Field<ListView>(frm.Self, "lv_Faults");
            // Waits for the status text that ends the read.
            Assert.True(Pump(() => Field<Label>(frm.Self, "lbl_FaultStatus").Text.StartsWith("共"), 10));
            Assert.Equal(2, faults.Items.Count);
            string[][] rows = faults.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
            // The current is formatted with the current culture, as the list does.
            Assert.Equal(new[] { "1", "2024/5/6 7:8:9", "12", MultiLanguage.error_state_on, "53.2", (-5.0f).ToString(), "80.5" }, rows[0].Take(7));
            Assert.Equal(new[] { "2", "2025/1/2 3:4:5", "3", MultiLanguage.error_state_off, "51", "0" }, rows[1].Take(6));
            // Column 20 holds the cell voltages separated by spaces: 3300 shows as 3.3, and the
            // unset second cell shows as 0.
            Assert.StartsWith("3.3 0 ", rows[1][20]);
        }

        [Fact]
        public void SelfPageShowsTheBluetoothNameTheBoardHolds()
        {
            byte[] name = Encoding.ASCII.GetBytes("BMS-TEST");
            // Two ASCII characters per register, the first one high. The name needs an even
            // length, or name[i + 1] runs past the end.
            for (int i = 0; i < name.Length; i += 2)
                regs[0x203 + i / 2] = (ushort)(name[i] << 8 | name[i + 1]);
            // Sets what UnlockParamManage sets when given the right password.
            FrmMain.ParamManageTag = 1;
            Assert.True(Pump(() => Value("BTName") == "BMS-TEST|", 10));
        }

        [Fact]
        public void ReadBackOf0x251PostsSuccess()
        {
            // Stops polling so the write goes out alone and its reply is not mixed with a poll
            // reply.
            StopPolling();
            frm.FrmCommSet.Serialport.SendModbusData_Func0x06(0x251, 0x4142, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK);
            Assert.True(Pump(() => Value("ClientId").EndsWith("|成功"), 10));
            Assert.Equal(0x4142, regs[0x251]);
        }
    }
}
