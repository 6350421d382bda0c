// Stand-in for the BMS board that PCMaster talks to (a device, not a rebuild of its firmware).
// It answers Modbus RTU on a serial line and on UDP 127.0.0.1:port for several board numbers:
// a request to slave 0x80+n is answered from 0x50+n, as SerialUpgrade's checkers read the replies.
// 0x03 reads its registers (and the fault records kept in them, see FaultRecord), 0x06 and 0x10
// (frames without a byte count) store and echo, and the upgrade commands
// 0x0F06/0x0F05/0x0F01/0x0F02/0x0F03 receive an image and write it to a file.
// Registers start from a file of register=value lines (hex 0x.. or decimal) and keep what is written.
//   mono BmsDevice.exe --serial /dev/ttyUSB9 [--baud 38400] [--udp 5020] [--regs regs.txt]
//                      [--image out.bin] [--addresses 1,2] [--can 5030]  (CAN: BmsCan.cs)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BmsDevice
{
    public partial class BmsBoard
    {
        const int RequestOffset = 0x80, ReplyOffset = 0x50;
        /// <summary>Registers by board number; a board taken out stops answering (lock it to change it).</summary>
        public readonly Dictionary<int, ushort[]> Boards = new Dictionary<int, ushort[]>();
        public string ImagePath;
        public int BaudRate = 38400;
        public int FrameLen = 256;
        SerialPort port;
        UdpClient udp;
        volatile bool running;
        bool boot, ackData;
        long fileLen;
        byte[] image = new byte[0];

        public BmsBoard(IEnumerable<int> addresses, string regsFile)
        {
            foreach (int n in addresses)
                Boards[n] = new ushort[0x10000];
            if (regsFile == null) return;
            foreach (string line in File.ReadAllLines(regsFile))
            {
                string[] kv = line.Split('#')[0].Split('=');
                if (kv.Length != 2) continue;
                int reg = ParseNumber(kv[0]);
                foreach (ushort[] regs in Boards.Values)
                    regs[reg] = (ushort)ParseNumber(kv[1]);
            }
        }

        public ushort[] Registers(int board) { return Boards[board]; }

        static int ParseNumber(string s)
        {
            s = s.Trim();
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(s.Substring(2), NumberStyles.HexNumber) : int.Parse(s);
        }

        public void Start(string serialName, int udpPort)
        {
            running = true;
            if (serialName != null)
            {
                port = new SerialPort(serialName, BaudRate, Parity.None, 8, StopBits.One);
                port.Open();
                new Thread(SerialLoop) { IsBackground = true }.Start();
            }
            if (udpPort != 0)
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
                new Thread(UdpLoop) { IsBackground = true }.Start();
            }
        }

        public void Stop()
        {
            running = false;
            if (udp != null) udp.Close();
            if (can != null) can.Close();
            Thread.Sleep(20);
            if (port != null) port.Close();
        }

        void SerialLoop()
        {
            var buf = new List<byte>();
            while (running)
            {
                int n = port.IsOpen ? port.BytesToRead : 0;
                if (n == 0) { Thread.Sleep(2); continue; }
                byte[] chunk = new byte[n];
                buf.AddRange(chunk.Take(port.Read(chunk, 0, n)));
                for (int len; buf.Count >= 8 && buf.Count >= (len = RequestLength(buf));)
                {
                    byte[] frame = buf.Take(len).ToArray();
                    if (len == 0 || !CrcOk(frame)) { buf.RemoveAt(0); continue; }
                    buf.RemoveRange(0, len);
                    byte[] reply = Answer(frame);
                    if (reply != null) port.Write(reply, 0, reply.Length);
                }
            }
        }

        // Requests are 8 bytes, except 0x10 frames: 8 + two bytes a register (no byte count).
        static int RequestLength(List<byte> b)
        {
            if (b[1] == 0x03 || b[1] == 0x06) return 8;
            if (b[1] == 0x10 && b[4] == 0) return 8 + 2 * b[5];
            return 0;
        }

        void UdpLoop()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (running)
            {
                try
                {
                    byte[] frame = udp.Receive(ref from);
                    byte[] reply = frame.Length >= 8 && CrcOk(frame) ? Answer(frame) : null;
                    if (reply != null) udp.Send(reply, reply.Length, from);
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>The reply to one whole request frame, or null when it is not for one of the boards.</summary>
        public byte[] Answer(byte[] req)
        {
            ushort[] regs;
            int reg = (req[2] << 8) | req[3], count = (req[4] << 8) | req[5];
            byte[] reply;
            lock (Boards)
            {
                if (!Boards.TryGetValue(req[0] - RequestOffset, out regs)) return null;
                if (req[1] == 0x03 && count == 1 && reg >= FaultSelect && reg < FaultSelect + FaultWords)
                    reply = FaultRecord(regs);
                else if (req[1] == 0x03)
                {
                    reply = new byte[5 + 2 * count];
                    reply[2] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        reply[3 + 2 * i] = (byte)(regs[reg + i] >> 8);
                        reply[4 + 2 * i] = (byte)regs[reg + i];
                    }
                }
                else if (req[1] == 0x06)
                {
                    regs[reg] = (ushort)count;
                    reply = new byte[8];
                    Array.Copy(req, reply, 6);
                }
                else if (req[1] == 0x10 && req[2] == 0x0F)
                    reply = Upgrade(req);
                else if (req[1] == 0x10)
                {
                    for (int i = 0; i < count; i++)
                        regs[reg + i] = (ushort)((req[6 + 2 * i] << 8) | req[7 + 2 * i]);
                    reply = new byte[8];
                    Array.Copy(req, reply, 6);
                }
                else return null;
            }
            if (reply == null) return null;
            reply[0] = (byte)(req[0] - RequestOffset + ReplyOffset);
            reply[1] = req[1];
            ushort crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        // Fault records: a write of n to 0x3000 selects record n (1-based), and a one-register read
        // at 0x3000.. answers it in 0x85 bytes: n, the number of records held, a spare byte, the
        // record's first 127 bytes, and the low byte of their sum. Record n is kept in the 64
        // registers from 0x3000 + 64 * n; the records held are those up to the first empty one.
        const int FaultSelect = 0x3000, FaultWords = 64;

        byte[] FaultRecord(ushort[] regs)
        {
            int n = regs[FaultSelect], held = 0;
            while (regs.Skip(FaultSelect + FaultWords * (held + 1)).Take(FaultWords).Any(w => w != 0))
                held++;
            byte[] r = new byte[5 + 0x85];
            r[2] = 0x85;
            r[3] = (byte)(n >> 8); r[4] = (byte)n;
            r[5] = (byte)(held >> 8); r[6] = (byte)held;
            for (int i = 0; i < 127; i++)
            {
                ushort w = n <= held ? regs[FaultSelect + FaultWords * n + i / 2] : (ushort)0;
                r[8 + i] = (byte)(i % 2 == 0 ? w >> 8 : w);
                r[135] += r[8 + i];
            }
            return r;
        }

        // Upgrade commands: registers 0x0F01..0x0F06, status words in bytes 4-5 of the reply.
        byte[] Upgrade(byte[] req)
        {
            byte[] r = new byte[8];
            Array.Copy(req, r, 4);
            switch (req[3])
            {
                case 0x06: // inquire-set: in the application, ask for the request first; in boot, propose the settings
                    r = new byte[18];
                    Array.Copy(req, r, 4);
                    r[5] = boot ? (byte)0x55 : (byte)0xAA;
                    if (boot)
                    {
                        fileLen = (req[16] << 24) | (req[17] << 16) | (req[18] << 8) | req[19];
                        ackData = true;
                        r[11] = (byte)(FrameLen >> 8); r[12] = (byte)FrameLen;
                        r[13] = (byte)(BaudRate / 100 >> 8); r[14] = (byte)(BaudRate / 100);
                        r[15] = 0x01; // plain images only, no encryption algorithm
                    }
                    break;
                case 0x05: // inquire (older protocol): start again, data frames are not acknowledged
                    r[4] = 0x55;
                    fileLen = -1;
                    ackData = false;
                    break;
                case 0x01: // request: jump into the boot loader
                    r[4] = 0xAA; r[5] = 0x05;
                    boot = true;
                    image = new byte[0];
                    break;
                case 0x02: // file data: LBA, data, data CRC
                    int len = ((req[4] << 8) | req[5]) * 2 - 6;
                    int lba = (req[6] << 24) | (req[7] << 16) | (req[8] << 8) | req[9];
                    byte[] data = req.Skip(10).Take(len).ToArray();
                    ushort crc = Crc(data, len);
                    if (req[10 + len] != (byte)crc || req[11 + len] != (byte)(crc >> 8))
                    {
                        r[3] = 0x04; r[4] = (byte)(lba / len >> 8); r[5] = (byte)(lba / len);
                        return r;
                    }
                    if (image.Length < lba + len) Array.Resize(ref image, lba + len);
                    Array.Copy(data, 0, image, lba, len);
                    if (!ackData) return null;
                    r[4] = 0xAA;
                    break;
                case 0x03: // finish: keep the image, back to the application
                    if (fileLen >= 0 && fileLen < image.Length) Array.Resize(ref image, (int)fileLen);
                    if (ImagePath != null) File.WriteAllBytes(ImagePath, image);
                    boot = false;
                    r[4] = 0xAA; r[5] = 0x05;
                    break;
                default:
                    return null;
            }
            return r;
        }

        static bool CrcOk(byte[] f)
        {
            ushort crc = Crc(f, f.Length - 2);
            return f[f.Length - 2] == (byte)crc && f[f.Length - 1] == (byte)(crc >> 8);
        }

        // Modbus RTU CRC-16 (0xFFFF, reflected 0xA001), low byte sent first.
        static ushort Crc(byte[] b, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }

        static void Main(string[] args)
        {
            var opt = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                opt[args[i]] = args[i + 1];
            string v;
            var board = new BmsBoard(
                (opt.TryGetValue("--addresses", out v) ? v : "1").Split(',').Select(int.Parse),
                opt.TryGetValue("--regs", out v) ? v : null);
            if (opt.TryGetValue("--baud", out v)) board.BaudRate = int.Parse(v);
            if (opt.TryGetValue("--image", out v)) board.ImagePath = v;
            board.Start(opt.TryGetValue("--serial", out v) ? v : null,
                opt.TryGetValue("--udp", out v) ? int.Parse(v) : 0);
            if (opt.TryGetValue("--can", out v)) board.StartCan(int.Parse(v));
            Console.WriteLine("BMS stand-in running; Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
