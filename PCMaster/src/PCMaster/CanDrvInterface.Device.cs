using System;
using System.Runtime.InteropServices;
using System.Threading;
using Peak.Can.Basic;

namespace PCMaster
{
    /// <summary>
    /// The CAN device layer: the adapter's driver (ControlCAN for the USB-CAN and the Ethernet box,
    /// PCAN-Basic for PCAN), a send thread emptying m_BmsCanTxBuff, a receive thread filling
    /// m_BmsCanRxBuff and a parse thread decoding the board's replies.
    /// Reply ids are (kind &lt;&lt; 16) | (0x80 &lt;&lt; 8) | board: kind 0x400-0x409 real-time data,
    /// 0x18B0-0x18F1 / 0x16B0-0x16BE parameters, 0x181B / 0x161B clock, 1-7 upgrade.
    /// </summary>
    public partial class CanDrvInterface
    {
        /// <summary>canBoxSeclectType values.</summary>
        public const uint CAN_BOX_USBCAN = 0, CAN_BOX_PCAN = 1, CAN_BOX_ETH = 2;
        /// <summary>
        /// Device type codes for the first argument of every ControlCAN call; DevType picks one.
        /// </summary>
        private const uint VCI_USBCAN2 = 4, VCI_CANETUDP = 12;
        /// <summary>
        /// The one PCAN channel this class initializes, reads, writes and uninitializes.
        /// </summary>
        private const ushort PCAN_USBBUS1 = 0x51;
        /// <summary>Where the Ethernet box sends (CHGDESIPANDPORT).</summary>
        public string m_strEthIp = "127.0.0.1";
        public int m_iEthPort = 4001;
        private Thread m_SendThread, m_ReceiveThread;

        [DllImport("ControlCAN")] private static extern uint VCI_OpenDevice(uint type, uint index, uint reserved);
        [DllImport("ControlCAN")] private static extern uint VCI_CloseDevice(uint type, uint index);
        [DllImport("ControlCAN")] private static extern uint VCI_SetReference(uint type, uint index, uint can, uint refType, ref CHGDESIPANDPORT data);
        [DllImport("ControlCAN")] private static extern uint VCI_InitCAN(uint type, uint index, uint can, ref VCI_INIT_CONFIG config);
        [DllImport("ControlCAN")] private static extern uint VCI_StartCAN(uint type, uint index, uint can);
        [DllImport("ControlCAN")] private static extern uint VCI_Transmit(uint type, uint index, uint can, ref VCI_CAN_OBJ obj, uint len);
        [DllImport("ControlCAN")] private static extern uint VCI_Receive(uint type, uint index, uint can, [Out] VCI_CAN_OBJ[] objs, uint len, int wait);

        /// <summary>
        /// Read on every call, so canBoxSeclectType must not change between OpenDevice and
        /// CloseDevice, or the adapter is closed through another driver or type.
        /// </summary>
        private uint DevType { get { return canBoxSeclectType == CAN_BOX_ETH ? VCI_CANETUDP : VCI_USBCAN2; } }

