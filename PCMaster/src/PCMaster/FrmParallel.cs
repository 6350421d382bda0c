/*
 * Shows per-board status for up to sixteen parallel boards and decides, on a 30 ms timer, whether
 * each board is online. In serial mode a status reply in SerialUpgrade.ParallelBuffer sets that
 * board's flag in parallelOnlineState. Each time ParalleSendSearchCount reaches 5, the flags are
 * pushed to SetParallelState and cleared. In CAN mode a matching SerialUpgrade.CanParallelBoardID
 * sets the flag and resets a tick counter, and the board is reported offline after 1500 ticks
 * without a match. SetParallelState writes on or off text into the board's pState label, but only
 * while that label is not blank, and GetBoardNoState reads the same text back, so the label text
 * is the stored online state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PCMaster;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        /// <summary>
        /// Layout containers hold the header row and one row of sixteen value labels per quantity;
        /// the value labels below are addressed by their numeric suffix, which is the board number
        /// 1 to 16.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label_PackAddress;
        private Label label_pState;
        private Label label_Life2;
        private Label label_Voltage2;
        private Label label_Current2;
        private Label label_SOC2;
        private Label label_CMosState2;
        private Label label_DMosState2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label_ErrorCode;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label10;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Sixteen column-header labels, one per board. RefreshLblValue does not blank these,
        /// unlike the value rows.
        /// </summary>
        private Label label_Bms01;
        private Label label_Bms02;
        private Label label_Bms03;
        private Label label_Bms04;
        private Label label_Bms05;
        private Label label_Bms06;
        private Label label_Bms07;
        private Label label_Bms08;
        private Label label_Bms09;
        private Label label_Bms10;
        private Label label_Bms11;
        private Label label_Bms12;
        private Label label_Bms13;
        private Label label_Bms14;
        private Label label_Bms15;
        private Label label_Bms16;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Online/offline text for boards 1 to 16. This text is the online state: SetParallelState
        /// writes it and GetBoardNoState compares it with MultiLanguage.label_pStateOn. A blank
        /// label is never updated and reads as offline.
        /// </summary>
        private Label lbl_pState1;
        private Label lbl_pState2;
        private Label lbl_pState3;
        private Label lbl_pState4;
        private Label lbl_pState5;
        private Label lbl_pState6;
        private Label lbl_pState7;
        private Label lbl_pState8;
        private Label lbl_pState9;
        private Label lbl_pState10;
        private Label lbl_pState11;
        private Label lbl_pState12;
        private Label lbl_pState13;
        private Label lbl_pState14;
        private Label lbl_pState15;
        private Label lbl_pState16;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lbl_Life1;
        private Label lbl_Life2;
        private Label lbl_Life3;
        private Label lbl_Life4;
        private Label lbl_Life5;
        private Label lbl_Life6;
        private Label lbl_Life7;
        private Label lbl_Life8;
        private Label lbl_Life9;
        private Label lbl_Life10;
        private Label lbl_Life11;
        private Label lbl_Life12;
        private Label lbl_Life13;
        private Label lbl_Life14;
        private Label lbl_Life15;
        private Label lbl_Life16;
        private TableLayoutPanel tableLayoutPanel9;
        private Label lbl_Voltage1;
        private Label lbl_Voltage2;
        private Label lbl_Voltage3;
        private Label lbl_Voltage4;
        private Label lbl_Voltage5;
        private Label lbl_Voltage6;
        private Label lbl_Voltage7;
        private Label lbl_Voltage8;
        private Label lbl_Voltage9;
        private Label lbl_Voltage10;
        private Label lbl_Voltage11;
        private Label lbl_Voltage12;
        private Label lbl_Voltage13;
        private Label lbl_Voltage14;
        private Label lbl_Voltage15;
        private Label lbl_Voltage16;
        private TableLayoutPanel tableLayoutPanel10;
        private Label lbl_Current1;
        private Label lbl_Current2;
        private Label lbl_Current3;
        private Label lbl_Current4;
        private Label lbl_Current5;
        private Label lbl_Current6;
        private Label lbl_Current7;
        private Label lbl_Current8;
        private Label lbl_Current9;
        private Label lbl_Current10;
        private Label lbl_Current11;
        private Label lbl_Current12;
        private Label lbl_Current13;
        private Label lbl_Current14;
        private Label lbl_Current15;
        private Label lbl_Current16;
        private TableLayoutPanel tableLayoutPanel11;
        private Label lbl_SOC1;
        private Label lbl_SOC2;
        private Label lbl_SOC3;
        private Label lbl_SOC4;
        private Label lbl_SOC5;
        private Label lbl_SOC6;
        private Label lbl_SOC7;
        private Label lbl_SOC8;
        private Label lbl_SOC9;
        private Label lbl_SOC10;
        private Label lbl_SOC11;
        private Label lbl_SOC12;
        private Label lbl_SOC13;
        private Label lbl_SOC14;
        private Label lbl_SOC15;
        private Label lbl_SOC16;
        private TableLayoutPanel tableLayoutPanel12;
        private Label lbl_CMOSstatus1;
        private Label lbl_CMOSstatus2;
        private Label lbl_CMOSstatus3;
        private Label lbl_CMOSstatus4;
        private Label lbl_CMOSstatus5;
        private Label lbl_CMOSstatus6;
        private Label lbl_CMOSstatus7;
        private Label lbl_CMOSstatus8;
        private Label lbl_CMOSstatus9;
        private Label lbl_CMOSstatus10;
        private Label lbl_CMOSstatus11;
        private Label lbl_CMOSstatus12;
        private Label lbl_CMOSstatus13;
        private Label lbl_CMOSstatus14;
        private Label lbl_CMOSstatus15;
        private Label lbl_CMOSstatus16;
        private TableLayoutPanel tableLayoutPanel13;
        private Label lbl_DMOSstatus1;
        private Label lbl_DMOSstatus2;
        private Label lbl_DMOSstatus3;
        private Label lbl_DMOSstatus4;
        private Label lbl_DMOSstatus5;
        private Label lbl_DMOSstatus6;
        private Label lbl_DMOSstatus7;
        private Label lbl_DMOSstatus8;
        private Label lbl_DMOSstatus9;
        private Label lbl_DMOSstatus10;
        private Label lbl_DMOSstatus11;
        private Label lbl_DMOSstatus12;
        private Label lbl_DMOSstatus13;
        private Label lbl_DMOSstatus14;
        private Label lbl_DMOSstatus15;
        private Label lbl_DMOSstatus16;
        private TableLayoutPanel tableLayoutPanel14;
        /// <summary>
        /// Error-code rows for boards 1 to 16. Among the methods here, only RefreshLblValue touches
        /// them, by blanking them with every other value row.
        /// </summary>
        private Label lbl_ErrorCodeByte1;
        private Label lbl_ErrorCodeByte2;
        private Label lbl_ErrorCodeByte3;
        private Label lbl_ErrorCodeByte4;
        private Label lbl_ErrorCodeByte5;
        private Label lbl_ErrorCodeByte6;
        private Label lbl_ErrorCodeByte7;
        private Label lbl_ErrorCodeByte8;
        private Label lbl_ErrorCodeByte9;
        private Label lbl_ErrorCodeByte10;
        private Label lbl_ErrorCodeByte11;
        private Label lbl_ErrorCodeByte12;
        private Label lbl_ErrorCodeByte13;
        private Label lbl_ErrorCodeByte14;
        private Label lbl_ErrorCodeByte15;
        private Label lbl_ErrorCodeByte16;
        private TableLayoutPanel tableLayoutPanel15;
        private Label lbl_ErrorCodeBit1;
        private Label lbl_ErrorCodeBit2;
        private Label lbl_ErrorCodeBit3;
        private Label lbl_ErrorCodeBit4;
        private Label lbl_ErrorCodeBit5;
        private Label lbl_ErrorCodeBit6;
        private Label lbl_ErrorCodeBit7;
        private Label lbl_ErrorCodeBit8;
        private Label lbl_ErrorCodeBit9;
        private Label lbl_ErrorCodeBit10;
        private Label lbl_ErrorCodeBit11;
        private Label lbl_ErrorCodeBit12;
        private Label lbl_ErrorCodeBit13;
        private Label lbl_ErrorCodeBit14;
        private Label lbl_ErrorCodeBit15;
        private Label lbl_ErrorCodeBit16;
        /// <summary>
        /// Per-board online flag, 1 when a reply was seen. It is sized for twice BoardMaxNumber,
        /// but every loop here uses only the first BoardMaxNumber entries, with index n for board
        /// n+1. It is static, so all instances of the form share it.
        /// </summary>
        public static int[] parallelOnlineState = new int[(UpgradeProtrol.BoardMaxNumber*2)];
        /// <summary>
        /// Always LastIndex minus one after SetParallelState lowers LastIndex. For example,
        /// LastIndex 3 gives a count of 2.
        /// </summary>
        public static int ParalleConnectedCount = 0;
        /// <summary>
        /// Starts at 16 and holds the lowest board number passed to SetParallelState so far. The
        /// update there can only lower it.
        /// </summary>
        public static int LastIndex = 16;
        /// <summary>
        /// Serial-mode sweep counter. When it reaches 5, ParallelProcessData resets it to 0 and
        /// publishes the flags. That method never advances it.
        /// </summary>
        public static int ParalleSendSearchCount = 0;
        /// <summary>
        /// CAN-mode per-board count of timer ticks since that board's ID was last seen. It uses the
        /// same indexing as parallelOnlineState, and 1500 ticks mark the board offline.
        /// </summary>
        public static int[] parallelCanConnTimeOut = new int[UpgradeProtrol.BoardMaxNumber*2];
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before the timer starts, because every tick may write the
        /// pState labels. The Timer here resolves to the Windows Forms timer, so
        /// ParallelProcessData runs on the UI thread and can set label text directly. It keeps
        /// firing for the life of the form.
        /// </summary>
        public FrmParallel()
        {
            InitializeComponent();
            Timer t = new Timer();
            // A 30 ms interval sets the scale of the CAN timeout: 1500 ticks is nominally 45
            // seconds, and longer if ticks arrive late.
            t.Interval = 30;
            t.Tick += new EventHandler(ParallelProcessData);
            t.Start();
        }

        /// <summary>
        /// Runs on every timer tick and takes one of two paths chosen by FrmMain.CommStus: 1 for
        /// the serial path and 2 for the CAN path. Any other value makes the tick do nothing, so no
        /// flags or counters change.
        /// </summary>
        void ParallelProcessData(object sender, EventArgs e)
        {
            #region 串口模式下 ?
            if (FrmMain.CommStus == 1)
            {
                // The serial path works only while parallel mode is on and CurrentPage is 1.
                // Outside that, neither reply parsing nor the sweep runs, and the labels keep
                // whatever state they last had.
                if ((FrmMain.parallel_mode==true)&&(FrmMain.CurrentPage==1))
                {
                    #region 状态回复命令
                    // A status reply is recognised by its first three bytes. Byte 0 carries the
                    // board number offset by 0x50, so the lower bound 0x51 admits board 1 and up.
                    // This method does not clear the buffer, so a reply left in it marks the same
                    // board again on each tick.
                    if (SerialUpgrade.ParallelBuffer[0] >= 0x51 && SerialUpgrade.ParallelBuffer[1]== 0x03 && SerialUpgrade.ParallelBuffer[2] == 0xFE)
                    {
                        #region 解析工作状态
                        // Maps the reply to one flag. For example, byte 0 of 0x53 gives 0x53 -
                        // 0x50 = 3, which matches i = 2 and sets parallelOnlineState[2]. A value
                        // above BoardMaxNumber matches no i and is ignored.
                        for (int i = 0; i < UpgradeProtrol.BoardMaxNumber; ++i)
                        {
                            if(i+1== (SerialUpgrade.ParallelBuffer[0]-0x50))
                            {
                                FrmParallel.parallelOnlineState[i] = 1;
                            }
                        }
                        
                        #endregion
                    }                 
                    #endregion

                    // This is the end of a search window. Each board is reported online if at
                    // least one reply marked it since the last sweep, and offline otherwise.
                    if (FrmParallel.ParalleSendSearchCount >= 5)
                    {
                        FrmParallel.ParalleSendSearchCount = 0;
                        #region 解析大循环的工作状态
                        for (int n = 0; n < UpgradeProtrol.BoardMaxNumber; ++n)
                        {
                            bool bl = false;
                            // A flag of 0, meaning no reply in this window, gives false, so
                            // SetParallelState shows the board as off.
                            if (FrmParallel.parallelOnlineState[n] == 1) bl = true;
                            // 设置并联板工作状态
                            SetParallelState(n + 1, bl);
                            // The flag is cleared only after it is reported, so each window starts
                            // empty, and a board has to answer again within the next window to
                            // stay on.
                            FrmParallel.parallelOnlineState[n] = 0;
                        }
                        #endregion
                    }
                }
            }
            #endregion

            #region CAN通信部分 ?
            else if (FrmMain.CommStus == 2)
            {
                #region 状态回复命令
                // The CAN path is not limited by parallel_mode or CurrentPage. The current frame's
                // board ID is one-based: ID 4 matches n = 3, sets its flag and restarts its
                // timeout count. An ID of 0 or above BoardMaxNumber matches nothing. While the
                // same ID stays in CanParallelBoardID, that board's count is reset on every tick.
                for (int n = 0; n < UpgradeProtrol.BoardMaxNumber; n++)
                {
                    if ((n+1) == SerialUpgrade.CanParallelBoardID)
                    {
                        FrmParallel.parallelOnlineState[n] = 1;
                        FrmParallel.parallelCanConnTimeOut[n] = 0;
                    }
                }
                #endregion

                #region 超时检测
                // Only boards flagged online are timed. A board never seen keeps a count of 0 and
                // is never reported offline by this loop.
                for (int m = 0; m < UpgradeProtrol.BoardMaxNumber; m++)
                {
                    if (1 == FrmParallel.parallelOnlineState[m])
                    {
                        //在线状态
                        FrmParallel.parallelCanConnTimeOut[m] ++;
                        // With a 30 ms tick, 1500 ticks without a matching ID is about 45 seconds.
                        // When that happens, the board is reported offline and its count restarts
                        // at 0.
                        if (FrmParallel.parallelCanConnTimeOut[m] >= 1500)
                        {
                            SetParallelState(m + 1, false);
                            // The online flag is not cleared here, so the count starts over.
                            // Unless a new matching ID resets it first, the board is reported
                            // offline again after another 1500 ticks.
                            FrmParallel.parallelCanConnTimeOut[m] = 0;
                        }
                    }
                }
                #endregion
            }
            #endregion
        }


        /// <summary>
        /// Clips the window to a rounded rectangle covering its current Width and Height. Anything
        /// outside the region is neither drawn nor hit-tested, so this must be recomputed whenever
        /// the size changes.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormFramePath = new System.Drawing.Drawing2D.GraphicsPath();
            //获取实际区域
            Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);

            // The value 10 is passed as the radius, but GetRoundedRectPath uses it as the size of
            // each corner's arc box, so the visible corners have a radius of 5 pixels.
            FormFramePath = GetRoundedRectPath(rect, 10); //绘制外围圆角边框
            // Replaces any earlier region, so the last call sets the outline for the current size.
            this.Region = new Region(FormFramePath);
        }

        /// <summary>
        /// Builds a closed outline from four quarter-circle arcs placed in the corners of rect.
        /// GraphicsPath joins each arc to the previous one with a straight line, and those joins
        /// form the top, right and bottom edges. The arc box is radius by radius, so for radius 10
        /// each corner is a 5-pixel-radius quarter circle.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            // The arc box starts at the top-left corner of rect. Moving its X and Y below places
            // it in each of the other corners in clockwise order.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //   左上角   
            path.AddArc(arcRect, 180, 90);

            //   右上角   
            arcRect.X = rect.Right - diameter;
            // For a 200-wide rect at X 0, the box moves to X 190, so the top-right arc ends flush
            // with the right edge. Its sweep from 270 to 360 degrees continues clockwise from the
            // top-left arc.
            path.AddArc(arcRect, 270, 90);

            //   右下角   
            arcRect.Y = rect.Bottom - diameter;
            // Only Y changes here, so the box sits in the bottom-right corner. Its sweep from 0 to
            // 90 degrees runs down the right side and onto the bottom edge.
            path.AddArc(arcRect, 0, 90);

            //   左下角   
            arcRect.X = rect.Left;
            // Moving X back to the left edge while keeping the bottom Y places the last arc. The
            // arcs must be added in this clockwise order, or the connecting lines would cross the
            // shape.
            path.AddArc(arcRect, 90, 90);

            // Closing the figure adds the final straight segment from the bottom-left arc back up
            // to the start of the top-left arc, which forms the left edge.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Rebuilds the rounded region from the new Width and Height. Without this, a resized
        /// window would keep the old clip and be cut off or show square corners.
        /// </summary>
        private void FrmParallel_Resize(object sender, EventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// Blanks every per-board value label, for all sixteen boards. The header and column-title
        /// labels are left alone.
        /// </summary>
        public void RefreshLblValue()
        {
            // A blank pState label is skipped by SetParallelState, so after this call none of the
            // timeout or sweep code can show a board as on or off. GetBoardNoState also returns
            // false for every board until these labels are given text again.
            lbl_pState1.Text=string.Empty;
            lbl_pState2.Text=string.Empty;
            lbl_pState3.Text=string.Empty;
            lbl_pState4.Text=string.Empty;
            lbl_pState5.Text=string.Empty;
            lbl_pState6.Text=string.Empty;
            lbl_pState7.Text=string.Empty;
            lbl_pState8.Text=string.Empty;
            lbl_pState9.Text=string.Empty;
            lbl_pState10.Text=string.Empty;
            lbl_pState11.Text=string.Empty;
            lbl_pState12.Text=string.Empty;
            lbl_pState13.Text=string.Empty;
            lbl_pState14.Text=string.Empty;
            lbl_pState15.Text=string.Empty;
            lbl_pState16.Text=string.Empty;

            // Voltage, current, SOC, life and the two MOS status rows are cleared the same way.
            // The order of the groups has no effect.
            lbl_Voltage1.Text=string.Empty;
            lbl_Voltage2.Text=string.Empty;
            lbl_Voltage3.Text=string.Empty;
            lbl_Voltage4.Text=string.Empty;
            lbl_Voltage5.Text=string.Empty;
            lbl_Voltage6.Text=string.Empty;
            lbl_Voltage7.Text=string.Empty;
            lbl_Voltage8.Text=string.Empty;
            lbl_Voltage9.Text=string.Empty;
            lbl_Voltage10.Text=string.Empty;
            lbl_Voltage11.Text=string.Empty;
            lbl_Voltage12.Text=string.Empty;
            lbl_Voltage13.Text=string.Empty;
            lbl_Voltage14.Text=string.Empty;
            lbl_Voltage15.Text=string.Empty;
            lbl_Voltage16.Text=string.Empty;

            lbl_Current1.Text=string.Empty;
            lbl_Current2.Text=string.Empty;
            lbl_Current3.Text=string.Empty;
            lbl_Current4.Text=string.Empty;
            lbl_Current5.Text=string.Empty;
            lbl_Current6.Text=string.Empty;
            lbl_Current7.Text=string.Empty;
            lbl_Current8.Text=string.Empty;
            lbl_Current9.Text=string.Empty;
            lbl_Current10.Text=string.Empty;
            lbl_Current11.Text=string.Empty;
            lbl_Current12.Text=string.Empty;
            lbl_Current13.Text=string.Empty;
            lbl_Current14.Text=string.Empty;
            lbl_Current15.Text=string.Empty;
            lbl_Current16.Text=string.Empty;

            lbl_SOC1.Text=string.Empty;
            lbl_SOC2.Text=string.Empty;
            lbl_SOC3.Text=string.Empty;
            lbl_SOC4.Text=string.Empty;
            lbl_SOC5.Text=string.Empty;
            lbl_SOC6.Text=string.Empty;
            lbl_SOC7.Text=string.Empty;
            lbl_SOC8.Text=string.Empty;
            lbl_SOC9.Text=string.Empty;
            lbl_SOC10.Text=string.Empty;
            lbl_SOC11.Text=string.Empty;
            lbl_SOC12.Text=string.Empty;
            lbl_SOC13.Text=string.Empty;
            lbl_SOC14.Text=string.Empty;
            lbl_SOC15.Text=string.Empty;
            lbl_SOC16.Text=string.Empty;

            lbl_Life1.Text=string.Empty;
            lbl_Life2.Text=string.Empty;
            lbl_Life3.Text=string.Empty;
            lbl_Life4.Text=string.Empty;
            lbl_Life5.Text=string.Empty;
            lbl_Life6.Text=string.Empty;
            lbl_Life7.Text=string.Empty;
            lbl_Life8.Text=string.Empty;
            lbl_Life9.Text=string.Empty;
            lbl_Life10.Text=string.Empty;
            lbl_Life11.Text=string.Empty;
            lbl_Life12.Text=string.Empty;
            lbl_Life13.Text=string.Empty;
            lbl_Life14.Text=string.Empty;
            lbl_Life15.Text=string.Empty;
            lbl_Life16.Text=string.Empty;

            lbl_CMOSstatus1.Text=string.Empty;
            lbl_CMOSstatus2.Text=string.Empty;
            lbl_CMOSstatus3.Text=string.Empty;
            lbl_CMOSstatus4.Text=string.Empty;
            lbl_CMOSstatus5.Text=string.Empty;
            lbl_CMOSstatus6.Text=string.Empty;
            lbl_CMOSstatus7.Text=string.Empty;
            lbl_CMOSstatus8.Text=string.Empty;
            lbl_CMOSstatus9.Text=string.Empty;
            lbl_CMOSstatus10.Text=string.Empty;
            lbl_CMOSstatus11.Text=string.Empty;
            lbl_CMOSstatus12.Text=string.Empty;
            lbl_CMOSstatus13.Text=string.Empty;
            lbl_CMOSstatus14.Text=string.Empty;
            lbl_CMOSstatus15.Text=string.Empty;
            lbl_CMOSstatus16.Text=string.Empty;

            lbl_DMOSstatus1.Text=string.Empty;
            lbl_DMOSstatus2.Text=string.Empty;
            lbl_DMOSstatus3.Text=string.Empty;
            lbl_DMOSstatus4.Text=string.Empty;
            lbl_DMOSstatus5.Text=string.Empty;
            lbl_DMOSstatus6.Text=string.Empty;
            lbl_DMOSstatus7.Text=string.Empty;
            lbl_DMOSstatus8.Text=string.Empty;
            lbl_DMOSstatus9.Text=string.Empty;
            lbl_DMOSstatus10.Text=string.Empty;
            lbl_DMOSstatus11.Text=string.Empty;
            lbl_DMOSstatus12.Text=string.Empty;
            lbl_DMOSstatus13.Text=string.Empty;
            lbl_DMOSstatus14.Text=string.Empty;
            lbl_DMOSstatus15.Text=string.Empty;
            lbl_DMOSstatus16.Text=string.Empty;

            // Both error-code rows are blanked too. No other method here writes them.
            lbl_ErrorCodeByte1.Text=string.Empty;
            lbl_ErrorCodeByte2.Text=string.Empty;
            lbl_ErrorCodeByte3.Text=string.Empty;
            lbl_ErrorCodeByte4.Text=string.Empty;
            lbl_ErrorCodeByte5.Text=string.Empty;
            lbl_ErrorCodeByte6.Text=string.Empty;
            lbl_ErrorCodeByte7.Text=string.Empty;
            lbl_ErrorCodeByte8.Text=string.Empty;
            lbl_ErrorCodeByte9.Text=string.Empty;
            lbl_ErrorCodeByte10.Text=string.Empty;
            lbl_ErrorCodeByte11.Text=string.Empty;
            lbl_ErrorCodeByte12.Text=string.Empty;
            lbl_ErrorCodeByte13.Text=string.Empty;
            lbl_ErrorCodeByte14.Text=string.Empty;
            lbl_ErrorCodeByte15.Text=string.Empty;
            lbl_ErrorCodeByte16.Text=string.Empty;

            lbl_ErrorCodeBit1.Text=string.Empty;
            lbl_ErrorCodeBit2.Text=string.Empty;
            lbl_ErrorCodeBit3.Text=string.Empty;
            lbl_ErrorCodeBit4.Text=string.Empty;
            lbl_ErrorCodeBit5.Text=string.Empty;
            lbl_ErrorCodeBit6.Text=string.Empty;
            lbl_ErrorCodeBit7.Text=string.Empty;
            lbl_ErrorCodeBit8.Text=string.Empty;
            lbl_ErrorCodeBit9.Text=string.Empty;
            lbl_ErrorCodeBit10.Text=string.Empty;
            lbl_ErrorCodeBit11.Text=string.Empty;
            lbl_ErrorCodeBit12.Text=string.Empty;
            lbl_ErrorCodeBit13.Text=string.Empty;
            lbl_ErrorCodeBit14.Text=string.Empty;
            lbl_ErrorCodeBit15.Text=string.Empty;
            lbl_ErrorCodeBit16.Text=string.Empty;
        }

        /// <summary>
        /// index(1-16) 并联板编号
        /// </summary>
        public void SetParallelState(int index, bool st)
        {
            // This happens for every call, whether the board is online or offline, and before the
            // range check. For example, starting from 16, a call with 3 sets LastIndex to 3 and
            // ParalleConnectedCount to 2, a later call with 5 changes nothing, and a call with 1
            // gives 1 and 0. An index of 0 or less would also lower it, down to a count of -1.
            if (FrmParallel.LastIndex >= index)
            {
                FrmParallel.LastIndex = index;
                FrmParallel.ParalleConnectedCount = FrmParallel.LastIndex - 1;
            }
            // Maps board numbers 1 to 16 to their pState label. There is no default case, so any
            // other index changes only LastIndex and ParalleConnectedCount.
            switch (index)
            {
                case 1:
                    // The label is updated only if it already has text. A label blanked by
                    // RefreshLblValue therefore stays blank, and the board is neither shown on nor
                    // off.
                    if (lbl_pState1.Text != string.Empty)
                    {
                        if (st)
                        {
                            // The exact localized "on" string is stored, because GetBoardNoState
                            // tests online state by comparing against this same MultiLanguage
                            // value.
                            lbl_pState1.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState1.Text=MultiLanguage.label_pStateOff;
                            // Each offline transition is logged to the console with the time of
                            // day and the board number. The offline path is taken again on every
                            // sweep or timeout that reports the board offline, so repeated lines
                            // are expected.
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 2:
                    if (lbl_pState2.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState2.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState2.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 3:
                    if (lbl_pState3.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState3.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState3.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 4:
                    if (lbl_pState4.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState4.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState4.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 5:
                    if (lbl_pState5.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState5.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState5.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 6:
                    if (lbl_pState6.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState6.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState6.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 7:
                    if (lbl_pState7.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState7.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState7.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 8:
                    if (lbl_pState8.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState8.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState8.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 9:
                    if (lbl_pState9.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState9.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState9.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 10:
                    if (lbl_pState10.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState10.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState10.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 11:
                    if (lbl_pState11.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState11.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState11.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 12:
                    if (lbl_pState12.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState12.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState12.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 13:
                    if (lbl_pState13.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState13.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState13.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 14:
                    if (lbl_pState14.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState14.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState14.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 15:
                    if (lbl_pState15.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState15.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState15.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 16:
                    // Cases 2 to 16 repeat the case 1 pattern, each on its own label. A change to
                    // the blank check or the log must be made in all sixteen cases.
                    if (lbl_pState16.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState16.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState16.Text=MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Advances a per-board silence counter once per call and reports a board offline when its
        /// counter reaches the threshold. It covers boards 1 to BoardMaxNumber, with index i for
        /// board i+1. How fast a board times out depends only on how often this method is called.
        /// </summary>
        public void AddOneConnTimeOutCnt()
        {
            // The serial-mode threshold is 200 calls. When CommStus is 2 it drops to 20, so a
            // silent CAN board is reported offline after a tenth as many calls.
            int connValue = 200;
            if (FrmMain.CommStus == 2)
            {
                connValue = 20;
            }
            // Show0x402Data and Show0x406Data clear a pack's count on each frame from it.
            for (int i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
            {
                // Because of the pre-increment, the threshold is reached on exactly the
                // connValue-th call. With 20, counts 1 to 19 pass quietly and the 20th call
                // reports the board offline.
                if (++FrmParallel.parallelConnTimeOut[i] >= connValue)
                {
                    // The count is reset before reporting, so a board that stays silent is
                    // reported offline again after another full connValue calls, not on every
                    // call.
                    FrmParallel.parallelConnTimeOut[i] = 0;
                    SetParallelState(i + 1, false);
                }
            }
        }
        /// <summary>
        /// 从并联界面中获取某个模块是否在线。
        /// </summary>
        /// <param name="number"> 模块事实上的编号 1-16</param>
        /// <returns></returns>
        public bool GetBoardNoState(int number)
        {
            // Every case, including default, overwrites this starting value, so the true here
            // never reaches the caller.
            bool result = true;
            // number is the one-based board number, so 1 reads lbl_pState1. Any other value falls
            // to default and returns false.
            switch (number)
            {
                case 1:
                    // The result is true only when the label holds exactly the current
                    // MultiLanguage.label_pStateOn text. Off text, blank text or any other value
                    // reads as offline.
                    if (lbl_pState1.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 2:
                    if (lbl_pState2.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 3:
                    if (lbl_pState3.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 4:
                    if (lbl_pState4.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 5:
                    if (lbl_pState5.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 6:
                    if (lbl_pState6.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 7:
                    if (lbl_pState7.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 8:
                    if (lbl_pState8.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 9:
                    if (lbl_pState9.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 10:
                    if (lbl_pState10.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 11:
                    if (lbl_pState11.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 12:
                    if (lbl_pState12.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 13:
                    if (lbl_pState13.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 14:
                    if (lbl_pState14.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 15:
                    if (lbl_pState15.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                case 16:
                    if (lbl_pState16.Text == MultiLanguage.label_pStateOn) result = true; else result = false;
                    break;
                // Numbers outside 1 to 16, including 0 and negatives, are treated as offline
                // rather than raising an error.
                default:
                    result = false;
                    break;
            }
            // The answer comes from the label text rather than from parallelOnlineState, so it
            // reflects the last state SetParallelState displayed, not the flags gathered since the
            // last sweep.
            return result;
        }

    }
}
