using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FileDialog = PCMaster.Common.FileDialog;
using Xunit;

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
        private readonly Process socat;
        private readonly SerialPort board;

        public ParameterTests()
        {
            string link = Path.Combine(Path.GetTempPath(), "pcm-param-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,raw,echo=0,link={link}a pty,raw,echo=0,link={link}b") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(link + "a") && File.Exists(link + "b")); i++)
                Thread.Sleep(50);
            main.Show();
            main.ShowPage((int)FrmMain.ePageIndex.ePageIndex_Setting);
            page = main.Parameter;
            serial = main.FrmCommSet.Serialport;
            serial.BandSerialPort(new SerialPort(), main.Handle);
            serial.OpenPort(link + "a", 38400, StopBits.One, Parity.None);
            board = new SerialPort(link + "b", 38400) { ReadTimeout = 3000 };
            board.Open();
            FrmMain.CommStus = 1;
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            SerialUpgrade.m_strPlatformVer = null;
        }

        public void Dispose()
        {
            board.Close();
            serial.ClosePort();
            socat.Kill();
            socat.WaitForExit();
            main.Dispose();
            FrmMain.CommStus = 0;
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FrmParameter).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        private static void Pump(Func<bool> done)
        {
            for (DateTime until = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < until;)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>Reads one request frame of n bytes as the board receives it.</summary>
        private byte[] Receive(int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n;)
                got += board.Read(buf, got, n - got);
            return buf;
        }

        /// <summary>A reply of board 1 (address 0x51) to the 0x100-0x177 read with the given registers.</summary>
        private static byte[] Reply0x100(params int[] regValue)
        {
            byte[] f = new byte[3 + 240 + 2];
            f[0] = 0x51;
            f[1] = 0x03;
            f[2] = 0xF0;
            for (int i = 0; i < regValue.Length; i += 2)
            {
                f[3 + 2 * (regValue[i] - 0x100)] = (byte)(regValue[i + 1] >> 8);
                f[4 + 2 * (regValue[i] - 0x100)] = (byte)regValue[i + 1];
            }
            byte[] crc = FileDialog.ToModbus(f, f.Length - 2);
            f[f.Length - 2] = crc[0];
            f[f.Length - 1] = crc[1];
            return f;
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
            Label[] diffV = Field<Label[]>("lbls_DiffV");
            Pump(() => diffV[2].Text != "");

            Assert.Equal("3650", Field<Label>("lbl_CellOV_OneValue").Text);
            Assert.Equal("2", Field<Label>("lbl_CellOV_TwoTime").Text);
            Assert.Equal("584", Field<Label>("lbl_SumOV_OneValue").Text);
            Assert.Equal("100", Field<Label>("lbl_ChgOC_OneValue").Text);
            Assert.Equal("150", Field<Label>("lbl_DisOC_OneValue").Text);
            Assert.Equal("55", Field<Label>("lbl_ChgOT_OneValue").Text);
            Assert.Equal("300", diffV[0].Text);
            Assert.Equal("5", diffV[2].Text);
            Assert.Equal("15", Field<Label[]>("lbls_LowSoc")[3].Text);
        }

        /// <summary>
        /// Enters the write box and presses Write; the queued write goes out after the next reply.
        /// The polling stays stopped (SEARCH_ID_NULL) so that only the page's frames go out.
        /// </summary>
        private byte[] Write(string reg, string values)
        {
            board.DiscardInBuffer();
            Field<TextBox>("txt_WriteReg").Text = reg;
            Field<TextBox>("txt_WriteValue").Text = values;
            Field<Button>("btn_Write").PerformClick();
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            serial.ProcessRcvMsg(new byte[8]);
            return Receive(8);
        }

        [Fact]
        public void WriteOfOneRegisterSendsFunction06AndItsEchoMarksTheRow()
        {
            Label row = Field<Label>("lbl_CellOV_OneValue");
            byte[] sent = Write("130", "3650");
            Assert.Equal(new byte[] { 0x81, 0x06, 0x01, 0x30, 0x0E, 0x42 }, sent.Take(6));
            Assert.Equal(FileDialog.ToModbus(sent, 6), sent.Skip(6));

            serial.ProcessRcvMsg(sent);
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Pump(() => row.BackColor == Color.PaleGreen);
            Assert.Equal(Color.PaleGreen, row.BackColor);
            Form tip = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示");
            Assert.NotNull(tip);
            tip.Close();

            sent = Write("130", "3650");
            sent[5] = 0x41;
            serial.ProcessRcvMsg(sent);
            serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Pump(() => row.BackColor == Color.LightSalmon);
            Assert.Equal(Color.LightSalmon, row.BackColor);
        }

        [Fact]
        public void DeviceClockTenSecondsOffIsResynchronisedButThreeSecondsOffIsNot()
        {
            SerialUpgrade.m_strPlatformVer = "BMS-TEST";
            SerialUpgrade.m_Rtc = DateTime.Now.AddSeconds(-3);
            page.Show0x181BData();
            Thread.Sleep(200);
            Assert.Equal(0, board.BytesToRead);
            Assert.Equal("BMS-TEST", SerialUpgrade.m_strPlatformVer);

            SerialUpgrade.m_Rtc = DateTime.Now.AddSeconds(-10);
            page.Show0x181BData();
            byte[] sent = Receive(14);
            Assert.Equal(new byte[] { 0x81, 0x10, 0x01, 0x23, 0x00, 0x03, (byte)(DateTime.Now.Year - 2000) }, sent.Take(7));
            Assert.Null(SerialUpgrade.m_strPlatformVer);
        }
    }
}
