using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>Bluetooth link settings and sender.</summary>
    public partial class FrmBluetoothCommSet : Form
    {
        public FrmMain FatherFrm;
        /// <summary>0 when the last write failed.</summary>
        public int WriteSucessStatus = 1;

        public FrmBluetoothCommSet(FrmMain father)
        {
            FatherFrm = father;
            InitializeComponent();
            m_host.Received += Host_Received;
        }
    }
}
