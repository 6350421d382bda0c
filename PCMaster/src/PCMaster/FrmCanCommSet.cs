using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// CAN link settings. The CAN upgrade reads and moves its state through this form, which
    /// keeps it in the shared SerialUpgrade.
    /// </summary>
    public partial class FrmCanCommSet : Form
    {
        public CanDrvInterface m_canDev;
        private readonly SerialUpgrade m_serial;

        public FrmCanCommSet(SerialUpgrade serial)
        {
            m_serial = serial;
            // Created before InitializeComponent, so this form's controls are still null while the
            // CanDrvInterface constructor runs.
            m_canDev = new CanDrvInterface(this);
            InitializeComponent();
            InitSettings();
        }

        /// <summary>
        /// These forward to the shared SerialUpgrade so the serial and CAN upgrades keep one state;
        /// nothing is cached in this form.
        /// </summary>
        public string GetStrVer() { return m_serial.StrVer; }
        public E_UPGRADE_STEP GetUpgradeStep() { return m_serial.UpgradeStep; }
        public void SetUpgradeStep(E_UPGRADE_STEP step) { m_serial.UpgradeStep = step; }
        public void SetRealSearchStep(E_REAL_SEARCH_STEP step) { m_serial.RealSearchStep = step; }
        public uint GetbinFileXorCheckSum() { return m_serial.binFileXorCheckSum; }
        public int GetCurrentLineNo() { return m_serial.CurrentLineNo; }
        public void SetCurrentLineNoAddOne() { m_serial.CurrentLineNo++; }
        public long GetFileDataLine() { return m_serial.FileDataLine; }
        public long GetFileDataLength() { return m_serial.FileLen; }
        public ushort GetUpragdeFinishRecvTimeOutCnt() { return m_serial.UpragdeFinishRecvTimeOutCnt; }
        public void SetUpragdeFinishRecvTimeOutCnt(ushort cnt) { m_serial.UpragdeFinishRecvTimeOutCnt = cnt; }
        /// <summary>
        /// The ushort counters wrap from 65535 to 0.
        /// </summary>
        public void SetUpragdeFinishRecvTimeOutCntAddOne() { m_serial.UpragdeFinishRecvTimeOutCnt++; }
        public ushort GetCanBinUpdateResendCnt() { return m_serial.CanBinUpdateResendCnt; }
        public void SetCanBinUpdateResendCnt(ushort cnt) { m_serial.CanBinUpdateResendCnt = cnt; }
        public void SetCanBinUpdateResendCntAddOne() { m_serial.CanBinUpdateResendCnt++; }
    }
}
