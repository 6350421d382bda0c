using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FileDialog = PCMaster.Common.FileDialog;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// The parameter page as the program joins it: the shared SerialUpgrade writes to one end of a
    /// socat pty pair (the test is the board on the other end) and posts its results to FrmMain,
    /// which hands them to the page.
    /// </summary>
    public class ParameterTests : IDisposable
    {
        private readonly FrmMain main = new FrmMain();
        private readonly FrmParameter page;
        private readonly SerialUpgrade serial;
        private readonly TestLink link = new TestLink("param");

        public ParameterTests()
        {
            main.Show();
            main.ShowPage((int)FrmMain.ePageIndex.ePageIndex_Setting);
            page = main.Parameter;
            serial = main.FrmCommSet.Serialport;
            link.Open(serial, main.Handle);
            FrmMain.CommStus = 1;
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            SerialUpgrade.m_strPlatformVer = null;
        }

        public void Dispose()
        {
            link.Dispose();
            CloseTips();
            main.Dispose();
            FrmMain.CommStus = 0;
        }

        /// <summary>A reply of board 1 (address 0x51) to the 0x100-0x177 read with the given registers.</summary>
        private static byte[] Reply0x100(params int[] regValue)
        {
            return Reply(1, 0x100, 120, regValue);
        }

        [Theory]
        [InlineData(FrmMain.BMS_TYPE_01)]
        [InlineData(FrmMain.BMS_TYPE_02)]
        public void BlockReply0x100FillsTheProtectionRows(int bmsType)
        {
            FrmMain.m_bmsType = bmsType;
            serial.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK;
            serial.ProcessRcvMsg(Reply0x100(0x130, 3650, 0x133, 2, 0x138, 5840, 0x140, 29000, 0x145, 31500,
                0x14A, 95, 0x15A, 300, 0x15D, 5, 0x164, 150));
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Label[] diffV = Field<Label[]>(page, "lbls_DiffV");
            Pump(() => diffV[2].Text != "", 5);

            Assert.Equal("3650", Field<Label>(page, "lbl_CellOV_OneValue").Text);
            Assert.Equal("2", Field<Label>(page, "lbl_CellOV_TwoTime").Text);
            Assert.Equal("584", Field<Label>(page, "lbl_SumOV_OneValue").Text);
            Assert.Equal("100", Field<Label>(page, "lbl_ChgOC_OneValue").Text);
            Assert.Equal("150", Field<Label>(page, "lbl_DisOC_OneValue").Text);
            Assert.Equal("55", Field<Label>(page, "lbl_ChgOT_OneValue").Text);
            Assert.Equal("300", diffV[0].Text);
            Assert.Equal("5", diffV[2].Text);
            Assert.Equal("15", Field<Label[]>(page, "lbls_LowSoc")[3].Text);
        }

        /// <summary>
        /// Enters the write box and presses Write; the queued write goes out after the next reply.
        /// The polling stays stopped (SEARCH_ID_NULL) so that only the page's frames go out.
        /// </summary>
        private byte[] Write(string reg, string values, int length = 8)
        {
            link.Port.DiscardInBuffer();
            Field<TextBox>(page, "txt_WriteReg").Text = reg;
            Field<TextBox>(page, "txt_WriteValue").Text = values;
            Field<Button>(page, "btn_Write").PerformClick();
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            serial.ProcessRcvMsg(new byte[8]);
            return link.Receive(length);
        }

        [Fact]
        public void WriteSendsTheFunctionThatTheRegistersEchoCheckExpectsAndTheEchoMarksTheResult()
        {
            Label row = Field<Label>(page, "lbl_CellOV_OneValue");
            byte[] sent = Write("130", "3650");
            Assert.Equal(new byte[] { 0x81, 0x06, 0x01, 0x30, 0x0E, 0x42 }, sent.Take(6));
            Assert.Equal(FileDialog.ToModbus(sent, 6), sent.Skip(6));

            serial.ProcessRcvMsg(sent);
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Pump(() => row.BackColor == Color.PaleGreen, 5);
            Assert.Equal(Color.PaleGreen, row.BackColor);
            Form tip = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示");
            Assert.NotNull(tip);
            tip.Close();

            sent = Write("130", "3650");
            sent[5] = 0x41;
            serial.ProcessRcvMsg(sent);
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Pump(() => row.BackColor == Color.LightSalmon, 5);
            Assert.Equal(Color.LightSalmon, row.BackColor);

            // 0x102's echo is checked as a 0x10 write, so one value goes out with 0x10 too
            sent = Write("102", "5", 10);
            Assert.Equal(new byte[] { 0x81, 0x10, 0x01, 0x02, 0x00, 0x01, 0x00, 0x05 }, sent.Take(8));
            byte[] echo = sent.Take(6).Concat(FileDialog.ToModbus(sent, 6)).ToArray();
            serial.ProcessRcvMsg(echo);
            Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177, serial.RealSearchStep);
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            ToolStripStatusLabel result = Field<ToolStripStatusLabel>(main, "lblResult");
            Pump(() => result.Text == "写入 1144 成功", 5);
            Assert.Equal("写入 1144 成功", result.Text);

            // 0x22C's write step reads back as many registers as were written, so several values go out with 0x10
            sent = Write("22C", "3000 3010", 12);
            Assert.Equal(new byte[] { 0x81, 0x10, 0x02, 0x2C, 0x00, 0x02, 0x0B, 0xB8, 0x0B, 0xC2 }, sent.Take(10));
        }

        [Fact]
        public void DeviceClockTenSecondsOffIsResynchronisedButThreeSecondsOffIsNot()
        {
            SerialUpgrade.m_strPlatformVer = "BMS-TEST";
            SerialUpgrade.m_Rtc = DateTime.Now.AddSeconds(-3);
            page.Show0x181BData();
            Thread.Sleep(200);
            Assert.Equal(0, link.Port.BytesToRead);
            Assert.Equal("BMS-TEST", SerialUpgrade.m_strPlatformVer);

            SerialUpgrade.m_Rtc = DateTime.Now.AddSeconds(-10);
            page.Show0x181BData();
            byte[] sent = link.Receive(14);
            Assert.Equal(new byte[] { 0x81, 0x10, 0x01, 0x23, 0x00, 0x03, (byte)(DateTime.Now.Year - 2000) }, sent.Take(7));
            Assert.Null(SerialUpgrade.m_strPlatformVer);
        }
    }
}
