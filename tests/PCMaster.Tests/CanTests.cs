using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BmsDevice;
using Xunit;

namespace PCMaster.Tests
{
    /// <summary>PCMaster over CAN through the ControlCAN stand-in and the stand-in board's CAN side.</summary>
    public class CanTests
    {
        static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static int FreePort()
        {
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        /// <summary>The CAN settings form set to the Ethernet box at 127.0.0.1:port.</summary>
        static FrmCanCommSet CanForm(SerialUpgrade serial, int port)
        {
            var form = new FrmCanCommSet(serial);
            Get<ComboBox>(form, "cbCanType").SelectedIndex = (int)CanDrvInterface.CAN_BOX_ETH;
            Get<TextBox>(form, "txtEthPort").Text = port.ToString();
            return form;
        }

        static void WaitFor(Func<bool> done, int ms = 10000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void AnAdapterWithNothingBehindItSaysSoAndLeavesTheLink()
        {
            FrmMain.CommStus = 1;
            using (var form = CanForm(new SerialUpgrade(), FreePort()))
            {
                Assert.False(form.OpenCan());
                Assert.Equal(1, FrmMain.CommStus);
                Assert.Contains("CAN-ETH", Get<Label>(form, "lblStatus").Text);
            }
            FrmMain.CommStus = 0;
        }

        [Fact]
        public void ACanUpgradeLeavesTheBoardHoldingTheImage()
        {
            int port = FreePort();
            string image = Path.GetTempFileName();
            var board = new BmsBoard(new[] { 1 }, null) { ImagePath = image };
            board.StartCan(port);
            var serial = new SerialUpgrade();
            using (var form = CanForm(serial, port))
            {
                try
                {
                    Assert.True(form.OpenCan());
                    byte[] bin = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
                    UpgradeProtrol.m_binFileStream = bin;
                    serial.FileLen = bin.Length;
                    serial.FileDataLine = (bin.Length + 15) / 16;
                    serial.CurrentLineNo = 0;
                    FrmAndMore.isMasterUpgrade = true;
                    serial.UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD;
                    for (int t = 0; t < 200 && serial.UpgradeStep != E_UPGRADE_STEP.UPGRADE_STEP_NULL; t++)
                    {
                        form.m_canDev.CanUpgradeProc(1);
                        Thread.Sleep(20);
                    }
                    byte[] held = File.ReadAllBytes(image);
                    // whole 256-byte blocks: the image, then zero padding
                    Assert.Equal(768, held.Length);
                    Assert.Equal(bin, held.Take(bin.Length));
                    Assert.All(held.Skip(bin.Length), b => Assert.Equal(0, b));
                }
                finally
                {
                    form.CloseCan();
                    board.Stop();
                    File.Delete(image);
                }
            }
        }
    }
}
