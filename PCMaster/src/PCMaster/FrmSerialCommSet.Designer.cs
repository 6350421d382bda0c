namespace PCMaster
{
    partial class FrmSerialCommSet
    {
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbSerialPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cbSerialBaudRate;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cbStopBits;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;

        private void InitializeComponent()
        {
            this.lblPort = new System.Windows.Forms.Label();
            this.cbSerialPort = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cbSerialBaudRate = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(20, 20);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(80, 24);
            this.lblPort.Text = "串口号";
            // 
            // cbSerialPort
            // 
            this.cbSerialPort.Location = new System.Drawing.Point(110, 18);
            this.cbSerialPort.Name = "cbSerialPort";
            this.cbSerialPort.Size = new System.Drawing.Size(160, 24);
            this.cbSerialPort.DropDown += new System.EventHandler(this.cbSerialPort_DropDown);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(20, 55);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(80, 24);
            this.lblBaudRate.Text = "波特率";
            // 
            // cbSerialBaudRate
            // 
            this.cbSerialBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cbSerialBaudRate.Location = new System.Drawing.Point(110, 53);
            this.cbSerialBaudRate.Name = "cbSerialBaudRate";
            this.cbSerialBaudRate.Size = new System.Drawing.Size(160, 24);
            // 
            // lblParity
            // 
            this.lblParity.Location = new System.Drawing.Point(20, 90);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(80, 24);
            this.lblParity.Text = "校验位";
            // 
            // cbParity
            // 
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cbParity.Location = new System.Drawing.Point(110, 88);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(160, 24);
            // 
            // lblStopBits
            // 
            this.lblStopBits.Location = new System.Drawing.Point(20, 125);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(80, 24);
            this.lblStopBits.Text = "停止位";
            // 
            // cbStopBits
            // 
            this.cbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBits.Items.AddRange(new object[] { "One", "Two" });
            this.cbStopBits.Location = new System.Drawing.Point(110, 123);
            this.cbStopBits.Name = "cbStopBits";
            this.cbStopBits.Size = new System.Drawing.Size(160, 24);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(20, 165);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 32);
            this.btnOpen.Text = "打开串口";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(150, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 32);
            this.btnClose.Text = "关闭串口";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(20, 210);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(250, 48);
            // 
            // FrmSerialCommSet
            // 
            this.ClientSize = new System.Drawing.Size(290, 270);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbSerialPort);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.cbSerialBaudRate);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.cbParity);
            this.Controls.Add(this.lblStopBits);
            this.Controls.Add(this.cbStopBits);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSerialCommSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "串口设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSerialCommSet_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
