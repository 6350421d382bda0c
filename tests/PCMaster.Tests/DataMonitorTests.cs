using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    public class DataMonitorTests
    {
        static FrmDataMonitor Open()
        {
            var form = new FrmDataMonitor();
            form.Show();
            return form;
        }

        [Fact]
        public void PackAndCellDataOfABoardReachTheLabels()
        {
            const int board = 3;
            // Tables are indexed by board − 1; board 3 is index 2.
            UpgradeProtrol.m_s402Data[board - 1].sum_volt = 52.5f;
            UpgradeProtrol.m_s402Data[board - 1].sys_curr = -12.5f;
            UpgradeProtrol.m_s402Data[board - 1].soc = 87f;
            // Four cells in series, so only four cell labels get written.
            UpgradeProtrol.m_s408Data[board - 1].bat_serial_num = 4;
            for (int i = 0; i < 5; i++)
                UpgradeProtrol.m_s400Data[board - 1].cell_volt[i] = 3.25f + i / 100f;
            using (var form = Open())
            {
                form.Show0x402Data(board);
                form.Show0x400Data(1, board);
                form.Show0x400Data(2, board);

                // The expected text is built from the float the same way, so it follows the
                // current culture's decimal separator.
                Assert.Equal(52.5f + "V", Field<Label>(form, "lbl_Voltage").Text);
                Assert.Equal(-12.5f + "A", Field<Label>(form, "lbl_Current").Text);
                Assert.Equal("87%", Field<Label>(form, "lbl_SOC").Text);
                Assert.Equal(3.25f + "V", Field<Label>(form, "lbl_Cell01").Text);
                Assert.Equal(3.28f + "V", Field<Label>(form, "lbl_Cell04").Text);
                // a pack of 4 cells leaves the fifth cell label alone
                Assert.Equal("", Field<Label>(form, "lbl_Cell05").Text);
            }
        }

        [Fact]
        public void AnErrorBitAddsItsAlarmOnceAndClearingItRemovesIt()
        {
            const int board = 4;
            using (var form = Open())
            {
                var list = Field<ListBox>(form, "lb_WarnningList");
                // 0x04 is bit 2.
                UpgradeProtrol.m_s409Data[board - 1].ErrCode3 = 0x04;
                form.Show0x409Data(board);
                // Shown twice to prove the alarm is added only once.
                form.Show0x409Data(board);
                Assert.Equal(new object[] { "ErrCode3 bit2" }, list.Items.Cast<object>().ToArray());

                UpgradeProtrol.m_s409Data[board - 1].ErrCode3 = 0;
                form.Show0x409Data(board);
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void ChoosingBoardTwoAddressesBoardTwo()
        {
            using (var form = Open())
            {
                // The board number is the selected index + 1.
                Field<ComboBox>(form, "cb_AddressSelect").SelectedIndex = 1;
                Assert.Equal(2, FrmMain.Msg_BoardNum);
            }
        }
    }
}
