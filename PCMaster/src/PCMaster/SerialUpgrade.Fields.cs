using System.Collections.Generic;
using System.IO.Ports;

namespace PCMaster
{
    /// <summary>A queued single-register write (0x06).</summary>
    public struct ParaSet0x06
    {
        public ushort RegAddr;
        public ushort u16Val;
        public E_REAL_SEARCH_STEP step;
    }

    /// <summary>A queued multi-register write (0x10); len counts bytes.</summary>
    public struct ParaSet0x10
    {
        public ushort RegAddr;
        public byte[] data;
        public ushort len;
        public E_REAL_SEARCH_STEP step;
    }

    /// <summary>A queued read (0x03); len counts bytes. A struct, so each enqueue is a copy.</summary>
    public struct ParaGet0x03
    {
        public ushort RegAddr;
        public ushort len;
        public E_REAL_SEARCH_STEP step;
    }

    public partial class SerialUpgrade
    {
        /// <summary>1-based id of the board whose CAN frame was decoded last.</summary>
        public static int CanParallelBoardID;
        /// <summary>Copy of the last received serial frame (read by the parallel page).</summary>
        public static byte[] ParallelBuffer = new byte[3];

        private E_REAL_SEARCH_STEP m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
        private E_REAL_SEARCH_STEP m_LastSearchStep;
        private E_UPGRADE_STEP m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
        private int m_RealDataRecvTimeOutCnt;
        private bool m_bSettingAll;
        /// <summary>False while a queued request is being sent.</summary>
        public bool serialAutoInquireFlag = true;

        private SerialPort m_serialPort;
        private FrmBluetoothCommSet m_FrmBtCommSet;
        private FrmUDPCommSet m_FrmUdpCommSet;
        private FrmSerialCommSet m_FrmCommSet;
        private List<byte> rcv_buffer = new List<byte>();
        private int curBaudRate;

        public Queue<ParaSet0x06> queueSet0x06 = new Queue<ParaSet0x06>();
        public ParaSet0x06 paraOut0x06;
        public Queue<ParaSet0x10> queueSet0x10 = new Queue<ParaSet0x10>();
        public ParaSet0x10 paraOut0x10;
        public Queue<ParaGet0x03> queueGet0x03 = new Queue<ParaGet0x03>();
        public ParaGet0x03 paraGet0x03;

        /// <summary>Upgrade data bytes per frame; the device may change it, ExitBinUpgrade restores 256.</summary>
        private int frameLen = 256;
        private int m_CurrentLineNo;
        private int m_CurrentFrmNo;
        private ushort m_UpragdeFinishRecvTimeOutCnt;
        private int m_RecvF02TimeOutCnt;
        private int lineErrCount;
        private long m_FileLength;
        private long m_FileDataLine;
        private string m_strFilePath;
        private List<string> m_readFileStream = new List<string>();
        private uint m_Crc32;
        private uint m_BinId;
        private uint m_binFileXorCheckSum;
        private int m_bUpgradeFlag;
        private bool m_bSetActiveBalParam;
        private ushort m_CanBinUpdateResendCnt;
        private ushort m_FileDataRecvTimeOutCnt;
        private int m_ReSendTimes;
        /// <summary>The board queried next in CAN parallel mode (wraps to 1).</summary>
        private int CanParallelBoardNum = 1;

        private byte[] BT_Mac = new byte[6];
        private byte[] BT_Name = new byte[17];
        private byte[] BT_Version = new byte[2];

        /// <summary>
        /// The port is bound later by BandSerialPort (or set up with InitPortProperty/OpenPort);
        /// until then writes go to a closed port.
        /// </summary>
        public SerialUpgrade()
        {
            m_serialPort = new SerialPort();
        }
    }
}
