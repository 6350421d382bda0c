using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// The upgrade target chooser: the master board, or a slave of one of three memory layouts.
    /// OK stores the choice in isMasterUpgrade and iSlaveTypeIndex.
    /// </summary>
    public partial class FrmAndMore
    {
        private readonly RadioButton rbMaster = new RadioButton { Location = new Point(20, 15), AutoSize = true };
        private readonly RadioButton rbSlave = new RadioButton { Location = new Point(20, 45), AutoSize = true };
        private readonly ComboBox cbSlaveType = new ComboBox { Location = new Point(40, 75), Width = 240, DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmAndMore()
        {
            // The language is read once, so a later language change leaves this dialog's texts as
            // they are.
            bool en = FrmMain.m_lang == "en-US";
            Text = en ? "Upgrade target" : "升级对象";
            ClientSize = new Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            rbMaster.Text = en ? "Master" : "主机";
            rbSlave.Text = en ? "Slave" : "从机";
            // Item order is the iSlaveTypeIndex value (0 the new slave, 1 and 2 the old layouts)
            // and must match in both languages.
            cbSlaveType.Items.AddRange(en
                ? new object[] { "New slave", "Old slave 0x8000-0xA000", "Older slave 0x8000-0xC000" }
                : new object[] { "新从机", "旧从机 0x8000-0xA000", "旧旧从机 0x8000-0xC000" });
            rbMaster.Checked = isMasterUpgrade;
            rbSlave.Checked = !isMasterUpgrade;
            // iSlaveTypeIndex must be -1 to 2, or this throws ArgumentOutOfRangeException.
            cbSlaveType.SelectedIndex = iSlaveTypeIndex;
            Button btnOk = new Button { Text = en ? "OK" : "确定", DialogResult = DialogResult.OK, Location = new Point(200, 110) };
            // Only OK writes back; any other close leaves both fields unchanged.
            btnOk.Click += (s, e) =>
            {
                isMasterUpgrade = rbMaster.Checked;
                iSlaveTypeIndex = cbSlaveType.SelectedIndex;
            };
            AcceptButton = btnOk;
            Controls.AddRange(new Control[] { rbMaster, rbSlave, cbSlaveType, btnOk });
        }
    }
}
