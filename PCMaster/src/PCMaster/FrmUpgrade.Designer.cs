using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmUpgrade
    {
        private Button btn_File;
        private Label lbl_File;
        private Button btn_Target;
        private Label lbl_Target;
        private Label label_Board;
        private NumericUpDown nud_Board;
        private Button btn_Start;
        public ProgressBar progressBar;
        public Label lbl_Status;

        private void InitializeComponent()
        {
            this.btn_File = new Button();
            this.lbl_File = new Label();
            this.btn_Target = new Button();
            this.lbl_Target = new Label();
            this.label_Board = new Label();
            this.nud_Board = new NumericUpDown();
            this.btn_Start = new Button();
            this.progressBar = new ProgressBar();
            this.lbl_Status = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Board)).BeginInit();
            this.SuspendLayout();
            this.btn_File.Location = new Point(40, 40);
            this.btn_File.Size = new Size(140, 32);
            this.btn_File.Click += new System.EventHandler(this.btn_File_Click);
            this.lbl_File.Location = new Point(200, 46);
            this.lbl_File.Size = new Size(700, 24);
            this.btn_Target.Location = new Point(40, 90);
            this.btn_Target.Size = new Size(140, 32);
            this.btn_Target.Click += new System.EventHandler(this.btn_Target_Click);
            this.lbl_Target.Location = new Point(200, 96);
            this.lbl_Target.Size = new Size(300, 24);
            this.label_Board.Location = new Point(40, 146);
            this.label_Board.Size = new Size(140, 24);
            this.nud_Board.Location = new Point(200, 142);
            this.nud_Board.Size = new Size(80, 28);
            this.nud_Board.Minimum = 1;
            this.nud_Board.Maximum = UpgradeProtrol.BoardMaxNumber;
            this.btn_Start.Location = new Point(40, 190);
            this.btn_Start.Size = new Size(140, 32);
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            this.progressBar.Location = new Point(40, 250);
            this.progressBar.Size = new Size(860, 28);
            this.lbl_Status.Location = new Point(40, 296);
            this.lbl_Status.Size = new Size(860, 24);
            this.ClientSize = new Size(1179, 798);
            this.Controls.AddRange(new Control[] { this.btn_File, this.lbl_File, this.btn_Target, this.lbl_Target,
                this.label_Board, this.nud_Board, this.btn_Start, this.progressBar, this.lbl_Status });
            this.Font = new Font("微软雅黑", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmUpgrade";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Board)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
