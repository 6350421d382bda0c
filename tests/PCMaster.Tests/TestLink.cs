using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BmsDevice;
using FileDialog = PCMaster.Common.FileDialog;

namespace PCMaster.Tests
{
    /// <summary>
    /// What the PCMaster tests share: a socat pty pair (Pc is the program's end, Bms the board's end)
    /// with the stand-in board or the test itself on the board's end, and the ways a test works the
    /// forms as the user does.
    /// </summary>
    internal sealed class TestLink : IDisposable
    {
        public readonly string Pc, Bms;
        private readonly Process socat;
        private SerialUpgrade serial;
        /// <summary>The board's end, when the test plays the board itself.</summary>
        public SerialPort Port;
        public BmsBoard Board;

        public TestLink(string name)
        {
            string link = Path.Combine(Path.GetTempPath(), "pcm-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Pc = link + "a";
            Bms = link + "b";
            socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,raw,echo=0,link={Pc} pty,raw,echo=0,link={Bms}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Pc) && File.Exists(Bms)); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            Port?.Close();
            serial?.ClosePort();
            Board?.Stop();
            socat.Kill();
            socat.WaitForExit();
        }

        /// <summary>Starts the stand-in board on the board's end; it stops with the link.</summary>
        public BmsBoard Start(BmsBoard board)
        {
            Board = board;
            board.Start(Bms, 0);
            return board;
        }

        /// <summary>
        /// Opens the program's end with serial, which posts what it decodes to window, and the
        /// board's end for the test, both at 38400 baud.
        /// </summary>
        public void Open(SerialUpgrade serial, IntPtr window)
        {
            this.serial = serial;
            serial.BandSerialPort(new SerialPort(), window);
            serial.OpenPort(Pc, 38400, StopBits.One, Parity.None);
            Port = new SerialPort(Bms, 38400) { ReadTimeout = 3000 };
            Port.Open();
        }

        /// <summary>Reads one request frame of n bytes as the board receives it.</summary>
        public byte[] Receive(int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n;)
                got += Port.Read(buf, got, n - got);
            return buf;
        }

        /// <summary>A reply of board n to a block read of count registers from first, with the given registers set.</summary>
        public static byte[] Reply(int board, int first, int count, params int[] regValue)
        {
            byte[] f = new byte[3 + 2 * count + 2];
            f[0] = (byte)(0x50 + board);
            f[1] = 0x03;
            f[2] = (byte)(2 * count);
            for (int i = 0; i < regValue.Length; i += 2)
            {
                f[3 + 2 * (regValue[i] - first)] = (byte)(regValue[i + 1] >> 8);
                f[4 + 2 * (regValue[i] - first)] = (byte)regValue[i + 1];
            }
            byte[] crc = FileDialog.ToModbus(f, f.Length - 2);
            f[f.Length - 2] = crc[0];
            f[f.Length - 1] = crc[1];
            return f;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Lets the window work (its timers and posted messages) until done holds, at most the given seconds.</summary>
        public static bool Pump(Func<bool> done, double seconds)
        {
            for (DateTime until = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < until; Thread.Sleep(5))
                Application.DoEvents();
            return done();
        }

        /// <summary>Opens the serial link as the user does: the settings form, a port name, Open.</summary>
        public static void Open(FrmMain main, string port)
        {
            Field<ComboBox>(main.FrmCommSet, "cbSerialPort").Text = port;
            Click(main, "btnOpen");
        }

        /// <summary>Presses a button of the serial settings form, the form shown as the user sees it.</summary>
        public static void Click(FrmMain main, string button)
        {
            main.FrmCommSet.Show();
            Field<Button>(main.FrmCommSet, button).PerformClick();
            main.FrmCommSet.Hide();
        }

        /// <summary>Closes the tip boxes that a parameter write left open.</summary>
        public static void CloseTips()
        {
            foreach (Form tip in Application.OpenForms.OfType<xDialog.MsgBox>().ToList())
                tip.Close();
        }

        public static int FreePort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }
    }
}
