namespace PCMaster
{
    partial class FrmCanCommSet
    {
        private System.Windows.Forms.ComboBox cbCanType;
        private System.Windows.Forms.ComboBox cbCanBaudRate;
        private System.Windows.Forms.TextBox txtEthIp;
        private System.Windows.Forms.TextBox txtEthPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;

        private void InitializeComponent()
        {
            this.cbCanType = new System.Windows.Forms.ComboBox { Location = new System.Drawing.Point(110, 20), Size = new System.Drawing.Size(180, 24), DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            this.cbCanType.Items.AddRange(new object[] { "USBCAN", "PCAN-USB", "CAN-ETH" });
            this.cbCanBaudRate = new System.Windows.Forms.ComboBox { Location = new System.Drawing.Point(110, 55), Size = new System.Drawing.Size(180, 24), DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            this.cbCanBaudRate.Items.AddRange(new object[] { "100K", "125K", "250K", "500K", "1M" });
            this.txtEthIp = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(110, 90), Size = new System.Drawing.Size(120, 24) };
            this.txtEthPort = new System.Windows.Forms.TextBox { Location = new System.Drawing.Point(235, 90), Size = new System.Drawing.Size(55, 24) };
            this.btnOpen = new System.Windows.Forms.Button { Location = new System.Drawing.Point(110, 130), Size = new System.Drawing.Size(85, 30), Text = "打开" };
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnClose = new System.Windows.Forms.Button { Location = new System.Drawing.Point(205, 130), Size = new System.Drawing.Size(85, 30), Text = "关闭" };
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lblStatus = new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 175), Size = new System.Drawing.Size(290, 40) };
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 23), Size = new System.Drawing.Size(85, 24), Text = "设备类型" }, this.cbCanType,
                new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 58), Size = new System.Drawing.Size(85, 24), Text = "波特率" }, this.cbCanBaudRate,
                new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 93), Size = new System.Drawing.Size(85, 24), Text = "IP/端口" }, this.txtEthIp, this.txtEthPort,
                this.btnOpen, this.btnClose, this.lblStatus });
            this.ClientSize = new System.Drawing.Size(330, 225);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Text = "CAN";
        }
    }
}