        /// <summary>Opens the adapter and starts the threads; false when the driver finds no adapter.</summary>
        public bool OpenDevice()
        {
            // A second call while open keeps the running adapter and threads and reports success.
            if (m_bThread)
                return true;
            bool ok;
            if (canBoxSeclectType == CAN_BOX_PCAN)
            {
                ok = PCANBasic.Initialize(PCAN_USBBUS1, m_PcanBaudrate) == TPCANStatus.PCAN_ERROR_OK;
            }
            else
            {
                // The bit timing of m_PcanBaudRateIndex's rate (100K, 125K, 250K, 500K, 1M), all ids accepted.
                VCI_INIT_CONFIG config = new VCI_INIT_CONFIG { AccMask = 0xFFFFFFFF, Filter = 1,
                    Timing0 = new byte[] { 0x04, 0x03, 0x01, 0x00, 0x00 }[m_PcanBaudRateIndex], Timing1 = (byte)(m_PcanBaudRateIndex == 4 ? 0x14 : 0x1C) };
                // ControlCAN calls return 1 on success; device index 0 and channel 0 are used
                // throughout.
                ok = VCI_OpenDevice(DevType, 0, 0) == 1;
                if (ok && canBoxSeclectType == CAN_BOX_ETH)
                {
                    CHGDESIPANDPORT dest = new CHGDESIPANDPORT();
                    dest.Init();
                    // At most 19 ASCII characters are copied; a longer address is cut off and
                    // non-ASCII characters become '?'.
                    System.Text.Encoding.ASCII.GetBytes(m_strEthIp, 0, Math.Min(m_strEthIp.Length, 19), dest.szdesip, 0);
                    dest.desport = m_iEthPort;
                    ok = VCI_SetReference(DevType, 0, 0, 0, ref dest) == 1;
                }
                // Short-circuit: after the first failing step the later driver calls are skipped.
                ok = ok && VCI_InitCAN(DevType, 0, 0, ref config) == 1 && VCI_StartCAN(DevType, 0, 0) == 1;
                // Closing on any failure leaves the adapter closed, so a later OpenDevice starts
                // over.
                if (!ok)
                    VCI_CloseDevice(DevType, 0);
            }
            if (!ok)
                return false;
            // Equal indices mean empty, so this drops frames left in both rings from an earlier
            // session.
            m_iMbmsToRxPtr = m_iMbmsToWxPtr = m_iMbmsReRxPtr = m_iMbmsReWxPtr = 0;
            // Set before the threads start, or their loops would exit at once.
            m_bThread = m_bParseThread = true;
            (m_SendThread = new Thread(SendThread) { IsBackground = true }).Start();
            (m_ReceiveThread = new Thread(ReceiveThread) { IsBackground = true }).Start();
            // Not joined on close; it ends at its next check of m_bParseThread.
            new Thread(ParseThread) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>Stops the threads and closes the adapter.</summary>
        public void CloseDevice()
        {
            if (!m_bThread)
                return;
            // Clearing the flags ends the loops; each thread first finishes the driver call it is
            // in, the receive thread within its wait.
            m_bThread = m_bParseThread = false;
            // no driver call may still be running when the adapter closes
            m_SendThread.Join();
            m_ReceiveThread.Join();
            if (canBoxSeclectType == CAN_BOX_PCAN)
                PCANBasic.Uninitialize(PCAN_USBBUS1);
            else
                VCI_CloseDevice(DevType, 0);
        }

        /// <summary>
        /// The only reader of the transmit ring: one frame per pass, a 1 ms sleep when the ring is
        /// empty.
        /// </summary>
        private unsafe void SendThread()
        {
            while (m_bThread)
            {
                if (m_iMbmsToRxPtr == m_iMbmsToWxPtr)
                {
                    Thread.Sleep(1);
                    continue;
                }
                CANMSG msg = m_BmsCanTxBuff[m_iMbmsToRxPtr];
                m_iMbmsToRxPtr = (ushort)((m_iMbmsToRxPtr + 1) % m_BmsCanTxBuff.Length);
                if (canBoxSeclectType == CAN_BOX_PCAN)
                {
                    // Every frame goes out with an extended id. msg.DataLen must not exceed 8 or
                    // the length of msg.Data, or Array.Copy throws.
                    TPCANMsg pmsg = new TPCANMsg { ID = msg.MsgID, MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED, LEN = msg.DataLen, DATA = new byte[8] };
                    Array.Copy(msg.Data, pmsg.DATA, msg.DataLen);
                    PCANBasic.Write(PCAN_USBBUS1, ref pmsg);
                }
                else
                {
                    VCI_CAN_OBJ obj = new VCI_CAN_OBJ { ID = msg.MsgID, ExternFlag = 1, DataLen = msg.DataLen };
                    for (int i = 0; i < msg.DataLen; i++)
                        obj.Data[i] = msg.Data[i];
                    VCI_Transmit(DevType, 0, 0, ref obj, 1);
                }
            }
        }

        /// <summary>
        /// The only writer of the receive ring.
        /// </summary>
        private unsafe void ReceiveThread()
        {
            VCI_CAN_OBJ[] objs = new VCI_CAN_OBJ[50];
            while (m_bThread)
            {
                if (canBoxSeclectType == CAN_BOX_PCAN)
                {
                    TPCANMsg pmsg;
                    TPCANTimestamp stamp;
                    // Any status but OK, including an empty queue, sleeps 1 ms; after a frame it
                    // reads again at once to drain the queue.
                    if (PCANBasic.Read(PCAN_USBBUS1, out pmsg, out stamp) == TPCANStatus.PCAN_ERROR_OK)
                        AddFrameToRecvBuff(new CANMSG(pmsg.ID, pmsg.LEN, pmsg.DATA));
                    else
                        Thread.Sleep(1);
                    continue;
                }
                // Up to 50 frames per call; only the first n entries of objs are valid.
                uint n = VCI_Receive(DevType, 0, 0, objs, (uint)objs.Length, 10);
                for (int k = 0; k < n; k++)
                {
                    // A fresh array per frame, because objs is overwritten by the next
                    // VCI_Receive.
                    byte[] data = new byte[8];
                    fixed (byte* p = objs[k].Data)
                        Marshal.Copy((IntPtr)p, data, 0, 8);
                    AddFrameToRecvBuff(new CANMSG(objs[k].ID, objs[k].DataLen, data));
                }
            }
        }

        /// <summary>
        /// No room check: if parsing falls a whole ring behind, the write index reaches the read
        /// index, the ring reads as empty and the unread frames are lost.
        /// </summary>
        private void AddFrameToRecvBuff(CANMSG msg)
        {
            m_BmsCanRxBuff[m_iMbmsReWxPtr] = msg;
            m_iMbmsReWxPtr = (ushort)((m_iMbmsReWxPtr + 1) % m_BmsCanRxBuff.Length);
        }

        private void ParseThread()
        {
            while (m_bParseThread)
            {
                if (m_iMbmsReRxPtr == m_iMbmsReWxPtr)
                {
                    Thread.Sleep(1);
                    continue;
                }
                CANMSG msg = m_BmsCanRxBuff[m_iMbmsReRxPtr];
                m_iMbmsReRxPtr = (ushort)((m_iMbmsReRxPtr + 1) % m_BmsCanRxBuff.Length);
                // E.g. id 0x04018003 gives kind 0x401 and board 3; the 0x80 byte between them is
                // not checked.
                ParseFrame(msg.MsgID >> 16, (int)(msg.MsgID & 0xFF), msg.Data);
            }
        }
    }
}
