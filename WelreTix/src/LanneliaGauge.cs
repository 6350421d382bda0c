/*
 * A Windows Forms dial gauge that draws a scale, alarm bands, labels, a needle and value text on a
 * circular arc sized to the control. Setting Value stores the target and queues a thread-pool
 * animation. That animation moves the drawn value toward the target in small steps and invalidates
 * the control through Invoke after each step. OnPaint hands the Graphics to PaintWelreTix, which
 * asks GetCenterPoint for the centre, radius and end angle. PaintWelreTix then draws through a
 * chain of translate and rotate calls whose order matters, because each step relies on the
 * rotation the previous one left behind. Brushes and pens are rebuilt in property setters and
 * shared with the paint code.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Threading;

namespace WelreTix
{
    /// <summary>
    /// 新的仪表盘控件，外观像汽车的仪表盘，支持设置范围，单位，指针颜色
    /// </summary>
    [Description("新的仪表盘控件，外观像汽车的仪表盘，支持设置范围，单位，指针颜色")]
    public class LanneliaGauge : UserControl
    {
        /// <summary>
        /// 重新定义背景色<br />
        /// </summary>
        [Browsable(true)]
        [Description("获取或设置控件的背景色")]
        [Category("WelreTix")]
        [DefaultValue(typeof(Color), "Transparent")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        /// <summary>
        /// 仪表盘的背景颜色<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置仪表盘的背景色")]
        [DefaultValue(typeof(Color), "DimGray")]
        public Color GaugeBorder
        {
            get { return color_gauge_border; }
            set
            {
                // The same colour feeds the 1 px minor tick pens created during paint, while the
                // rebuilt brush fills the major tick marks.
                color_gauge_border = value;
                pen_gauge_mark.Dispose();
                pen_gauge_mark = new SolidBrush( value );
                Invalidate();
            }
        }

        /// <summary>
        /// 仪表盘指针的颜色<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置仪表盘指针的颜色")]
        [DefaultValue(typeof(Color), "Tomato")]
        public Color PointerColor
        {
            get { return color_gauge_pointer; }
            set
            {
                // The previous brush is released before a new one is made for the needle and its
                // hub circle.
                brush_gauge_pointer?.Dispose();
                brush_gauge_pointer = new SolidBrush( value );
                color_gauge_pointer = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 标的起始值<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置数值的起始值，默认为0")]
        [DefaultValue(0f)]
        public float ValueStart
        {
            get { return value_start; }
            set
            {
                // A start at or above the maximum is pulled to one below it, so with ValueMax 100
                // setting 150 stores 99; this keeps the range positive for the divisions in
                // PaintWelreTix.
                if(value_max <= value )
                {
                    value_start = value_max - 1;
                }
                else
                {
                    value_start = value;

                }
                Invalidate();
            }
        }

        /// <summary>
        /// 数值的最大值<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置数值的最大值，默认为100")]
        [DefaultValue(100f)]
        public float ValueMax
        {
            get { return value_max; }
            set
            {
                // Mirror of the ValueStart rule: with ValueStart 0, setting 0 or -5 stores 1.
                if (value <= value_start)
                {
                    value_max = value_start + 1;
                }
                else
                {
                    value_max = value;

                }
                Invalidate();
            }
        }

        /// <summary>
        /// 数值的当前值<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置数值的当前值，默认为0")]
        [DefaultValue(0f)]
        public float Value
        {
            get { return value_current; }
            set
            {
                // Equal values queue nothing. There is no Invalidate here; the repaint comes from
                // ThreadPoolUpdateProgress as the drawn value moves.
                if (value != value_current)
                {
                    value_current = value;
                    // Each change takes a new version number, and an animation already running
                    // sees the mismatch and stops, so only the newest one moves value_paint.
                    int version = Interlocked.Increment(ref m_version);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolUpdateProgress), version);
                }
            }
        }

        /// <summary>
        /// 数值显示的时候的进行格式化操作的<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置当前的值显示的格式化，例如可以只显示1位小数点，2位小数点")]
        [DefaultValue("{0}")]
        public string ValueFormat
        {
            get { return valueFormat; }
            // Applied with string.Format to scale labels and the value text, so "{0:F1}" shows 50
            // as 50.0.
            set { valueFormat = value; Invalidate(); }
        }

        /// <summary>
        /// 数值的上限报警值<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置数值的上限报警值，设置为超过最大值则无上限报警，默认为80")]
        [DefaultValue(80f)]
        public float ValueAlarmMax
        {
            get { return value_alarm_max; }
            set
            {
                // Values below ValueStart are ignored without error. A value at or above ValueMax
                // is kept but draws no upper band, since painting requires it to be below
                // ValueMax.
                if (ValueStart <= value)
                {
                    value_alarm_max = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 数值的下限报警值<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置数值的下限报警值，设置为小于最小值则无下限报警，默认为20")]
        [DefaultValue(20f)]
        public float ValueAlarmMin
        {
            get { return value_alarm_min; }
            set
            {
                // Values above ValueMax are ignored without error; a value at or below ValueStart
                // is kept but draws no lower band.
                if (value <= ValueMax)
                {
                    value_alarm_min = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 仪表盘分割的段数<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置仪表盘的分割段数，最小为2，最大1000")]
        [DefaultValue(10)]
        public int SegmentCount
        {
            get { return segment_count; }
            set
            {
                // Only 2 to 999 are accepted; other values leave the count unchanged without
                // error.
                if(value > 1 && value < 1000)
                {
                    segment_count = value; Invalidate();
                }
            }
        }

        /// <summary>
        /// 仪表盘中的单位<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置仪表盘的单位描述文本")]
        [DefaultValue("")]
        public string UnitText
        {
            get { return value_unit_text; }
            set { value_unit_text = value; Invalidate(); }
        }

        /// <summary>
        /// 单位和当前数值的是否是指针的下面<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置文本是否是指针的下面")]
        [DefaultValue(true)]
        public bool IsTextUnderPointer
        {
            get { return text_under_pointer; }
            set { text_under_pointer = value; Invalidate(); }
        }

        /// <summary>
        /// 控制表盘是否为大于半圆的<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("通常情况，仪表盘不会大于半个圆，除非本属性设置为 True")]
        [DefaultValue(false)]
        public bool IsBigSemiCircle
        {
            get { return isBigSemiCircle; }
            // Selects which branch of GetCenterPoint lays out the dial.
            set { isBigSemiCircle = value; Invalidate(); }
        }

        /// <summary>
        /// 控件的前景色<br />
        /// </summary>
        [Category("WelreTix")]
        [Description("获取或设置控件的前景色")]
        [DefaultValue(typeof(Color), "DodgerBlue")]
        public override Color ForeColor
        {
            get => base.ForeColor;
            set
            {
                // The setter disposes and replaces foreBrush, which draws labels and value text;
                // the constructor relies on this to build the brush for DodgerBlue.
                base.ForeColor = value;
                foreBrush.Dispose();
                foreBrush = new SolidBrush( value );
                Invalidate();
            }
        }

        /// <summary>
        /// 报警区域的颜色<br />
        /// </summary>
        [Category("WelreTix")]
        [Description("获取或设置报警区段的颜色")]
        [DefaultValue(typeof(Color), "OrangeRed")]
        public Color GaugeAlarmColor
        {
            get => color_gauge_alarm;
            set
            {
                color_gauge_alarm = value;
                pen_gauge_alarm?.Dispose();
                // Alarm bands drawn as lines use this 3 px pen with a 5-on, 1-off dash; area mode
                // uses the brush built below.
                pen_gauge_alarm = new Pen( color_gauge_alarm, 3f );
                pen_gauge_alarm.DashStyle = DashStyle.Custom;
                pen_gauge_alarm.DashPattern = new float[] { 5, 1 };
                brush_gauge_alarm?.Dispose();
                brush_gauge_alarm = new SolidBrush( color_gauge_alarm );
                Invalidate();
            }
        }


        /// <summary>
        /// 指针的大小值<br />
        /// </summary>
        [Category("WelreTix")]
        [Description("获取或设置指针的大小值")]
        [DefaultValue(5)]
        public int PointerSize
        {
            get => pointerSize;
            // Half-width of the needle base and radius of the hub circle; half of it, at least 1,
            // is the needle width 20 px before the tip.
            set { pointerSize = value; Invalidate(); }
        }

        /// <summary>
        /// 完整的表示数据<br />
        /// </summary>
        [Category("WelreTix")]
        [Description("获取或设置完全自定义的刻度表示数据")]
        [DefaultValue("")]
        public string CustomerCalibration
        {
            get => customerCalibration;
            // Semicolon-separated labels that replace the numeric scale labels in order, one per
            // major mark.
            set { customerCalibration = value; Invalidate(); }
        }

        /// <summary>
        /// 文本信息是否显示在显示区域的下方<br />
        /// </summary>
        [Browsable(true)]
        [Category("WelreTix")]
        [Description("获取或设置单位文本信息是否显示在控件的下方")]
        [DefaultValue(false)]
        public bool IsTextInfoRenderBlow
        {
            get => isTextInfoRenderBlow;
            // Moves the value and unit text block from above the centre to below it.
            set { isTextInfoRenderBlow = value; Invalidate(); }
        }


        private float value_start = 0f;       // 起始数值
        private float value_max = 100f;       // 最大数值
        private float value_current = 0f;     // 当前数值
        private float value_alarm_max = 80f;  // 数值最高报警值
        private float value_alarm_min = 20f;  // 数值最低报警值
        private Color color_gauge_border = Color.DimGray;  // 表盘颜色
        private Brush pen_gauge_mark = new SolidBrush( Color.DimGray);   // 刻度颜色
        private Brush foreBrush = new SolidBrush( Color.DodgerBlue );       // 文本颜色
        private Color color_gauge_pointer = Color.Tomato;  // 当前数值的指针颜色
        private Brush brush_gauge_pointer = null; // 指针画笔
        private Color color_gauge_alarm = Color.OrangeRed;    // 超标数值报警的颜色
        private Pen pen_gauge_alarm = null;                   // 超标数值报警绘制线条的时候
        private Brush brush_gauge_alarm = null;               // 超标数值报警绘制区域的时候
        /// <summary>
        /// Incremented on each Value change; a running animation compares its own copy against it
        /// to learn that it is stale.
        /// </summary>
        private int m_version = 0;
        /// <summary>
        /// Read by PaintWelreTix for the needle and changed only by ThreadPoolUpdateProgress. While
        /// the needle is still catching up, the text already shows Value.
        /// </summary>
        private float value_paint = 0f;       // 实时绘画数值，自动逼近当前数值当中
        private int segment_count = 10;       // 刻度分割的段数
        /// <summary>
        /// Centres every string both ways inside its layout rectangle.
        /// </summary>
        private StringFormat sf = null;       // 绘图格式化
        private string value_unit_text = String.Empty;  // 控制页面数值下方的描述文本
        private bool text_under_pointer = true;       // 文本是否在指针下面
        private bool isBigSemiCircle = false;         // 是否大于半圆
        private int pointerSize = 5;                  // 指针的大小
        private string customerCalibration = string.Empty;      // 自定义刻度表示信息
        private bool isTextInfoRenderBlow = false;              // 文本信息是否展示在下方
        private string valueFormat = "{0}";                     // 对绘制的数值进行格式化
        private bool isAlarmRenderLine = true;                  // 报警范围是通过线还是通过区域
        private IContainer components = null;

        /// <summary>
        /// 实例化对象方法
        /// </summary>
        public LanneliaGauge( )
        {
            InitializeComponent();
            brush_gauge_pointer = new SolidBrush( color_gauge_pointer );
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            pen_gauge_alarm = new Pen( color_gauge_alarm, 3f );
            pen_gauge_alarm.DashStyle = DashStyle.Custom;
            pen_gauge_alarm.DashPattern = new float[] { 5, 1 };
            brush_gauge_alarm = new SolidBrush( color_gauge_alarm );
            // The lock guards each animation step, and the action is what Invoke runs on the UI
            // thread to repaint.
            hybirdLock = new object();
            m_UpdateAction = new System.Action(Invalidate);
            // Transparent back colour support lets the Transparent default work. ResizeRedraw
            // matters because the whole geometry depends on the control size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Going through the ForeColor setter replaces foreBrush with one of this colour.
            ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// 绘制本控件的核心方法
        /// </summary>
        /// <param name="e">事件</param>
        protected override void OnPaint( PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            // The control size, not the clip rectangle, drives the geometry, so the whole dial is
            // recomputed on every paint.
            PaintWelreTix( g, this.Width, this.Height );
            base.OnPaint( e );
        }

        /// <summary>
        /// 实际绘制方法，绘制图表
        /// </summary>
        /// <param name="g">绘图图面</param>
        /// <param name="width">指定控件的宽度</param>
        /// <param name="height">指定控件的高度</param>
        public void PaintWelreTix( Graphics g, int width, int height )
        {
            // Nothing is drawn when Authorization.iashdiadasbdnajsdhjaf returns false.
            if (!Authorization.iashdiadasbdnajsdhjaf()) return;
            if (ValueMax < ValueStart) return;

            // Read once so that the animation thread changing the field mid-paint cannot move the
            // needle between its rotate and unrotate calls. The copy is clamped so the needle
            // stays on the scale.
            float valuePaint = value_paint;
            if (valuePaint > ValueMax) valuePaint = ValueMax;
            if (valuePaint < ValueStart) valuePaint = ValueStart;

            // Null for controls of height 35 or less or width 20 or less, in which case nothing is
            // drawn.
            CenterPoint centerPoint = GetCenterPoint( width, height );
            if (centerPoint == null) return;

            Point origion = centerPoint.Point;          // 圆点的坐标
            int radius = centerPoint.Radius;            // 半径
            // Angle is how far each scale end is raised above the horizontal through the centre,
            // in degrees; negative values put the ends below it, and the scale sweeps 180 -
            // 2*angle degrees.
            float angle = Convert.ToSingle(centerPoint.Angle);           // 角度

            // rect1 is the dial circle for filled alarm sectors; rect2 is 5 px larger on every
            // side so dashed alarm lines sit just outside the tick marks.
            Rectangle rect1 = new Rectangle(-radius, -radius, 2 * radius, 2 * radius);
            Rectangle rect2 = new Rectangle(-radius - 5, -radius - 5, 2 * radius + 10, 2 * radius + 10);

            // All following coordinates are relative to the circle centre.
            g.TranslateTransform(origion.X, origion.Y);          // 转换到圆心

            // 画退出报警下限
            if (value_alarm_min > ValueStart && value_alarm_min <= ValueMax)
            {
                // GDI+ angles run clockwise on screen from the positive x axis, so a start of
                // angle - 180 is the left scale end. With range 0..100, alarm min 20 and angle 0,
                // the sweep is 20/100*180 = 36 degrees.
                if(isAlarmRenderLine)
                    g.DrawArc(pen_gauge_alarm, rect2, angle - 180, (float)((ValueAlarmMin - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle)));
                else
                    g.FillPie(brush_gauge_alarm, rect1, angle - 180, (float)((ValueAlarmMin - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle)));
            }
            // 画超限报警，当数值大于这个值的时候报警
            if (value_alarm_max >= ValueStart && value_alarm_max < ValueMax)
            {
                // Offset of the upper alarm point from the left end. Alarm max 80 on 0..100 with
                // angle 0 gives 144, so the band starts at -36 and sweeps the remaining 36 degrees
                // to the right end.
                float angleif = (float)((value_alarm_max - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle));
                if(isAlarmRenderLine)
                    g.DrawArc(pen_gauge_alarm, rect2, -180 + angle + angleif, 180 - 2 * angle - angleif);
                else
                    g.FillPie(brush_gauge_alarm, rect1, -180 + angle + angleif, 180 - 2 * angle - angleif);
            }

            // Ticks are drawn along the local up axis at y = -radius, so that axis is turned to
            // point at the left scale end.
            g.RotateTransform(angle - 90);     // 转换成刻度方向
            int segment = SegmentCount;
            for (int i = 0; i <= segment; i++)
            {
                int lineHeight = radius > 200 ? 3 : 2;     // 计算出粗线的半高度
                int textHeight = radius > 100 ? 12 : 8;     // 计算绘制此处的半高度


                // Major mark: a strip 2*lineHeight wide running in from the rim and ending in a
                // point toward the centre.
                g.FillPolygon( pen_gauge_mark, new PointF[]{
                    new PointF(0 - lineHeight, -radius),
                    new PointF(0 - lineHeight, -radius + textHeight),
                    new PointF(0, -radius + textHeight + textHeight / 2  - 1),
                    new PointF(0 + lineHeight, -radius+ textHeight),
                    new PointF(0 + lineHeight, -radius),
                    new PointF(0 - lineHeight, -radius)
                }); // this runs even when i = segment to add the last mark

                //用小刻度线画为10份
                for (int j = 0; j < 10; j++)
                {
                    using (Pen pen = new Pen( color_gauge_border, 1f ))
                    {
                        // Ten steps of sweep/segment/10 advance to the next major mark. The
                        // rotation runs before the continue on the last mark too, so the loop ends
                        // one full segment past the right end.
                        g.RotateTransform((180 - 2 * angle) / (segment) / 10);
                        if (i == segment) continue;

                        // j == 4 falls after five small steps, the segment midpoint, and gets a
                        // longer 2 px tick; j == 9 is skipped because it lands on the next major
                        // mark.
                        if (j == 4)
                        {
                            pen.Width = 2f;
                            g.DrawLine(pen, 0, -radius, 0, -radius + 6);
                            pen.Width = 1f;
                        }
                        else if (j != 9)
                        {
                            g.DrawLine(pen, 0, -radius, 0, -radius + 4);
                        }
                    }
                }
            }

            // After the loop the rotation stands at angle - 90 plus segment + 1 segment steps;
            // this takes one step back, to angle - 90 + sweep = 90 - angle.
            g.RotateTransform(-(180 - 2 * angle) / (segment));
            // Adding angle - 90 brings the total rotation to zero, so labels and text below are
            // drawn unrotated; angle 60 gives -30 + 60 - 30 = 0.
            g.RotateTransform(angle - 90);     // 转换成刻度方向

            // 画每个刻度的数字
            string[] identifications = null;
            if(!string.IsNullOrEmpty(customerCalibration))
            {
                // Empty pieces are dropped, so "a;;b" labels the first two marks. Marks beyond the
                // list fall back to formatted numbers.
                identifications = customerCalibration.Split( new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
            }

            for (int i = 0; i <= segment; i++)
            {
                // Evenly spaced scale values; 0..100 with 10 segments gives 0, 10, ..., 100.
                double valueSegment = ValueStart + ((ValueMax - ValueStart) * i / segment);         // 方便显示刻度
                // Label direction in math convention (counter-clockwise, y up), running from 180 -
                // angle at the start to angle at the end; with angle 0 the value 50 lies at 90
                // degrees, straight up.
                double valueAngle = (180 - angle) - (valueSegment - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle); // 展示刻度文本的角度

                // A zero range would give 0/0 here, so such labels are skipped.
                if (!double.IsNaN( valueAngle ))
                {
                    // Labels sit 12 px plus one font height inside the rim; the sine is negated
                    // because screen y grows downward.
                    PointF pointText = new PointF((float)((radius - 12 - this.Font.Height) * Math.Cos(valueAngle * Math.PI / 180.0F)), (float)(-(radius - 12 - this.Font.Height) * Math.Sin(valueAngle * Math.PI / 180.0F)));
                    if(identifications != null && i < identifications.Length )
                    {
                        // A 200 by 80 rectangle centred on the point, with the text centred in it.
                        g.DrawString( identifications[i], this.Font, foreBrush, new RectangleF( pointText.X - 100, pointText.Y - 40, 200, 80 ), sf );
                    }
                    else
                    {
                        g.DrawString( string.Format( ValueFormat, valueSegment ), this.Font, foreBrush, new RectangleF( pointText.X - 100, pointText.Y - 40, 200, 80 ), sf );
                    }
                }
            }
            // 在下部展示当前的文本
            Rectangle rect2t = new Rectangle(-200, -(radius * 3 / 5 - 3), 400, Font.Height + 3);
            // By default the block starts 3/5 of the radius above the centre; when rendering
            // below, it starts radius/5 + 3 under the centre.
            if(isTextInfoRenderBlow) rect2t.Y = radius / 5 + 3;

            // In this mode the text is drawn before the needle, so the needle covers it where they
            // overlap.
            if (IsTextUnderPointer)
            {
                // The value line is drawn only for controls wider than 200 px, yet the unit line
                // still moves down one line.
                if (width > 200) g.DrawString( string.Format( ValueFormat, Value ), Font, foreBrush, rect2t, sf );
                rect2t.Offset( 0, Font.Height );
                if (!string.IsNullOrEmpty( UnitText ))
                {
                    g.DrawString( UnitText, Font, foreBrush, rect2t, sf );
                }
            }

            g.RotateTransform(angle - 90);          // 转换到刻度方向
            // Needle rotation from the left end is the fraction of the range times the sweep. With
            // 0..100, value 50 and angle 0, this gives -90 + 90 = 0, so the needle points straight
            // up.
            g.RotateTransform((float)(((valuePaint - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle))));  // 转到当前数值刻度位置
            Rectangle rect3 = new Rectangle(-pointerSize, -pointerSize, pointerSize * 2, pointerSize * 2);
            g.FillEllipse(brush_gauge_pointer, rect3);          // 画当前表盘位置的圆圈



            // Needle shape: 2*pointerSize wide at the centre, narrowing to pointerSize/2 (at least
            // 1) 20 px before a tip on the rim.
            Point[] points = new Point[]{
                    new Point( pointerSize, 0), new Point( pointerSize / 2 < 1 ? 1 : pointerSize / 2, -radius + 20), new Point( 0, -radius ),
                new Point( -(pointerSize / 2 < 1 ? 1 : pointerSize / 2), -radius + 20), new Point( -pointerSize, 0)};
            g.FillPolygon(brush_gauge_pointer, points);  // 绘制几何图形，指针

            // Both rotations are undone in reverse order, so the text below is horizontal again.
            g.RotateTransform(-(float)(((valuePaint - ValueStart) / (ValueMax - ValueStart) * (180 - 2 * angle))));    // 转到水平位置
            g.RotateTransform(90 - angle); // 转回来水平位置
            // 展示当前的文本
            if (!IsTextUnderPointer)
            {
                // In this mode the text is drawn after the needle and stays on top.
                if (width>200) g.DrawString( string.Format(ValueFormat, Value ), Font, foreBrush, rect2t, sf );
                rect2t.Offset( 0, Font.Height );

                if (!string.IsNullOrEmpty( UnitText ))
                {
                    g.DrawString( UnitText, Font, foreBrush, rect2t, sf );
                }
            }
            // PaintWelreTix is public, so the caller's Graphics is left without the centre offset.
            g.ResetTransform();
        }

        private CenterPoint GetCenterPoint( int width, int height )
        {
            CenterPoint centerPoint = new CenterPoint();
            // Returning null here makes PaintWelreTix draw nothing at tiny sizes.
            if (height <= 35) return null;      // 如果图片变得非常小，那么就返回
            if (width <= 20) return null;

            if (!IsBigSemiCircle)
            {
                // Half-circle layout: the centre sits 10 px above the bottom, and the radius
                // reaches to 20 px below the top.
                centerPoint.Radius = height - 30;

                // If half the width, less 20 px margins, exceeds the radius, a full half circle
                // fits and angle is acos(1) = 0. Otherwise the ends are raised until the arc fits:
                // width 140 and height 130 give acos(50/100) = 60 degrees, a 60 degree sweep.
                if ((width - 40) / 2.00 > centerPoint.Radius)
                {
                    centerPoint.Angle = Math.Acos(1) * 180 / Math.PI;
                }
                else
                {
                    centerPoint.Angle = Math.Acos((width - 40) / 2.00 / (height - 30)) * 180 / Math.PI;
                }
                centerPoint.Point = new Point(width / 2, height - 10);

                return centerPoint;
            }
            else
            {
                // The larger-than-half layout sizes the radius from the width first.
                centerPoint.Radius = (width - 40) / 2;

                // Too short for more than a half circle, so it falls back to the half-circle
                // layout with radius height - 30.
                if ((height - 30) < centerPoint.Radius)
                {
                    centerPoint.Radius = height - 30;
                    centerPoint.Angle = Math.Acos(1) * 180 / Math.PI;
                    centerPoint.Point = new Point(width / 2, height - 10);
                    return centerPoint;
                }

                // Spare height below the centre, capped at the radius; its ratio to the radius
                // gives a negative angle that lowers the ends. Width 240 and height 230 give
                // radius 100, between 100 and angle -90, a full 360 degree sweep.
                int between = height - 30 - centerPoint.Radius;
                if (between > centerPoint.Radius) between = centerPoint.Radius;
                centerPoint.Angle = -Math.Asin(between * 1.0 / centerPoint.Radius) * 180 / Math.PI;
                // Centre 20 px below the top edge.
                centerPoint.Point = new Point(width / 2, centerPoint.Radius + 20);
                return centerPoint;
            }
        }
        #region Value Change



        private object hybirdLock;
        /// <summary>
        /// Runs on a thread pool thread and moves value_paint toward value_current about every 17
        /// ms.
        /// </summary>
        private void ThreadPoolUpdateProgress( object obj )
        {
            // 使用线程池控制数值的显示效果
            try
            {
                int version = (int)obj;

                if (value_paint == value_current) return;
                // Step is a tenth of the starting gap: a move from 0 to 50 takes ten steps of 5,
                // about 170 ms. The last step is cut to the remaining gap so it lands exactly.
                float speed = Math.Abs(value_paint - value_current) / 10;
                // A zero step would keep the loop from making progress.
                if (speed == 0) speed = 1;

                while(value_paint != value_current)
                {
                    System.Threading.Thread.Sleep( 17 );
                    // A newer Value change replaces this animation; checking both before the step
                    // and before repainting keeps a stale thread from writing or invalidating.
                    if (version != m_version) break;
                    lock (hybirdLock)
                    {
                        float result;
                        if(value_paint > value_current)
                        {
                            float dis = value_paint - value_current;
                            if (dis > speed) dis = speed;
                            result = value_paint - dis;
                        }
                        else
                        {
                            float dis = value_current - value_paint;
                            if (dis > speed) dis = speed;
                            result = value_paint + dis;
                        }

                        value_paint = result;
                    }
                    if (version == m_version)
                    {

                        // Invalidate is marshalled to the UI thread with Invoke. Before the handle
                        // exists no repaint is requested, but stepping continues.
                        if (IsHandleCreated) Invoke( m_UpdateAction );
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch(Exception)
            {
            }
        }
        private Action m_UpdateAction;
        #endregion

        /// <summary>
        /// 资源释放<br />
        /// </summary>
        /// <param name="disposing">指示是否处理</param>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on explicit disposal and when one exists; base
            // disposal follows in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 初始化控件<br />
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LanneliaGauge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LanneliaGauge";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 报警范围是通过线表示还是通过区域表示
        /// </summary>
        [Browsable(true)]
        [Category( "WelreTix" )]
        [Description("当前的报警是否是线表示，还是区域表示")]
        [DefaultValue( true)]
        public bool IsAlarmRenderLine
        {
            get { return isAlarmRenderLine; }
            // Switches both alarm bands between dashed arcs outside the rim and filled sectors
            // inside it.
            set { isAlarmRenderLine = value; Invalidate( ); }
        }
    }
}
