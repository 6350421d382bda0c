// Stand-in for the Bluetooth host driver (a DLL on the PCs the program was written for; these
// machines have no Bluetooth host). It has only what FrmBluetoothCommSet calls. A device is found
// by name or address in a device list, and its bytes travel over loopback UDP to the stand-in
// board's UDP port (stubs/BmsDevice --udp), which answers them as the board would over Bluetooth.
// Device list: the file named by the environment variable PCMASTER_BT_DEVICES, else
// bt-devices.txt beside the program; one device a line, "name address port".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bluetooth
{
    public class BtHost
    {
        /// <summary>The driver's connection state: 0 not connected, 2 connected.</summary>
        public int Status { get; private set; }
        /// <summary>Bytes from the device, raised on the driver's thread.</summary>
        public event Action<byte[]> Received;
        private UdpClient m_link;

        private static string[][] ReadList()
        {
            string path = Environment.GetEnvironmentVariable("PCMASTER_BT_DEVICES")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bt-devices.txt");
            if (!File.Exists(path))
                return new string[0][];
            return File.ReadAllLines(path).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(d => d.Length == 3).ToArray();
        }

        /// <summary>The names of the devices in range.</summary>
        public static string[] Devices()
        {
            return ReadList().Select(d => d[0]).ToArray();
        }

        /// <summary>Connects to the device with this name or address; false when there is none.</summary>
        public bool Connect(string device)
        {
            Disconnect();
            string[] found = ReadList().FirstOrDefault(d => d[0] == device || string.Equals(d[1], device, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                return false;
            UdpClient link = new UdpClient();
            link.Connect(IPAddress.Loopback, int.Parse(found[2]));
            m_link = link;
            Status = 2;
            new Thread(() => Receive(link)) { IsBackground = true }.Start();
            return true;
        }

        public void Disconnect()
        {
            UdpClient link = m_link;
            m_link = null;
            Status = 0;
            if (link != null)
                link.Close();
        }

        /// <summary>False when not connected or when the bytes could not be sent.</summary>
        public bool Send(byte[] buf, int offset, int count)
        {
            UdpClient link = m_link;
            try
            {
                return link != null && link.Client.Send(buf, offset, count, SocketFlags.None) == count;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Receive(UdpClient link)
        {
            IPEndPoint from = null;
            while (m_link == link)
            {
                try
                {
                    byte[] data = link.Receive(ref from);
                    if (Received != null)
                        Received(data);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
