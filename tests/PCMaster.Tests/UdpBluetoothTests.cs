using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BmsDevice;
using Xunit;

namespace PCMaster.Tests
{
    /// <summary>
    /// PCMaster's UDP and Bluetooth links as the program runs them: the main window's timer polls
    /// the stand-in board (stubs/BmsDevice) on a UDP port of 127.0.0.1.
    /// </summary>
    public class UdpBluetoothTests : IDisposable
    {
        private readonly int port = FreePort();
        private readonly BmsBoard board = new BmsBoard(new[] { 1 }, null);
        private readonly FrmMain main = new FrmMain();

        public UdpBluetoothTests()
        {
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            board.Start(null, port);
            main.Show();
        }

        public void Dispose()
        {
            main.FrmCommSet.Serialport.FrmUdpCommSet.Disconnect();
            board.Stop();
            main.Dispose();
        }

        private static int FreePort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Runs the window (its link timer and posted messages) until done() holds.</summary>
        private static void PumpUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        [Fact]
        public void PollingOverUdpFillsTheMonitor()
        {
            board.Registers(1)[56] = 525;
            board.Registers(1)[57] = 30000 - 125;
            main.FrmCommSet.Serialport.FrmUdpCommSet.Connect("127.0.0.1", port);
            Label voltage = Field<Label>(main.DataMonitor, "lbl_Voltage");
            PumpUntil(() => voltage.Text == 52.5f + "V");
            Assert.Equal(-12.5f + "A", Field<Label>(main.DataMonitor, "lbl_Current").Text);
        }

        [Fact]
        public void AParameterWriteOverUdpReachesTheBoard()
        {
            main.FrmCommSet.Serialport.FrmUdpCommSet.Connect("127.0.0.1", port);
            main.mnuParameter.PerformClick();
            Field<TextBox>(main.Parameter, "txt_WriteReg").Text = "100";
            Field<TextBox>(main.Parameter, "txt_WriteValue").Text = "3000";
            Field<Button>(main.Parameter, "btn_Write").PerformClick();
            PumpUntil(() => board.Registers(1)[0x100] == 3000);
        }

        [Fact]
        public void SendingWhereNothingListensFailsTheWrite()
        {
            FrmUDPCommSet udp = main.FrmCommSet.Serialport.FrmUdpCommSet;
            udp.Connect("127.0.0.1", FreePort());
            Assert.Equal(1, udp.WriteSucessStatus);
            PumpUntil(() => udp.WriteSucessStatus == 0);
        }
    }
}
