/*
 * Static fields shared across all instances of the form, holding per-board timeout counters,
 * online flags and connection counts, with arrays sized by UpgradeProtrol.BoardMaxNumber.
 */
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        public static int[] parallelConnTimeOut = new int[(int)UpgradeProtrol.BoardMaxNumber];
        public static bool[] parallel_ONline_state = new bool[(int)UpgradeProtrol.BoardMaxNumber];
        /// <summary>
        /// Fixed at 16 entries, independent of BoardMaxNumber.
        /// </summary>
        public static int[] parallelOnlineState = new int[16];
        public static int ParalleConnectedCount = 0;
        /// <summary>
        /// Starts at 16, equal to the length of parallelOnlineState.
        /// </summary>
        public static int LastIndex = 16;
        public static int ParalleOnlineMaxCount = 0;
        public static int ParalleSendSearchCount = 0;
        public static int[] parallelCanConnTimeOut = new int[(int)UpgradeProtrol.BoardMaxNumber];
    }
}
