// Stand-in for PEAK-System's PCAN-Basic .NET wrapper (PCANBasic.dll is Windows-only and not
// available here): only the types and calls that PCMaster uses, with the library's values.
// There is no bus: a channel carries each frame as one UDP datagram to the stand-in board on
// 127.0.0.1, port PCAN_PORT (default 5030): ID 4 bytes big-endian, length 1 byte, data 8 bytes.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Peak.Can.Basic
{
    /// <summary>Bit-rate codes (BTR0/BTR1) of a PCAN channel.</summary>
    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_1M = 0x0014,
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
        PCAN_BAUD_100K = 0x432F
    }

    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
        PCAN_ERROR_ILLHW = 0x01400
    }

    public enum TPCANMessageType : byte
    {
        PCAN_MESSAGE_STANDARD = 0x00,
        PCAN_MESSAGE_EXTENDED = 0x02
    }

    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    public struct TPCANTimestamp
    {
        public uint millis;
        public ushort millis_overflow;
        public ushort micros;
    }

    public static class PCANBasic
    {
        private static readonly Dictionary<ushort, UdpClient> channels = new Dictionary<ushort, UdpClient>();

        /// <summary>Opens the channel; PCAN_ERROR_ILLHW when nothing echoes the one-byte probe.</summary>
        public static TPCANStatus Initialize(ushort channel, TPCANBaudrate btr0btr1)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int port;
            udp.Connect(IPAddress.Loopback, int.TryParse(Environment.GetEnvironmentVariable("PCAN_PORT"), out port) ? port : 5030);
            udp.Client.ReceiveTimeout = 500;
            try
            {
                udp.Send(new byte[1], 1);
                IPEndPoint from = null;
                udp.Receive(ref from);
            }
            catch (SocketException)
            {
                udp.Close();
                return TPCANStatus.PCAN_ERROR_ILLHW;
            }
            channels[channel] = udp;
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Uninitialize(ushort channel)
        {
            UdpClient udp;
            if (channels.TryGetValue(channel, out udp))
                udp.Close();
            channels.Remove(channel);
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Write(ushort channel, ref TPCANMsg msg)
        {
            byte[] b = new byte[13];
            for (int i = 0; i < 4; i++)
                b[i] = (byte)(msg.ID >> (24 - 8 * i));
            b[4] = msg.LEN;
            Array.Copy(msg.DATA, 0, b, 5, Math.Min((int)msg.LEN, 8));
            channels[channel].Send(b, b.Length);
            return TPCANStatus.PCAN_ERROR_OK;
        }

        /// <summary>The next received frame, or PCAN_ERROR_QRCVEMPTY when none is waiting.</summary>
        public static TPCANStatus Read(ushort channel, out TPCANMsg msg, out TPCANTimestamp timestamp)
        {
            UdpClient udp = channels[channel];
            msg = new TPCANMsg();
            timestamp = new TPCANTimestamp();
            IPEndPoint from = null;
            byte[] b = udp.Available > 0 ? udp.Receive(ref from) : null;
            if (b == null || b.Length != 13)
                return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
            msg.ID = (uint)((b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3]);
            msg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            msg.LEN = b[4];
            msg.DATA = new byte[8];
            Array.Copy(b, 5, msg.DATA, 0, 8);
            return TPCANStatus.PCAN_ERROR_OK;
        }
    }
}
