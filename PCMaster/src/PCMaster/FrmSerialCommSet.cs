using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Serial link settings. It owns the shared SerialUpgrade (Serialport) and the CAN settings
    /// form, and leads back to the main window through FatherFrm.
    /// </summary>
    public partial class FrmSerialCommSet : Form
    {
        public FrmMain FatherFrm;
        public SerialUpgrade Serialport;
        public FrmCanCommSet m_CanCommSetFrm;

        public FrmSerialCommSet(FrmMain father)
        {
            FatherFrm = father;
            Serialport = new SerialUpgrade { FrmCommSet = this };
            m_CanCommSetFrm = new FrmCanCommSet(Serialport);
            InitializeComponent();
            InitSettings();
        }

        /// <summary>
        /// Shows a baud rate that the upgrade switched to (called from the reader thread).
        /// </summary>
        public void updateCbSerialBaudRate(int baudRate)
        {
            if (InvokeRequired)
                BeginInvoke(new System.Action(() => cbSerialBaudRate.Text = baudRate.ToString()));
            else
                cbSerialBaudRate.Text = baudRate.ToString();
        }
    }
}
