using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>Upgrade target chooser: the main board, or a sub board of type 0..2.</summary>
    public partial class FrmAndMore : Form
    {
        public static bool isMasterUpgrade = true;
        /// <summary>0 = new sub board, 1 = old 0x8000-0xA000, 2 = older 0x8000-0xC000.</summary>
        public static int iSlaveTypeIndex;
    }
}
