/*
 * Windows Forms monitor screen that shows readings for one board, lets the user choose which board
 * number is addressed, and keeps its layout in proportion when the window is resized. On load it
 * selects the first address if none is chosen, records the form's starting size in x and y, and
 * has setTag stamp every nested control with its original width, height, left, top and font size.
 * Only after that does flag let the Resize handler call setControls, which rescales each control
 * from those stored values. Two helpers clip shapes to rounded rectangles, one for the whole form
 * and one for a table panel while it paints. RefreshLblValue blanks every value label and the
 * warning list, and zeroes the shared MultiLanguage.FaultIndex array.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace PCMaster
{
    /// <summary>
    /// 数据监控界面
    /// </summary>
    public partial class FrmDataMonitor : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmDataMonitor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// [界面加载]事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void FrmDataMonitor_Load(object sender, EventArgs e)
        {
            // An empty Text means no address has been chosen yet. Setting index 0 raises
            // SelectedIndexChanged, so FrmMain.Msg_BoardNum becomes 1. The combo box must hold at
            // least one item, or setting index 0 throws ArgumentOutOfRangeException.
            if(cb_AddressSelect.Text == "")
                cb_AddressSelect.SelectedIndex = 0;
            // Until this point flag is false, so a Resize raised before Load does not divide by x
            // and y while they are still 0. That division would give an infinite factor that
            // Convert.ToInt32 cannot convert.
            flag = true;
            // Baseline for every later scale factor. It is captured once, so all rescaling is
            // relative to the size the form had at load, not to the previous resize.
            x = this.Width;
            y = this.Height;                      
            // Must run after the baseline is captured and before any resize is handled, because
            // setControls parses the Tag strings written here.
            setTag(this);
        }
        /// <summary>
        /// 地址选择：选中的板号作为通信目标地址
        /// </summary>
        private void cb_AddressSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indexes start at 0 while board numbers start at 1, so index 0 gives board 1
            // and index 4 gives board 5. If the selection is cleared, the index is -1 and the
            // board number becomes 0.
            FrmMain.Msg_BoardNum = cb_AddressSelect.SelectedIndex + 1;
        }
        /// <summary>
        /// 窗体尺寸变化时按比例缩放控件
        /// </summary>
        private void FrmDataMonitor_Resize(object sender, EventArgs e)
        {
            // The Height check skips a zero height, which would give a vertical factor of 0 and a
            // font size of 0 that the Font constructor rejects. this.Width / x divides an int by a
            // float, so the fraction is kept: a form loaded 800 wide and stretched to 1200 gives
            // 1.5.
            if (flag && this.Height > 0)
                setControls(this.Width / x, this.Height / y, this);
        }
        /// <summary>
        /// 按setTag保存的原始尺寸缩放控件
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            // Only direct children are handled at this level, and containers recurse below. Each
            // control must already carry a Tag from setTag, because a control with a null Tag
            // fails at ToString.
            foreach (Control con in cons.Controls)
            {
                // Tag fields are width;height;left;top;fontSize, in the order setTag writes them.
                // Parsing uses the current culture, the same one ToString used when writing, so
                // fractional font sizes round-trip.
                string[] mytag = con.Tag.ToString().Split(';');
                // Example: a tag of 100;20;10;5;9 with factors 1.5 and 2 gives width 150, height
                // 40, left 15, top 10 and font size 18. Convert.ToInt32 rounds to the nearest
                // integer, with ties going to even.
                con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                // Left and Top are relative to the parent. Scaling them by the same factors as the
                // parent's size keeps each child at the same proportional spot.
                con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                // Font size follows only the vertical factor, so a form that is widened but not
                // heightened keeps its text size. The size comes from the stored original, so
                // repeated resizes do not compound rounding.
                con.Font = new Font(con.Font.Name, Convert.ToSingle(mytag[4]) * newy, con.Font.Style, con.Font.Unit);
                if (con.Controls.Count > 0)
                    setControls(newx, newy, con);
            }
        }
        /// <summary>
        /// 自适应大小设置
        /// </summary>
        /// <param name="cons"></param>
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Records the control's geometry at load time as one semicolon-separated string
                // and overwrites any earlier Tag. setControls reads it back by position, so the
                // field order here and there must match.
                con.Tag = con.Width.ToString() + ";" + con.Height.ToString() + ";" + con.Left.ToString() + ";" + con.Top.ToString() + ";" + con.Font.Size.ToString();
                if (con.Controls.Count > 0)
                {
                    // Nested containers are tagged too, mirroring the recursion in setControls, so
                    // labels inside panels and table panels also scale.
                    setTag(con);
                }
            }
        }
        /// <summary>
        /// 设置窗体圆角区域
        /// </summary>
        public void SetWindowRegion()
        {

            GraphicsPath FormPath;

            FormPath = new GraphicsPath();

            // The rectangle is taken from the window's size at call time. The rounded region does
            // not follow later size changes unless this method is called again.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            FormPath = GetRoundedRectPath(rect, 10);

            // Assigning Region clips the window to the path, so the area outside the rounded
            // corners is neither drawn nor hit-tested.
            this.Region = new Region(FormPath);

        }
        /// <summary>
        /// 获取圆角矩形路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The value passed as radius is used as the side of each corner's arc box, so the
            // curve drawn has half that radius. With 10, each corner is a quarter circle of radius
            // 5.
            int diameter = radius;
            // The arc box starts at the top-left corner and is then moved in place, first right,
            // then down, then back left.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // Arcs go clockwise on screen: top-left from 180 to 270 degrees, then top-right,
            // bottom-right and bottom-left. AddArc joins each arc to the previous one with a
            // straight line, and those lines form the top, right and bottom edges.
            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // Changing only Y moves the box from the top-right to the bottom-right corner, since X
            // still equals rect.Right - diameter.
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            // Resetting X to rect.Left finishes the move to the bottom-left corner.
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // CloseFigure adds the left edge, from the end of the last arc back to the start of
            // the first.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Stored as float so the division in the Resize handler keeps fractions. It stays 0 until
        /// Load runs.
        /// </summary>
        private float x;//定义当前窗体的宽度    
        private float y;//定义当前窗体的高度


        /// <summary>
        /// Controls of the monitor screen. The lbl_ labels are the ones RefreshLblValue blanks. The
        /// label_ labels, picture boxes and panels are not changed by the code here, apart from the
        /// scaling applied to every control.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Cell41;
        private System.Windows.Forms.Label lbl_Cell42;
        private System.Windows.Forms.Label lbl_Cell43;
        private System.Windows.Forms.Label lbl_Cell44;
        private System.Windows.Forms.Label lbl_Cell45;
        private System.Windows.Forms.Label lbl_Cell46;
        private System.Windows.Forms.Label lbl_Cell47;
        private System.Windows.Forms.Label lbl_Cell48;
        private System.Windows.Forms.Label lbl_Cell31;
        private System.Windows.Forms.Label lbl_Cell32;
        private System.Windows.Forms.Label lbl_Cell33;
        private System.Windows.Forms.Label lbl_Cell34;
        private System.Windows.Forms.Label lbl_Cell35;
        private System.Windows.Forms.Label lbl_Cell36;
        private System.Windows.Forms.Label lbl_Cell37;
        private System.Windows.Forms.Label lbl_Cell38;
        private System.Windows.Forms.Label lbl_Cell39;
        private System.Windows.Forms.Label lbl_Cell40;
        private System.Windows.Forms.Label lbl_Cell21;
        private System.Windows.Forms.Label lbl_Cell22;
        private System.Windows.Forms.Label lbl_Cell23;
        private System.Windows.Forms.Label lbl_Cell24;
        private System.Windows.Forms.Label lbl_Cell25;
        private System.Windows.Forms.Label lbl_Cell26;
        private System.Windows.Forms.Label lbl_Cell27;
        private System.Windows.Forms.Label lbl_Cell28;
        private System.Windows.Forms.Label lbl_Cell29;
        private System.Windows.Forms.Label lbl_Cell30;
        private System.Windows.Forms.Label lbl_Cell11;
        private System.Windows.Forms.Label lbl_Cell12;
        private System.Windows.Forms.Label lbl_Cell13;
        private System.Windows.Forms.Label lbl_Cell14;
        private System.Windows.Forms.Label lbl_Cell15;
        private System.Windows.Forms.Label lbl_Cell16;
        private System.Windows.Forms.Label lbl_Cell17;
        private System.Windows.Forms.Label lbl_Cell18;
        private System.Windows.Forms.Label lbl_Cell19;
        private System.Windows.Forms.Label lbl_Cell20;
        private System.Windows.Forms.Label label_CellVoltage1;
        private System.Windows.Forms.Label label_Cell02;
        private System.Windows.Forms.Label label_Cell03;
        private System.Windows.Forms.Label label_Cell04;
        private System.Windows.Forms.Label label_Cell05;
        private System.Windows.Forms.Label label_Cell06;
        private System.Windows.Forms.Label label_Cell07;
        private System.Windows.Forms.Label label_Cell08;
        private System.Windows.Forms.Label lbl_Cell01;
        private System.Windows.Forms.Label lbl_Cell02;
        private System.Windows.Forms.Label lbl_Cell03;
        private System.Windows.Forms.Label lbl_Cell04;
        private System.Windows.Forms.Label lbl_Cell05;
        private System.Windows.Forms.Label lbl_Cell06;
        private System.Windows.Forms.Label lbl_Cell07;
        private System.Windows.Forms.Label lbl_Cell08;
        private System.Windows.Forms.Label lbl_Cell09;
        private System.Windows.Forms.Label lbl_Cell10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private System.Windows.Forms.Label label_WarnningList;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label_Temp1;
        private System.Windows.Forms.Label label_Temp02;
        private System.Windows.Forms.Label label_Temp03;
        private System.Windows.Forms.Label label_Temp04;
        private System.Windows.Forms.Label label_Temp05;
        private System.Windows.Forms.Label lbl_Temp01;
        private System.Windows.Forms.Label lbl_Temp02;
        private System.Windows.Forms.Label lbl_Temp03;
        private System.Windows.Forms.Label lbl_Temp04;
        private System.Windows.Forms.Label lbl_Temp05;
        private System.Windows.Forms.Label lbl_Temp06;
        private System.Windows.Forms.Label lbl_Temp07;
        private System.Windows.Forms.Label lbl_Temp08;
        private System.Windows.Forms.Label lbl_Temp09;
        private System.Windows.Forms.Label lbl_Temp10;
        private System.Windows.Forms.Label lbl_Temp11;
        private System.Windows.Forms.Label lbl_Temp12;
        private System.Windows.Forms.Label lbl_Temp13;
        private System.Windows.Forms.Label lbl_Temp14;
        private System.Windows.Forms.Label lbl_Temp15;
        private System.Windows.Forms.Label lbl_Temp16;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.Label lbl_Voltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label_CMOSstatus;
        private System.Windows.Forms.Label lbl_CMOSstatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label lbl_Power;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label_Current;
        private System.Windows.Forms.Label lbl_Current;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label_SOH;
        private System.Windows.Forms.Label lbl_SOH;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label_DMOSstatus;
        private System.Windows.Forms.Label lbl_DMOSstatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label_Life;
        private System.Windows.Forms.Label lbl_Life;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label_SOC;
        private System.Windows.Forms.Label lbl_SOC;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox cb_AddressSelect;
        private System.Windows.Forms.Label label_AddressSelect;
        private System.Windows.Forms.Label label_HeatStatus;
        private System.Windows.Forms.Label label_OnlineNum;
        private System.Windows.Forms.Label label_LmtCurStatus;
        private System.Windows.Forms.Label label_LmtCur;
        private System.Windows.Forms.Label lbl_HeatStatus;
        private System.Windows.Forms.Label lbl_OnlineNum;
        private System.Windows.Forms.Label lbl_LmtCurStatus;
        private System.Windows.Forms.Label lbl_LmtCur;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel36;
        private System.Windows.Forms.ListBox lb_WarnningList;
        private System.Windows.Forms.Label label_Di1;
        private System.Windows.Forms.Label label_Di3;
        private System.Windows.Forms.Label label_Di4;
        private System.Windows.Forms.Label label_Di2;
        private System.Windows.Forms.Label label_Di5;
        private System.Windows.Forms.Label label_Di6;
        private System.Windows.Forms.Label label_Di7;
        private System.Windows.Forms.Label label_Do2;
        private System.Windows.Forms.Label label_Do3;
        private System.Windows.Forms.Label label_Do4;
        private System.Windows.Forms.Label label_Do5;
        private System.Windows.Forms.Label label_Do6;
        private System.Windows.Forms.Label label_Do7;
        private System.Windows.Forms.Label label_Do1;
        private System.Windows.Forms.Label lbl_Di1;
        private System.Windows.Forms.Label lbl_Di2;
        private System.Windows.Forms.Label lbl_Di3;
        private System.Windows.Forms.Label lbl_Di4;
        private System.Windows.Forms.Label lbl_Di5;
        private System.Windows.Forms.Label lbl_Di6;
        private System.Windows.Forms.Label lbl_Di7;
        private System.Windows.Forms.Label lbl_Do1;
        private System.Windows.Forms.Label lbl_Do2;
        private System.Windows.Forms.Label lbl_Do3;
        private System.Windows.Forms.Label lbl_Do4;
        private System.Windows.Forms.Label lbl_Do5;
        private System.Windows.Forms.Label lbl_Do6;
        private System.Windows.Forms.Label lbl_Do7;
        private System.Windows.Forms.Label label_ChgEck;
        private System.Windows.Forms.Label label_DsgEck;
        private System.Windows.Forms.Label label_Pch;
        private System.Windows.Forms.Label lbl_ChgEck;
        private System.Windows.Forms.Label lbl_DsgEck;
        private System.Windows.Forms.Label lbl_PchMos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.Label lbl_MinTmpNo;
        private System.Windows.Forms.Label label_DifTmp;
        private System.Windows.Forms.Label label_MinTmpNo;
        private System.Windows.Forms.Label lbl_DifTmp;
        private System.Windows.Forms.Label label_MaxTmp;
        private System.Windows.Forms.Label lbl_MaxTmp;
        private System.Windows.Forms.Label label_MaxTmpNo;
        private System.Windows.Forms.Label lbl_MaxTmpNo;
        private System.Windows.Forms.Label label_MinTmp;
        private System.Windows.Forms.Label lbl_MinTmp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.Label lbl_BackupCur;
        private System.Windows.Forms.Label label_else;
        private System.Windows.Forms.Label label_Loop;
        private System.Windows.Forms.Label lbl_Loop;
        private System.Windows.Forms.Label label_RSCap;
        private System.Windows.Forms.Label lbl_RSCap;
        private System.Windows.Forms.Label label_MaxCellVlg;
        private System.Windows.Forms.Label lbl_MaxCellVlg;
        private System.Windows.Forms.Label lbl_DifVlg;
        private System.Windows.Forms.Label label_DifVlg;
        private System.Windows.Forms.Label label_MaxCellNo;
        private System.Windows.Forms.Label lbl_MaxCellNo;
        private System.Windows.Forms.Label lbl_MinCellNo;
        private System.Windows.Forms.Label label_MinCellVlg;
        private System.Windows.Forms.Label lbl_MinCellVlg;
        private System.Windows.Forms.Label label_MinCellNo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.PictureBox pB_Trig;
        private System.Windows.Forms.PictureBox pB_Key;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_KeySource;
        private System.Windows.Forms.PictureBox pB_Comm;
        private System.Windows.Forms.PictureBox pB_Curr;
        private System.Windows.Forms.Label label_PowerKeySource;
        private System.Windows.Forms.Label label_Rs485Source;
        private System.Windows.Forms.Label label_CurrentSource;
        private System.Windows.Forms.Label lbl_FanStatus;
        private System.Windows.Forms.Label label_FanStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Label label_BTSource;
        private System.Windows.Forms.PictureBox pB_BT;
        private System.Windows.Forms.Label label_SignalLevel;
        private System.Windows.Forms.Label label_NetConnStatus;
        private System.Windows.Forms.Label label_LocationStatus;
        private System.Windows.Forms.Label label_ServerConnStatus;
        private System.Windows.Forms.Label lbl_SignalLevel;
        private System.Windows.Forms.Label lbl_label_NetConnStatus;
        private System.Windows.Forms.Label lbl_LocationStatus;
        private System.Windows.Forms.Label lbl_ServerConnStatus;


        #region 变量声明

        /// <summary>
        /// Gate for the Resize handler. It stays false until Load has recorded the baseline size
        /// and tagged the controls.
        /// </summary>
        bool flag = false;// 是否允许尺寸变化
        private string Placeholder = "#";

        #endregion 变量声明

        private System.ComponentModel.IContainer components = null;

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            // The handler must be attached only to TableLayoutPanel instances. For any other
            // sender the cast gives null and reading Width below throws.
            TableLayoutPanel panel = sender as TableLayoutPanel;
            GraphicsPath PanelPath = new GraphicsPath();
            // Path coordinates are relative to the panel itself, so the origin is 0,0 rather than
            // the panel's Location.
            int x = 0;
            int y = 0;
            int width = panel.Width;
            int height = panel.Height;
            // Each corner arc sits in a 14 by 14 box, which gives corners of radius 7.
            int radius = 14;//设置为圆
            Graphics g = CreateGraphics();
            PanelPath.AddArc(x, y, radius, radius, 180, 90); //圆弧是基于椭圆周长的

            // The remaining arcs go clockwise around the panel: top-right, bottom-right, then
            // bottom-left. Each one is joined to the previous arc by a straight edge.
            PanelPath.AddArc(width - radius, y, radius, radius, 270, 90);
            PanelPath.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            PanelPath.AddArc(x, height - radius, radius, radius, 90, 90);
            PanelPath.CloseAllFigures();
            // The region is rebuilt on every Paint from the current Width and Height, so the
            // rounded outline follows any size change, including those made by setControls.
            panel.Region = new Region(PanelPath);
        }
        /// <summary>
        /// 显示数据刷新
        /// </summary>
        public void RefreshLblValue()
        {

            // Every value label is set to empty text, group by group, while the label_ labels
            // beside them keep their text.
            lbl_Voltage.Text = string.Empty;
            lbl_SOC.Text = string.Empty;
            lbl_CMOSstatus.Text = string.Empty;
            lbl_BackupCur.Text = string.Empty;
            lbl_Power.Text = string.Empty;
            lbl_Current.Text = string.Empty;
            lbl_SOH.Text = string.Empty;
            lbl_DMOSstatus.Text = string.Empty;
            lbl_Life.Text = string.Empty;
            lbl_RSCap.Text = string.Empty;
            lbl_Loop.Text = string.Empty;

            lbl_HeatStatus.Text = string.Empty;
            lbl_OnlineNum.Text = string.Empty;
            lbl_FanStatus.Text = string.Empty;
            lbl_LmtCurStatus.Text = string.Empty;
            lbl_LmtCur.Text = string.Empty;

            lbl_MaxCellVlg.Text = string.Empty;
            lbl_MaxCellNo.Text = string.Empty;
            lbl_MinCellVlg.Text = string.Empty;
            lbl_MinCellNo.Text = string.Empty;
            lbl_DifVlg.Text = string.Empty;

            lbl_DifTmp.Text = string.Empty;
            lbl_MaxTmp.Text = string.Empty;
            lbl_MinTmp.Text = string.Empty;
            lbl_MaxTmpNo.Text = string.Empty;
            lbl_MinTmpNo.Text = string.Empty;

            //Warnning
            lbl_ChgEck.Text = string.Empty;
            lbl_DsgEck.Text = string.Empty;
            lbl_PchMos.Text = string.Empty;

            // Seven Di and seven Do value labels are blanked one by one, because each is a
            // separate field.
            lbl_Di1.Text = string.Empty;
            lbl_Di2.Text = string.Empty;
            lbl_Di3.Text = string.Empty;
            lbl_Di4.Text = string.Empty;
            lbl_Di5.Text = string.Empty;
            lbl_Di6.Text = string.Empty;
            lbl_Di7.Text = string.Empty;

            lbl_Do1.Text = string.Empty;
            lbl_Do2.Text = string.Empty;
            lbl_Do3.Text = string.Empty;
            lbl_Do4.Text = string.Empty;
            lbl_Do5.Text = string.Empty;
            lbl_Do6.Text = string.Empty;
            lbl_Do7.Text = string.Empty;

            // Items.Clear removes every entry, leaving the warning list empty rather than showing
            // blank rows.
            lb_WarnningList.Items.Clear(); //报警信息
            //StatusMonitor
            lbl_SignalLevel.Text = string.Empty;
            lbl_label_NetConnStatus.Text = string.Empty;
            lbl_LocationStatus.Text = string.Empty;
            lbl_ServerConnStatus.Text = string.Empty;

            // Cell labels run from 01 to 48 and temperature labels from 01 to 16. Each is a
            // separate field, so each is cleared on its own line.
            lbl_Cell01.Text = string.Empty;
            lbl_Cell02.Text = string.Empty;
            lbl_Cell03.Text = string.Empty;
            lbl_Cell04.Text = string.Empty;
            lbl_Cell05.Text = string.Empty;
            lbl_Cell06.Text = string.Empty;
            lbl_Cell07.Text = string.Empty;
            lbl_Cell08.Text = string.Empty;
            lbl_Cell09.Text = string.Empty;
            lbl_Cell10.Text = string.Empty;

            lbl_Cell11.Text = string.Empty;
            lbl_Cell12.Text = string.Empty;
            lbl_Cell13.Text = string.Empty;
            lbl_Cell14.Text = string.Empty;
            lbl_Cell15.Text = string.Empty;
            lbl_Cell16.Text = string.Empty;
            lbl_Cell17.Text = string.Empty;
            lbl_Cell18.Text = string.Empty;
            lbl_Cell19.Text = string.Empty;
            lbl_Cell20.Text = string.Empty;

            lbl_Cell21.Text = string.Empty;
            lbl_Cell22.Text = string.Empty;
            lbl_Cell23.Text = string.Empty;
            lbl_Cell24.Text = string.Empty;
            lbl_Cell25.Text = string.Empty;
            lbl_Cell26.Text = string.Empty;
            lbl_Cell27.Text = string.Empty;
            lbl_Cell28.Text = string.Empty;
            lbl_Cell29.Text = string.Empty;
            lbl_Cell30.Text = string.Empty;

            lbl_Cell31.Text = string.Empty;
            lbl_Cell32.Text = string.Empty;
            lbl_Cell33.Text = string.Empty;
            lbl_Cell34.Text = string.Empty;
            lbl_Cell35.Text = string.Empty;
            lbl_Cell36.Text = string.Empty;
            lbl_Cell37.Text = string.Empty;
            lbl_Cell38.Text = string.Empty;
            lbl_Cell39.Text = string.Empty;
            lbl_Cell40.Text = string.Empty;

            lbl_Cell41.Text = string.Empty;
            lbl_Cell42.Text = string.Empty;
            lbl_Cell43.Text = string.Empty;
            lbl_Cell44.Text = string.Empty;
            lbl_Cell45.Text = string.Empty;
            lbl_Cell46.Text = string.Empty;
            lbl_Cell47.Text = string.Empty;
            lbl_Cell48.Text = string.Empty;

            lbl_Temp01.Text = string.Empty;
            lbl_Temp02.Text = string.Empty;
            lbl_Temp03.Text = string.Empty;
            lbl_Temp04.Text = string.Empty;
            lbl_Temp05.Text = string.Empty;
            lbl_Temp06.Text = string.Empty;
            lbl_Temp07.Text = string.Empty;
            lbl_Temp08.Text = string.Empty;
            lbl_Temp09.Text = string.Empty;
            lbl_Temp10.Text = string.Empty;
            lbl_Temp11.Text = string.Empty;
            lbl_Temp12.Text = string.Empty;
            lbl_Temp13.Text = string.Empty;
            lbl_Temp14.Text = string.Empty;
            lbl_Temp15.Text = string.Empty;
            lbl_Temp16.Text = string.Empty;

            // The length is read once into count, and every entry of the shared
            // MultiLanguage.FaultIndex array is reset to 0. Any other code reading that array sees
            // the reset as soon as this refresh runs.
            for (int j = 0, count = MultiLanguage.FaultIndex.Length; j < count; j++)
            {
                MultiLanguage.FaultIndex[j] = 0;
            }
        }
    }
}
