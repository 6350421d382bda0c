using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmSelf
    {
        private TableLayoutPanel tlp_Main;
        private Panel pnl_Left, pnl_Right;
        private TableLayoutPanel tlp_Commands;
        private ListView lv_Values, lv_Faults;
        private FlowLayoutPanel flp_Faults;
        private Button btn_ReadFaults;
        private Label lbl_FaultStatus;
        private Timer tmr_Fault;

        private void InitializeComponent()
        {
            this.tlp_Main = new TableLayoutPanel();
            this.pnl_Left = new Panel();
            this.pnl_Right = new Panel();
            this.tlp_Commands = new TableLayoutPanel();
            this.lv_Values = new ListView();
            this.lv_Faults = new ListView();
            this.flp_Faults = new FlowLayoutPanel();
            this.btn_ReadFaults = new Button();
            this.lbl_FaultStatus = new Label();
            this.tmr_Fault = new Timer();
            this.tlp_Main.SuspendLayout();
            this.SuspendLayout();
            // Left: the commands (button, argument boxes, result) over the values list.
            this.tlp_Commands.ColumnCount = 4;
            this.tlp_Commands.RowCount = 0;
            this.tlp_Commands.AutoSize = true;
            this.tlp_Commands.Dock = DockStyle.Top;
            this.lv_Values.View = View.Details;
            this.lv_Values.FullRowSelect = true;
            this.lv_Values.Dock = DockStyle.Fill;
            this.lv_Values.Columns.Add("名称", 180);
            this.lv_Values.Columns.Add("值", 180);
            this.lv_Values.Columns.Add("回读", 60);
            this.pnl_Left.Dock = DockStyle.Fill;
            this.pnl_Left.Controls.Add(this.lv_Values);
            this.pnl_Left.Controls.Add(this.tlp_Commands);
            // Right: the fault records.
            this.btn_ReadFaults.Text = "读取故障记录";
            this.btn_ReadFaults.AutoSize = true;
            this.btn_ReadFaults.Click += new System.EventHandler(this.btn_ReadFaults_Click);
            this.lbl_FaultStatus.AutoSize = true;
            this.lbl_FaultStatus.Anchor = AnchorStyles.Left;
            this.flp_Faults.Dock = DockStyle.Top;
            this.flp_Faults.AutoSize = true;
            this.flp_Faults.Controls.Add(this.btn_ReadFaults);
            this.flp_Faults.Controls.Add(this.lbl_FaultStatus);
            this.lv_Faults.View = View.Details;
            this.lv_Faults.FullRowSelect = true;
            this.lv_Faults.Dock = DockStyle.Fill;
            foreach (string column in new[] { "row_cnt", "err_time", "err_id", "err_state", "sum_volt", "sys_curr", "soc", "chg_mos_state",
                "dischg_mos_state", "max_cell_v", "min_cell_v", "max_t", "min_t", "err_code", "mos_t", "board_t", "soh",
                "parameter_address", "parameter_value", "parameter_result", "errorVolt", "errorTemp" })
            {
                this.lv_Faults.Columns.Add(column, 80);
            }
            this.pnl_Right.Dock = DockStyle.Fill;
            this.pnl_Right.Controls.Add(this.lv_Faults);
            this.pnl_Right.Controls.Add(this.flp_Faults);
            this.tlp_Main.Dock = DockStyle.Fill;
            this.tlp_Main.ColumnCount = 2;
            this.tlp_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tlp_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tlp_Main.Controls.Add(this.pnl_Left, 0, 0);
            this.tlp_Main.Controls.Add(this.pnl_Right, 1, 0);
            this.tmr_Fault.Interval = 100;
            this.tmr_Fault.Tick += new System.EventHandler(this.tmr_Fault_Tick);
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.tlp_Main);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSelf";
            this.Text = "FrmSelf";
            this.tlp_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
