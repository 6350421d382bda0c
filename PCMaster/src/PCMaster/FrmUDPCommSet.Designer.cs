using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmUDPCommSet
    {
        private TextBox txtAddress, txtPort;
        private Button btnConnect, btnDisconnect;
        private Label lblStatus;

        private void InitializeComponent()
        {
            this.txtAddress = new TextBox { Location = new Point(110, 18), Width = 160 };
            this.txtPort = new TextBox { Location = new Point(110, 53), Width = 160 };
            this.btnConnect = new Button { Text = "连接", Location = new Point(20, 95), Size = new Size(120, 32) };
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.btnDisconnect = new Button { Text = "断开", Location = new Point(150, 95), Size = new Size(120, 32) };
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            this.lblStatus = new Label { Location = new Point(20, 140), Size = new Size(250, 48) };
            this.Controls.AddRange(new Control[] {
                new Label { Text = "IP地址", Location = new Point(20, 20), Size = new Size(80, 24) }, this.txtAddress,
                new Label { Text = "端口", Location = new Point(20, 55), Size = new Size(80, 24) }, this.txtPort,
                this.btnConnect, this.btnDisconnect, this.lblStatus });
            this.ClientSize = new Size(290, 200);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UDP设置";
        }
    }
}
