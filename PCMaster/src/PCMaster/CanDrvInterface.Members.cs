namespace PCMaster
{
    public partial class CanDrvInterface
    {
        /// <summary>ControlCAN device type USBCAN-E-U (20); the CAN upgrade also uses it as its inquiry tick limit.</summary>
        public const int VCI_USBCAN_E_U = 20;
        public string m_strBootVer;

        /// <summary>The CAN settings form holds the upgrade state that this interface drives.</summary>
        public CanDrvInterface(FrmCanCommSet frmCanCommSet)
        {
            m_frmCanCommSet = frmCanCommSet;
        }

        /// <summary>Queues one frame in the transmit ring; the oldest entry is overwritten when it is full.</summary>
        public void AddFrameToSendBuff(uint id, byte[] data, int len)
        {
            m_BmsCanTxBuff[m_iMbmsToWxPtr] = new CANMSG(id, (byte)len, data);
            m_iMbmsToWxPtr = (ushort)((m_iMbmsToWxPtr + 1) % m_BmsCanTxBuff.Length);
        }

        /// <summary>Puts the board number into the destination byte (bits 8-15) of an upgrade id.</summary>
        public uint GetCanUpgradeID(uint baseId, int board)
        {
            return baseId | ((uint)(byte)board << 8);
        }

        /// <summary>Puts the addressed board (FrmMain.Msg_BoardNum) into the destination byte of an id.</summary>
        public uint GetCanID(uint baseId)
        {
            return GetCanUpgradeID(baseId, FrmMain.Msg_BoardNum);
        }
    }
}
