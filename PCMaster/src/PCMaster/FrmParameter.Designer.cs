using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter
    {
        private TableLayoutPanel tlp_Param;
        private FlowLayoutPanel flp_Bottom;
        // Each protection row holds 7 cells: level one, level two value, time and restore, level
        // three value, time and restore. The current rows have no restore cells (null).
        private Label[] lbls_CellOV, lbls_SumOV, lbls_CellUV, lbls_SumUV, lbls_ChgOC, lbls_DisOC, lbls_ChgOT, lbls_DisOT,
            lbls_ChgUT, lbls_DisUT, lbls_DiffV, lbls_DiffT, lbls_LowSoc, lbls_MosOT, lbls_BoardOT, lbls_Bal, lbls_Short;
        private Label lbl_CellOV_OneValue, lbl_CellOV_TwoValue, lbl_CellOV_TwoTime, lbl_CellOV_TwoRestoreValue, lbl_CellOV_ThreeValue, lbl_CellOV_ThreeTime, lbl_CellOV_ThreeRestoreValue;
        private Label lbl_SumOV_OneValue, lbl_SumOV_TwoValue, lbl_SumOV_TwoTime, lbl_SumOV_TwoRestoreValue, lbl_SumOV_ThreeValue, lbl_SumOV_ThreeTime, lbl_SumOV_ThreeRestoreValue;
        private Label lbl_CellUV_OneValue, lbl_CellUV_TwoValue, lbl_CellUV_TwoTime, lbl_CellUV_TwoRestoreValue, lbl_CellUV_ThreeValue, lbl_CellUV_ThreeTime, lbl_CellUV_ThreeRestoreValue;
        private Label lbl_SumUV_OneValue, lbl_SumUV_TwoValue, lbl_SumUV_TwoTime, lbl_SumUV_TwoRestoreValue, lbl_SumUV_ThreeValue, lbl_SumUV_ThreeTime, lbl_SumUV_ThreeRestoreValue;
        private Label lbl_ChgOC_OneValue, lbl_ChgOC_TwoValue, lbl_ChgOC_TwoTime, lbl_ChgOC_ThreeValue, lbl_ChgOC_ThreeTime;
        private Label lbl_DisOC_OneValue, lbl_DisOC_TwoValue, lbl_DisOC_TwoTime, lbl_DisOC_ThreeValue, lbl_DisOC_ThreeTime;
        private Label lbl_ChgOT_OneValue, lbl_ChgOT_TwoValue, lbl_ChgOT_TwoTime, lbl_ChgOT_TwoRestoreValue, lbl_ChgOT_ThreeValue, lbl_ChgOT_ThreeTime, lbl_ChgOT_ThreeRestoreValue;
        private Label lbl_DisOT_OneValue, lbl_DisOT_TwoValue, lbl_DisOT_TwoTime, lbl_DisOT_TwoRestoreValue, lbl_DisOT_ThreeValue, lbl_DisOT_ThreeTime, lbl_DisOT_ThreeRestoreValue;
        private Label lbl_ChgUT_OneValue, lbl_ChgUT_TwoValue, lbl_ChgUT_TwoTime, lbl_ChgUT_TwoRestoreValue, lbl_ChgUT_ThreeValue, lbl_ChgUT_ThreeTime, lbl_ChgUT_ThreeRestoreValue;
        private Label lbl_DisUT_OneValue, lbl_DisUT_TwoValue, lbl_DisUT_TwoTime, lbl_DisUT_TwoRestoreValue, lbl_DisUT_ThreeValue, lbl_DisUT_ThreeTime, lbl_DisUT_ThreeRestoreValue;
        private Label lbl_RTC;
        private Button btn_ReadCellOV, btn_ReadSumOV, btn_ReadCellUV, btn_ReadRTC, btn_SyncRTC, btn_Write;
        private TextBox txt_WriteReg, txt_WriteValue;

        private void InitializeComponent()
        {
            this.tlp_Param = new TableLayoutPanel();
            this.flp_Bottom = new FlowLayoutPanel();
            this.SuspendLayout();
            this.tlp_Param.ColumnCount = 9;
            // An empty last row takes the free height.
            this.tlp_Param.RowCount = 19;
            this.tlp_Param.Dock = DockStyle.Fill;
            this.tlp_Param.AutoScroll = true;
            this.tlp_Param.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            string[] heads = { "参数", "一级值", "二级值", "二级时间", "二级恢复", "三级值", "三级时间", "三级恢复" };
            for (int i = 0; i < heads.Length; i++)
            {
                this.tlp_Param.Controls.Add(new Label { Text = heads[i], AutoSize = true, Anchor = AnchorStyles.None }, i, 0);
            }
            this.lbls_CellOV = this.AddRow(1, "单体过压", true);
            this.lbls_SumOV = this.AddRow(2, "总压过压", true);
            this.lbls_CellUV = this.AddRow(3, "单体欠压", true);
            this.lbls_SumUV = this.AddRow(4, "总压欠压", true);
            this.lbls_ChgOC = this.AddRow(5, "充电过流", false);
            this.lbls_DisOC = this.AddRow(6, "放电过流", false);
            this.lbls_ChgOT = this.AddRow(7, "充电高温", true);
            this.lbls_DisOT = this.AddRow(8, "放电高温", true);
            this.lbls_ChgUT = this.AddRow(9, "充电低温", true);
            this.lbls_DisUT = this.AddRow(10, "放电低温", true);
            this.lbls_DiffV = this.AddRow(11, "压差过大", true);
            this.lbls_DiffT = this.AddRow(12, "温差过大", true);
            this.lbls_LowSoc = this.AddRow(13, "SOC过低", true);
            this.lbls_MosOT = this.AddRow(14, "MOS高温", true);
            this.lbls_BoardOT = this.AddRow(15, "板温高温", true);
            this.lbls_Bal = this.AddRow(16, "均衡开启电压 / 压差", false);
            this.lbls_Short = this.AddRow(17, "短路电流 / 时间", false);
            this.lbl_CellOV_OneValue = this.lbls_CellOV[0];
            this.lbl_CellOV_TwoValue = this.lbls_CellOV[1];
            this.lbl_CellOV_TwoTime = this.lbls_CellOV[2];
            this.lbl_CellOV_TwoRestoreValue = this.lbls_CellOV[3];
            this.lbl_CellOV_ThreeValue = this.lbls_CellOV[4];
            this.lbl_CellOV_ThreeTime = this.lbls_CellOV[5];
            this.lbl_CellOV_ThreeRestoreValue = this.lbls_CellOV[6];
            this.lbl_SumOV_OneValue = this.lbls_SumOV[0];
            this.lbl_SumOV_TwoValue = this.lbls_SumOV[1];
            this.lbl_SumOV_TwoTime = this.lbls_SumOV[2];
            this.lbl_SumOV_TwoRestoreValue = this.lbls_SumOV[3];
            this.lbl_SumOV_ThreeValue = this.lbls_SumOV[4];
            this.lbl_SumOV_ThreeTime = this.lbls_SumOV[5];
            this.lbl_SumOV_ThreeRestoreValue = this.lbls_SumOV[6];
            this.lbl_CellUV_OneValue = this.lbls_CellUV[0];
            this.lbl_CellUV_TwoValue = this.lbls_CellUV[1];
            this.lbl_CellUV_TwoTime = this.lbls_CellUV[2];
            this.lbl_CellUV_TwoRestoreValue = this.lbls_CellUV[3];
            this.lbl_CellUV_ThreeValue = this.lbls_CellUV[4];
            this.lbl_CellUV_ThreeTime = this.lbls_CellUV[5];
            this.lbl_CellUV_ThreeRestoreValue = this.lbls_CellUV[6];
            this.lbl_SumUV_OneValue = this.lbls_SumUV[0];
            this.lbl_SumUV_TwoValue = this.lbls_SumUV[1];
            this.lbl_SumUV_TwoTime = this.lbls_SumUV[2];
            this.lbl_SumUV_TwoRestoreValue = this.lbls_SumUV[3];
            this.lbl_SumUV_ThreeValue = this.lbls_SumUV[4];
            this.lbl_SumUV_ThreeTime = this.lbls_SumUV[5];
            this.lbl_SumUV_ThreeRestoreValue = this.lbls_SumUV[6];
            this.lbl_ChgOC_OneValue = this.lbls_ChgOC[0];
            this.lbl_ChgOC_TwoValue = this.lbls_ChgOC[1];
            this.lbl_ChgOC_TwoTime = this.lbls_ChgOC[2];
            this.lbl_ChgOC_ThreeValue = this.lbls_ChgOC[4];
            this.lbl_ChgOC_ThreeTime = this.lbls_ChgOC[5];
            this.lbl_DisOC_OneValue = this.lbls_DisOC[0];
            this.lbl_DisOC_TwoValue = this.lbls_DisOC[1];
            this.lbl_DisOC_TwoTime = this.lbls_DisOC[2];
            this.lbl_DisOC_ThreeValue = this.lbls_DisOC[4];
            this.lbl_DisOC_ThreeTime = this.lbls_DisOC[5];
            this.lbl_ChgOT_OneValue = this.lbls_ChgOT[0];
            this.lbl_ChgOT_TwoValue = this.lbls_ChgOT[1];
            this.lbl_ChgOT_TwoTime = this.lbls_ChgOT[2];
            this.lbl_ChgOT_TwoRestoreValue = this.lbls_ChgOT[3];
            this.lbl_ChgOT_ThreeValue = this.lbls_ChgOT[4];
            this.lbl_ChgOT_ThreeTime = this.lbls_ChgOT[5];
            this.lbl_ChgOT_ThreeRestoreValue = this.lbls_ChgOT[6];
            this.lbl_DisOT_OneValue = this.lbls_DisOT[0];
            this.lbl_DisOT_TwoValue = this.lbls_DisOT[1];
            this.lbl_DisOT_TwoTime = this.lbls_DisOT[2];
            this.lbl_DisOT_TwoRestoreValue = this.lbls_DisOT[3];
            this.lbl_DisOT_ThreeValue = this.lbls_DisOT[4];
            this.lbl_DisOT_ThreeTime = this.lbls_DisOT[5];
            this.lbl_DisOT_ThreeRestoreValue = this.lbls_DisOT[6];
            this.lbl_ChgUT_OneValue = this.lbls_ChgUT[0];
            this.lbl_ChgUT_TwoValue = this.lbls_ChgUT[1];
            this.lbl_ChgUT_TwoTime = this.lbls_ChgUT[2];
            this.lbl_ChgUT_TwoRestoreValue = this.lbls_ChgUT[3];
            this.lbl_ChgUT_ThreeValue = this.lbls_ChgUT[4];
            this.lbl_ChgUT_ThreeTime = this.lbls_ChgUT[5];
            this.lbl_ChgUT_ThreeRestoreValue = this.lbls_ChgUT[6];
            this.lbl_DisUT_OneValue = this.lbls_DisUT[0];
            this.lbl_DisUT_TwoValue = this.lbls_DisUT[1];
            this.lbl_DisUT_TwoTime = this.lbls_DisUT[2];
            this.lbl_DisUT_TwoRestoreValue = this.lbls_DisUT[3];
            this.lbl_DisUT_ThreeValue = this.lbls_DisUT[4];
            this.lbl_DisUT_ThreeTime = this.lbls_DisUT[5];
            this.lbl_DisUT_ThreeRestoreValue = this.lbls_DisUT[6];
            // 
            // the per-parameter CAN reads
            // 
            this.btn_ReadCellOV = new Button { Text = "读取", AutoSize = true };
            this.btn_ReadCellOV.Click += new System.EventHandler(this.btn_ReadCellOV_Click);
            this.tlp_Param.Controls.Add(this.btn_ReadCellOV, 8, 1);
            this.btn_ReadSumOV = new Button { Text = "读取", AutoSize = true };
            this.btn_ReadSumOV.Click += new System.EventHandler(this.btn_ReadSumOV_Click);
            this.tlp_Param.Controls.Add(this.btn_ReadSumOV, 8, 2);
            this.btn_ReadCellUV = new Button { Text = "读取", AutoSize = true };
            this.btn_ReadCellUV.Click += new System.EventHandler(this.btn_ReadCellUV_Click);
            this.tlp_Param.Controls.Add(this.btn_ReadCellUV, 8, 3);
            // 
            // RTC and the write box
            // 
            this.lbl_RTC = new Label { AutoSize = true, Margin = new Padding(3, 8, 3, 3) };
            this.btn_ReadRTC = new Button { Text = "读取RTC", AutoSize = true };
            this.btn_ReadRTC.Click += new System.EventHandler(this.btn_ReadRTC_Click);
            this.btn_SyncRTC = new Button { Text = "同步RTC", AutoSize = true };
            this.btn_SyncRTC.Click += new System.EventHandler(this.Btn_0x181AData_Click);
            this.txt_WriteReg = new TextBox { Width = 60 };
            this.txt_WriteValue = new TextBox { Width = 200 };
            this.btn_Write = new Button { Text = "写入", AutoSize = true };
            this.btn_Write.Click += new System.EventHandler(this.btn_Write_Click);
            this.flp_Bottom.Dock = DockStyle.Bottom;
            this.flp_Bottom.AutoSize = true;
            this.flp_Bottom.Controls.AddRange(new Control[] {
                new Label { Text = "RTC:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, this.lbl_RTC, this.btn_ReadRTC, this.btn_SyncRTC,
                new Label { Text = "寄存器(hex):", AutoSize = true, Margin = new Padding(20, 8, 3, 3) }, this.txt_WriteReg,
                new Label { Text = "值:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, this.txt_WriteValue, this.btn_Write });
            // 
            // FrmParameter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1179, 798);
            this.Controls.Add(this.tlp_Param);
            this.Controls.Add(this.flp_Bottom);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmParameter";
            this.Text = "FrmParameter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds a named row of value cells; without restore cells only columns 1-3, 5 and 6 get one.
        /// </summary>
        private Label[] AddRow(int row, string name, bool hasRestore)
        {
            Label[] cells = new Label[7];
            this.tlp_Param.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            for (int i = 0; i < cells.Length; i++)
            {
                if (hasRestore || (i != 3 && i != 6))
                {
                    cells[i] = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(1) };
                    this.tlp_Param.Controls.Add(cells[i], i + 1, row);
                }
            }
            return cells;
        }
    }
}
