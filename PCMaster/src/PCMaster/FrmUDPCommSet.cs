using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>UDP link settings and sender.</summary>
    public partial class FrmUDPCommSet : Form
    {
        public FrmMain FatherFrm;
        /// <summary>0 when the last write failed.</summary>
        public int WriteSucessStatus = 1;

        public FrmUDPCommSet(FrmMain father)
        {
            FatherFrm = father;
            InitializeComponent();
        }
    }
}
