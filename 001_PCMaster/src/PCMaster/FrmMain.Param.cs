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

        /// <summary>A tip window that does not block the page (it stays until closed).</summary>
        public static class ZMessageBox
        {
            public static void ShowMessage(string caption, string text)
            {
                Form tip = new Form { Text = caption, Width = 360, Height = 140, StartPosition = FormStartPosition.CenterScreen, TopMost = true };
                tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                tip.Show();
            }
        }
    }
}
