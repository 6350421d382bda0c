using System.Windows.Forms;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    public class FrmMainTests
    {
        /// <summary>Lets the window handle what was posted to it.</summary>
        private static void Pump()
        {
            // Runs a fixed number of rounds instead of waiting on a condition; enough for the
            // posts made just before it.
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
        }

        [Fact]
        public void StartsWithItsPagesAndDispatchesPostedData()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.Show();
                Pump();
                // Each page is hosted in a container inside the main form.
                Assert.Same(frm, frm.DataMonitor.Parent.Parent);
                Assert.Same(frm, frm.Parameter.Parent.Parent);
                Assert.True(frm.DataMonitor.Visible);
                Assert.False(frm.Parallel.Visible);
                // Page indexes are 0 monitor, 1 parallel, 2 parameter.
                Assert.Equal(0, FrmMain.CurrentPage);

                // A 0x402 block (voltage, current, SOC) of board 5 goes to both the monitor and
                // the parallel overview.
                UpgradeProtrol.m_s402Data[4].sum_volt = 53.5f;
                // LParam is the board number, 5, which reads table index 4; WParam 0. PostMessage
                // returns true once the message is queued.
                Assert.True(Win32API.PostMessage(frm.Handle, Win32API.WM_CHANGE402MSG, 0, 5));
                Pump();
                Assert.Equal(53.5f + "V", Field<Label>(frm.DataMonitor, "lbl_Voltage").Text);
                // The parallel overview has one voltage label per board, suffixed with its number.
                Assert.Equal(53.5f + "V", Field<Label>(frm.Parallel, "lbl_Voltage5").Text);
            }
        }

        [Fact]
        public void PageMenuSetsCurrentPage()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.Show();
                frm.mnuParameter.PerformClick();
                Assert.Equal(2, FrmMain.CurrentPage);
                Assert.True(frm.Parameter.Visible);
                frm.mnuParallel.PerformClick();
                Assert.Equal(1, FrmMain.CurrentPage);
                frm.mnuMonitor.PerformClick();
                Assert.Equal(0, FrmMain.CurrentPage);
                Assert.False(frm.Parallel.Visible);
            }
        }

        [Fact]
        public void OnlyTheBoardsPasswordUnlocksParameterManagement()
        {
            using (FrmMain frm = new FrmMain())
            {
                // ParamManageTag is static. It is reset before and after, so other tests start
                // locked.
                FrmMain.ParamManageTag = 0;
                SerialUpgrade.m_strParameterPassword = "123456";
                frm.UnlockParamManage("654321");
                Assert.Equal(0, FrmMain.ParamManageTag);
                frm.UnlockParamManage("123456");
                Assert.Equal(1, FrmMain.ParamManageTag);
                FrmMain.ParamManageTag = 0;
            }
        }
    }
}
