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
        }

        /// <summary>
        /// Sends count bytes of buf from offset on the Bluetooth link. Without an open link the write
        /// fails and WriteSucessStatus says so.
        /// </summary>
        public void WriteDataAsync(byte[] buf, int offset, int count)
        {
            WriteSucessStatus = 0;
        }
    }
}
