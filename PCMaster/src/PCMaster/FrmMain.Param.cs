using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>The FrmMain members that the parameter page uses.</summary>
    public partial class FrmMain
    {
        /// <summary>UI language; only "en-US" switches the texts to English.</summary>
        public static string m_lang = "zh-CN";

        /// <summary>True while no firmware upgrade is running on the shared link.</summary>
        public bool IsUpgradeStepNull()
        {
            return FrmCommSet.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL;
        }

        /// <summary>Stops the polling cycle until a write or read sets the next step.</summary>
        public void SetRealSearchStepNull()
        {
            FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
        }

        /// <summary>The tip box of the parameter page.</summary>
        public class ZMessageBox : xDialog.MsgBox
        {
        }
    }
}
