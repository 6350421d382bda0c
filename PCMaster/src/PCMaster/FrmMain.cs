using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// The main window: the link state and the settings that the protocol code reads. Every
    /// message that the protocol code posts arrives at this window's WndProc. The shared
    /// SerialUpgrade is FrmCommSet.Serialport.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>Page numbers compared with CurrentPage (0 = real-time monitor, 1 = parallel packs).</summary>
        public enum ePageIndex
        {
            ePageIndex_InitialPage = 0,
            ePageIndex_Setting = 2,
            ePageIndex_Self = 3,
            ePageIndex_Upgrade = 6
        }

        public const int BMS_TYPE_01 = 1;
        public const int BMS_TYPE_02 = 2;
        /// <summary>Protocol family of the board: BMS_TYPE_01 or BMS_TYPE_02.</summary>
        public static int m_bmsType = BMS_TYPE_01;
        /// <summary>Active link: 0 none, 1 Modbus RTU (serial, UDP, Bluetooth), 2 CAN.</summary>
        public static int CommStus;
        /// <summary>1 while Bluetooth carries the link.</summary>
        public static int CommBtStus;
        public static int CurrentPage = (int)ePageIndex.ePageIndex_InitialPage;
        /// <summary>Addressed board: Modbus slave = board + UpgradeProtrol.ModbusAddrOffset.</summary>
        public static int Msg_BoardNum = 1;
        public static int UpgradeBoardNum = 1;
        /// <summary>Upgrade protocol: 0 unknown (try the new one first), 1 legacy, 2 new.</summary>
        public static int UpgradeVersion;
        /// <summary>Encryption algorithm of the image (a bit number in the device's reply).</summary>
        public static int UpgradeFiletEncAlgo;
        /// <summary>Extra pause between upgrade frames, in ms.</summary>
        public static int FileTransferIntervalTime;
        /// <summary>1: also poll block 0x1E0-0x1FF.</summary>
        public static int ParamManageTag;
        /// <summary>1 = application, 0 = boot loader.</summary>
        public static int bootOrAPP = 1;
        public static bool CommDataOk;
        public static bool OffLine;
        public static bool parallel_mode;

        /// <summary>2 while the Bluetooth host reports a connection.</summary>
        public int BtConnectStatus;
        private int m_CommStatus;
        private int m_CommBtStatus;
        private int m_CommUdpStatus;
        private FrmSerialCommSet m_FrmCommSet;

        /// <summary>The serial settings form; it owns the shared SerialUpgrade (FrmCommSet.Serialport).</summary>
        public FrmSerialCommSet FrmCommSet
        {
            get { return m_FrmCommSet ?? (m_FrmCommSet = new FrmSerialCommSet(this)); }
        }

        /// <summary>1 while the serial port is connected.</summary>
        public int GetCommStatus() { return m_CommStatus; }
        public void SetCommStatus(int status) { m_CommStatus = status; }
        /// <summary>1 while Bluetooth is the transport.</summary>
        public int GetCommBtStatus() { return m_CommBtStatus; }
        public void SetCommBtStatus(int status) { m_CommBtStatus = status; }
        /// <summary>1 while UDP is the transport.</summary>
        public int GetCommUdpStatus() { return m_CommUdpStatus; }
        public void SetCommUdpStatus(int status) { m_CommUdpStatus = status; }
    }
}
