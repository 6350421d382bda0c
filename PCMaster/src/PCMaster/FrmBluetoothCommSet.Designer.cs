using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmBluetoothCommSet
    {
        private ComboBox cbDevice;
        private Button btnConnect, btnDisconnect;
        private Label lblStatus;

        private void InitializeComponent()
        {
            this.cbDevice = new ComboBox { Location = new Point(110, 18), Width = 160 };
            this.cbDevice.DropDown += new System.EventHandler(this.cbDevice_DropDown);
            this.btnConnect = new Button { Text = "连接", Location = new Point(20, 60), Size = new Size(120, 32) };
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.btnDisconnect = new Button { Text = "断开", Location = new Point(150, 60), Size = new Size(120, 32) };
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            this.lblStatus = new Label { Location = new Point(20, 105), Size = new Size(250, 48) };
            this.Controls.AddRange(new Control[] {
                new Label { Text = "蓝牙设备", Location = new Point(20, 20), Size = new Size(80, 24) }, this.cbDevice,
                this.btnConnect, this.btnDisconnect, this.lblStatus });
            this.ClientSize = new Size(290, 165);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "蓝牙设置";
        }
    }
}
