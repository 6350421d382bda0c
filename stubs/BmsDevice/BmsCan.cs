// The CAN side of the stand-in BMS board (see BmsBoard.cs): the ControlCAN and PCAN driver
// stand-ins carry each frame as a UDP datagram to 127.0.0.1:port (ID 4 bytes big-endian, length,
// 8 data bytes); a one-byte datagram is the drivers' probe and is echoed. Requests carry
// the board in bits 8-15 of the id (the search 0x0400FF80 in data byte 0); answers have the id
// (kind << 16) | 0x8000 | board. It answers the real-time search, the parameter reads of both
// BMS types, the clock read and write, and the upgrade frames, from and into its registers.
//   mono BmsDevice.exe --can 5030 [--regs regs.txt] [--image out.bin] [--addresses 1,2]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BmsDevice
{
    public partial class BmsBoard
    {
        // Parameter groups as (first register, count), in the order of the type 01 ids 0x18B0 + n;
        // type 02 reads group g as 0x16B0 + g.
        static readonly int[][] ParamGroups = {
            new[] { 0x130, 4 }, new[] { 0x138, 4 }, new[] { 0x134, 4 }, new[] { 0x13C, 4 }, new[] { 0x140, 5 }, new[] { 0x145, 5 },
            new[] { 0x14A, 4 }, new[] { 0x152, 4 }, new[] { 0x14E, 4 }, new[] { 0x156, 4 }, new[] { 0x15A, 4 }, new[] { 0x15E, 4 },
            new[] { 0x162, 4 }, new[] { 0x166, 4 }, new[] { 0x16A, 4 }, new[] { 0x11A, 2 }, new[] { 0x16E, 2 } };
        const int RtcReg = 0x123; // year/month, day/hour, minute/second
        UdpClient can;
        int lba;
        readonly List<byte> block = new List<byte>();

        public void StartCan(int port)
        {
            running = true;
            can = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(CanLoop) { IsBackground = true }.Start();
        }

        void CanLoop()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (running)
            {
                try
                {
                    byte[] f = can.Receive(ref from);
                    if (f.Length == 1)
                        can.Send(f, 1, from);
                    else if (f.Length == 13)
                        foreach (byte[] reply in AnswerCan((uint)((f[0] << 24) | (f[1] << 16) | (f[2] << 8) | f[3]), f.Skip(5).Take(f[4]).ToArray()))
                            can.Send(reply, reply.Length, from);
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        static byte[] Frame(int kind, int board, params int[] data)
        {
            uint id = (uint)(kind << 16 | 0x8000 | board);
            byte[] f = new byte[13];
            for (int i = 0; i < 4; i++) f[i] = (byte)(id >> (24 - 8 * i));
            f[4] = 8;
            for (int i = 0; i < data.Length; i++) f[5 + i] = (byte)data[i];
            return f;
        }

        // Data bytes of registers, two each, big-endian.
        static int[] Words(ushort[] regs, params int[] addrs)
        {
            return addrs.SelectMany(a => new[] { regs[a] >> 8, regs[a] & 0xFF }).ToArray();
        }

        /// <summary>The frames that answer one request frame (none when it is not for one of the boards).</summary>
        public List<byte[]> AnswerCan(uint id, byte[] d)
        {
            var r = new List<byte[]>();
            int kind = (int)(id >> 16), board = kind == 0x400 ? d[0] : (int)(id >> 8) & 0xFF;
            ushort[] regs;
            if (!Boards.TryGetValue(board, out regs)) return r;
            lock (this)
            {
                if (kind == 0x400)
                {
                    r.Add(Frame(0x408, board, Words(regs, 60, 61, 75, 76)));
                    for (int g = 1; (g - 1) * 3 < regs[60] && g <= 16; g++)
                        r.Add(Frame(0x400, board, new[] { g }.Concat(Words(regs, 3 * g - 3, 3 * g - 2, 3 * g - 1)).ToArray()));
                    for (int g = 1; (g - 1) * 7 < regs[61] && g <= 3; g++)
                        r.Add(Frame(0x401, board, new[] { g }.Concat(Enumerable.Range(48 + 7 * (g - 1), 7).Select(a => (int)regs[a])).ToArray()));
                    r.Add(Frame(0x403, board, Words(regs, 88, 89, 90, 91)));
                    r.Add(Frame(0x404, board, regs[62] >> 8, regs[62], regs[63], regs[64] >> 8, regs[64], regs[65], regs[66] >> 8, regs[66]));
                    r.Add(Frame(0x405, board, regs[67], regs[68], regs[69], regs[70], regs[71] >> 8, regs[71], regs[124]));
                    r.Add(Frame(0x406, board, regs[82], regs[83], regs[84], regs[85], regs[86]));
                    r.Add(Frame(0x407, board, regs[72], regs[73], regs[74], regs[101] >> 8, regs[101]));
                    r.Add(Frame(0x409, board, Words(regs, 102, 103, 104, 105)));
                    r.Add(Frame(0x402, board, Words(regs, 56, 57, 58, 59)));
                }
                else if (kind >= 0x18B0 && kind <= 0x18F1)
                {
                    int n = kind - 0x18B0, g = 0;
                    for (; n >= ParamGroups[g][1]; g++) n -= ParamGroups[g][1];
                    r.Add(Frame(kind, board, Words(regs, ParamGroups[g][0] + n)));
                }
                else if (kind >= 0x16B0 && kind < 0x16B0 + 15)
                {
                    // Code 0x11 level one; 0x21/0x22/0x23 level two value/time/restore; 0x31/0x32 the
                    // third level of the current groups (their registers: one, two, time, three, time).
                    int[] grp = ParamGroups[kind - 0x16B0];
                    int code = d[2], offset = grp[1] == 5
                        ? Array.IndexOf(new[] { 0x11, 0x21, 0x22, 0x31, 0x32 }, code)
                        : Array.IndexOf(new[] { 0x11, 0x21, 0x23, 0x22 }, code);
                    if (offset >= 0)
                        r.Add(Frame(kind, board, new[] { code }.Concat(Words(regs, grp[0] + offset)).ToArray()));
                }
                else if (kind == 0x181B || kind == 0x161B)
                    r.Add(Frame(kind, board, Words(regs, RtcReg, RtcReg + 1, RtcReg + 2)));
                else if (kind == 0x181A || kind == 0x161A)
                    for (int i = 0; i < 3; i++)
                        regs[RtcReg + i] = (ushort)(d[2 * i] << 8 | d[2 * i + 1]);
                else
                    UpgradeCan(kind, board, d, r);
            }
            return r;
        }

        // Upgrade: 7 inquire, 1 request (into the boot loader), 2 block offset, 3 eight data bytes,
        // 4 block CRC (answered 0xAA, or 0x04 when it doesn't match), 6 finish (the image is written).
        void UpgradeCan(int kind, int board, byte[] d, List<byte[]> r)
        {
            switch (kind)
            {
                case 7:
                    r.Add(Frame(7, board, 0xAA));
                    break;
                case 1:
                    boot = true;
                    image = new byte[0];
                    r.Add(Frame(1, board, 0xAA));
                    break;
                case 2:
                    lba = d[0] << 24 | d[1] << 16 | d[2] << 8 | d[3];
                    block.Clear();
                    break;
                case 3:
                    block.AddRange(d);
                    break;
                case 4:
                    ushort crc = Crc(block.ToArray(), block.Count);
                    bool ok = boot && d[0] == (byte)crc && d[1] == (byte)(crc >> 8);
                    if (ok)
                    {
                        if (image.Length < lba + block.Count) Array.Resize(ref image, lba + block.Count);
                        block.CopyTo(image, lba);
                    }
                    r.Add(Frame(4, board, ok ? 0xAA : 0x04));
                    break;
                case 6:
                    if (ImagePath != null) System.IO.File.WriteAllBytes(ImagePath, image);
                    boot = false;
                    r.Add(Frame(6, board, 0xAA));
                    break;
            }
        }
    }
}
