/*
 * Draws an animated blower: a round housing with a rotating eight-spoke impeller, an outlet duct
 * pointing left, right, up or down, a stand beneath the housing unless the outlet points down, and
 * an optional caption below. The constructor starts a 50 ms timer. Its handler, Timer_Tick,
 * advances startAngle by an amount derived from MoveSpeed and invalidates the control. OnPaint
 * then calls PaintWelreTix, which draws everything from the current fields. The colour setters
 * replace the cached SolidBrush fields that the painter reads, so the setters and the painter
 * share those brushes. PaintWelreTix can also be called with any Graphics and size, and it undoes
 * the transforms it applies.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace WelreTix
{
    /// <summary>
    /// 一个鼓风机控件，支持设置不同的方向，支持两个方向的旋转
    /// </summary>
    [DefaultProperty("Text")]
    [DefaultBindingProperty("Text")]
    [Description("一个鼓风机控件，支持设置不同的方向，支持两个方向的旋转")]
    public partial class LanneliaBlower : UserControl
    {
        #region Constructor

        /// <summary>
        /// 实例化一个默认的对象
        /// </summary>
        public LanneliaBlower( )
        {
            // Runs first, so the designer defaults (160 by 220 pixels, transparent back colour)
            // are already applied when the styles below are set.
            InitializeComponent( );

            // One centred StringFormat is built once and reused on every paint for the caption
            // under the housing.
            sf = new StringFormat( );
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The control draws everything itself. Double buffering and painting only in WM_PAINT
            // keep the 50 ms redraws from flickering. ResizeRedraw repaints the whole face on
            // resize, because every shape is scaled from the control size.
            this.SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );

            // Timer here resolves to the Windows Forms timer, so Timer_Tick runs on the UI thread
            // and can call Invalidate directly. The timer starts in the constructor, so the
            // impeller turns as soon as the control exists, at about 20 ticks per second.
            timer = new Timer( );
            timer.Interval = 50;
            timer.Tick += new EventHandler( Timer_Tick );
            timer.Start( );
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取或设置控件的背景色
        /// </summary>
        [Description( "获取或设置控件的背景色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "Transparent" )]
        [Browsable( true )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或设置风机的出口方向
        /// </summary>
        [Description( "获取或设置风机的出口方向" )]
        [Category( "WelreTix" )]
        [DefaultValue( GraphDirection.Rightward )]
        [Browsable( true )]
        public virtual GraphDirection ExportDirection
        {
            // Only Leftward, Rightward, Upward and Downward draw an outlet. Downward also
            // suppresses the stand, because the duct then occupies the space below the housing.
            get { return this.direction; }
            set
            {
                this.direction = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置传送带流动的速度，0为静止，正数为正向流动，负数为反向流动
        /// </summary>
        [Description( "获取或设置传送带流动的速度，0为静止，正数为正向流动，负数为反向流动" )]
        [Category( "WelreTix" )]
        [DefaultValue( 0.3f )]
        [Browsable( true )]
        public virtual float MoveSpeed
        {
            // The sign picks the direction of rotation, and zero stops it: Timer_Tick skips both
            // the angle update and the repaint while the value is 0.
            get { return this.moveSpeed; }
            set
            {
                this.moveSpeed = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置当前控件的文本
        /// </summary>
        [Description( "获取或设置当前控件的文本" )]
        [Category( "WelreTix" )]
        [Browsable( true )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        [Bindable( true )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The caption is painted by PaintWelreTix rather than by the base control, so a
                // new text needs an explicit repaint.
                base.Text = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色1
        /// </summary>
        [Description( "获取或设置颜色1" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[199, 205, 211]" )]
        public virtual Color Color1
        {
            get { return this.color_1; }
            set
            {
                this.color_1 = value;
                // The old brush is disposed before it is replaced, because PaintWelreTix draws
                // with brush_1 rather than color_1. Color2 to Color8 follow the same pattern,
                // except Color6.
                this.brush_1.Dispose( );
                this.brush_1 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色2
        /// </summary>
        [Description( "获取或设置颜色2" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[135, 144, 156]" )]
        public virtual Color Color2
        {
            get { return this.color_2; }
            set
            {
                this.color_2 = value;
                this.brush_2.Dispose( );
                this.brush_2 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色3
        /// </summary>
        [Description( "获取或设置颜色3" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[208, 213, 220]" )]
        public virtual Color Color3
        {
            get { return this.color_3; }
            set
            {
                this.color_3 = value;
                this.brush_3.Dispose( );
                this.brush_3 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色4
        /// </summary>
        [Description( "获取或设置颜色4" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[153, 160, 169]" )]
        public virtual Color Color4
        {
            get { return this.color_4; }
            set
            {
                this.color_4 = value;
                this.brush_4.Dispose( );
                this.brush_4 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色5
        /// </summary>
        [Description( "获取或设置颜色5" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[92, 100, 111]" )]
        public virtual Color Color5
        {
            get { return this.color_5; }
            set
            {
                this.color_5 = value;
                this.brush_5.Dispose( );
                this.brush_5 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色6
        /// </summary>
        [Description( "获取或设置颜色6" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[108, 114, 121]" )]
        public virtual Color Color6
        {
            get { return this.color_6; }
            set
            {
                // No brush is kept for this colour: PaintWelreTix reads color_6 directly when it
                // builds the outlet gradient on each paint.
                this.color_6 = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色7
        /// </summary>
        [Description( "获取或设置颜色7" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[158, 165, 173]" )]
        public virtual Color Color7
        {
            get { return this.color_7; }
            set
            {
                this.color_7 = value;
                this.brush_7.Dispose( );
                this.brush_7 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置颜色8
        /// </summary>
        [Description( "获取或设置颜色8" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[176, 182, 189]" )]
        public virtual Color Color8
        {
            get { return this.color_8; }
            set
            {
                this.color_8 = value;
                this.brush_8.Dispose( );
                this.brush_8 = new SolidBrush( value );
                this.Invalidate( );
            }
        }

        #endregion


        #region Private tick timer

        /// <summary>
        /// Each tick converts MoveSpeed to degrees. For the default, 0.3 × 180 / π / 10 ≈ 1.72°, so
        /// at 20 ticks per second the impeller turns about 34° per second. A negative speed turns
        /// it at the same rate the other way.
        /// </summary>
        private void Timer_Tick( object sender, EventArgs e )
        {
            if (this.moveSpeed != 0f)
            {
                this.startAngle += (float)(this.moveSpeed * 180 / Math.PI / 10);
                // The wrap keeps startAngle within one turn either side of zero, so the float does
                // not keep growing. RotateTransform treats angles modulo 360, so the picture does
                // not jump when the value wraps.
                if (this.startAngle <= -360)
                {
                    this.startAngle += 360;
                }
                else if (this.startAngle >= 360)
                {
                    this.startAngle -= 360;
                }

                this.Invalidate( );
            }
        }

        #endregion

        #region Paint Method

        /// <summary>
        /// 重绘制控件的界面
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint( PaintEventArgs e )
        {
            // Quality settings are applied to the paint Graphics before drawing. base.OnPaint runs
            // last, so any Paint handlers draw on top of the blower.
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            PaintWelreTix(g,this.Width,this.Height);
            base.OnPaint( e );
        }

        /// <summary>
        /// 手动的指定宽高进行绘制当前的鼓风机控件
        /// </summary>
        /// <param name="g">GDI+绘图核心</param>
        /// <param name="width">仅进行绘制的时候的宽度</param>
        /// <param name="height">仅进行绘制的时候的高度</param>
        public void PaintWelreTix( Graphics g, int width, int height )
        {
            // When Authorization.iashdiadasbdnajsdhjaf returns false, the method returns before
            // any transform is applied and nothing is drawn.
            if (!Authorization.iashdiadasbdnajsdhjaf( ))
                return;

            // radius is the side of the square the blower fills: the smaller dimension less one.
            // Every shape below is a fraction of it. The origin moves to the centre of that
            // square, so coordinates run from -radius/2 to radius/2. Example: 160 by 220 gives
            // radius 159 and an origin at (79.5, 79.5), leaving 61 pixels under the square for the
            // caption.
            float radius = Math.Min( width - 1, height - 1 );
            g.TranslateTransform( radius / 2, radius / 2 );

            // The blend shades the duct across its thickness, with color_6 at both edges and
            // WhiteSmoke at 65 %. It overrides the two colours passed to each LinearGradientBrush
            // below, so color_1 has no visible effect there.
            ColorBlend colorBlend = new ColorBlend( );
            colorBlend.Positions = new float[] { 0f, 0.65f, 1.0f };
            colorBlend.Colors = new Color[] { this.color_6, Color.WhiteSmoke, this.color_6 };

            if (this.direction == GraphDirection.Leftward)
            {
                // Leftward: the duct runs from the centre to x = -0.49·radius, filling the band
                // from -0.35·radius+1 down to about -0.06·radius above the centre line, with the
                // gradient running vertically across it.
                LinearGradientBrush brush = new LinearGradientBrush( new PointF( 0, -radius * 0.06f ), new PointF( 0, -radius * 0.35f ), this.color_1, this.color_6 );
                brush.InterpolationColors = colorBlend;
                g.FillRectangle( brush, -radius * 0.49f, -radius * 0.35f + 1, radius * 0.49f, radius * 0.29f );
                brush.Dispose( );

                // A narrow brush_2 flange caps the open end of the duct. It is a few pixels taller
                // than the duct, so it shows as a rim.
                g.FillRectangle( this.brush_2, -radius * 0.5f - 1, -radius * 0.35f - 2, radius * 0.01f + 1, radius * 0.29f + 5 );
            }
            else if (this.direction == GraphDirection.Rightward)
            {
                // Rightward mirrors the left case: the duct spans x = 0 to 0.49·radius, and the
                // flange sits at its right end.
                LinearGradientBrush brush = new LinearGradientBrush( new PointF( 0, -radius * 0.06f ), new PointF( 0, -radius * 0.35f ), this.color_1, this.color_6 );
                brush.InterpolationColors = colorBlend;
                g.FillRectangle( brush, 0, -radius * 0.35f + 1, radius * 0.49f, radius * 0.29f );
                brush.Dispose( );

                g.FillRectangle( this.brush_2, radius * 0.49f - 1, -radius * 0.35f - 2, radius * 0.01f + 2, radius * 0.29f + 5 );
            }
            else if (this.direction == GraphDirection.Upward)
            {
                // The vertical outlets use the same band turned sideways, from x = 0.06·radius to
                // 0.35·radius, so here the gradient runs horizontally.
                LinearGradientBrush brush = new LinearGradientBrush( new PointF( radius * 0.06f, 0 ), new PointF( radius * 0.35f, 0 ), this.color_1, this.color_6 );
                brush.InterpolationColors = colorBlend;
                g.FillRectangle( brush, radius * 0.06f, -radius * 0.49f, radius * 0.29f, radius * 0.49f );
                brush.Dispose( );

                g.FillRectangle( this.brush_2, radius * 0.06f - 2, -radius * 0.5f - 1, radius * 0.29f + 5, radius * 0.01f + 2 );
            }
            else if (this.direction == GraphDirection.Downward)
            {
                LinearGradientBrush brush = new LinearGradientBrush( new PointF( radius * 0.06f, 0 ), new PointF( radius * 0.35f, 0 ), this.color_1, this.color_6 );
                brush.InterpolationColors = colorBlend;
                // Downward runs from the centre to y = 0.49·radius and puts the flange at the
                // bottom of the square.
                g.FillRectangle( brush, radius * 0.06f, 0, radius * 0.29f, radius * 0.49f );
                brush.Dispose( );

                g.FillRectangle( this.brush_2, radius * 0.06f - 2, radius * 0.49f - 1, radius * 0.29f + 5, radius * 0.01f + 2 );
            }

            if (this.direction != GraphDirection.Downward)
            {
                // The stand is a brush_7 frame with a narrower brush_8 panel from the centre line
                // to the bottom of the square, plus a wider brush_7 foot bar. It is drawn before
                // the housing discs so that they cover its top.
                g.FillRectangle( this.brush_7, -radius * 0.25f, +0, radius * 0.5f, radius * 0.49f - 1 );
                g.FillRectangle( this.brush_8, -radius * 0.23f, +0, radius * 0.46f, radius * 0.49f - 1 );
                g.FillRectangle( this.brush_7, -radius * 0.30f, radius * 0.47f, radius * 0.6f, radius * 0.02f + 1 );
            }

            // Three concentric discs, with diameters of 0.7, 0.56 and 0.42·radius, form the
            // housing. They are drawn after the duct and stand, so they hide the inner end of
            // both.
            g.FillEllipse( this.brush_1, -radius * 0.35f, -radius * 0.35f, radius * 0.7f, radius * 0.7f );
            g.FillEllipse( this.brush_2, -radius * 0.28f, -radius * 0.28f, radius * 0.56f, radius * 0.56f );
            g.FillEllipse( this.brush_3, -radius * 0.21f, -radius * 0.21f, radius * 0.42f, radius * 0.42f );

            // Only the impeller is rotated: the transform is turned by startAngle here and turned
            // back after the spokes.
            g.RotateTransform( this.startAngle );

            // Spoke thickness steps with size: a radius below 50 gives 1 px, below 100 gives 2 px,
            // otherwise 3 px. pen_1 is a shared field, so the width stays set until the next paint
            // changes it.
            if (radius < 50)
                this.pen_1.Width = 1;
            else if (radius < 100)
                this.pen_1.Width = 2;
            else
                this.pen_1.Width = 3;

            for (int i = 0; i < 4; i++)
            {
                g.DrawLine( this.pen_1, -radius * 0.20f, 0, radius * 0.20f, 0 );
                g.RotateTransform( 45f );
            }

            // These two rotations undo the 180° from the loop and then startAngle. Only the
            // translation remains, so the hub and caption are drawn upright.
            g.RotateTransform( -180 );
            g.RotateTransform( -this.startAngle );

            // The hub covers the centre of the spokes with discs in brush_3, brush_4, brush_3 and
            // brush_5, shrinking from 0.18 to 0.02·radius.
            g.FillEllipse( this.brush_3, -radius * 0.09f, -radius * 0.09f, radius * 0.18f, radius * 0.18f );
            g.FillEllipse( this.brush_4, -radius * 0.08f, -radius * 0.08f, radius * 0.16f, radius * 0.16f );
            g.FillEllipse( this.brush_3, -radius * 0.02f, -radius * 0.02f, radius * 0.04f, radius * 0.04f );
            g.FillEllipse( this.brush_5, -radius * 0.01f, -radius * 0.01f, radius * 0.02f, radius * 0.02f );

            // The caption is drawn only when the space below the square is taller than one line of
            // the font and Text is not empty. Its rectangle starts one pixel below the square and
            // is as wide as the square.
            if (height - radius > Font.Height)
            {
                if (!string.IsNullOrEmpty( Text ))
                {
                    // The text brush follows ForeColor on each paint and is disposed right after
                    // use, unlike the cached shape brushes.
                    using (Brush brush = new SolidBrush( ForeColor ))
                    {
                        g.DrawString( Text, Font, brush, new RectangleF( -radius / 2f, radius / 2 + 1, radius, Height - radius ), sf );
                    }
                }
            }

            // Moving the origin back returns the Graphics to the transform it had on entry. This
            // matters when a caller keeps drawing on the same Graphics after PaintWelreTix.
            g.TranslateTransform( -radius / 2, -radius / 2 );
        }
        #endregion

        #region Private Member

        /// <summary>
        /// Created in the constructor and reused for the centred caption.
        /// </summary>
        private StringFormat sf = null;
        
        /// <summary>
        /// Each colour field is paired with a brush of the same colour. The setters keep each pair
        /// in step, and the painter draws with the brush.
        /// </summary>
        private Color color_1 = Color.FromArgb(199, 205, 211);
        private Brush brush_1 = new SolidBrush( Color.FromArgb( 199, 205, 211 ) );

        private Color color_2 = Color.FromArgb( 135, 144, 156 );
        private Brush brush_2 = new SolidBrush( Color.FromArgb( 135, 144, 156 ) );

        private Color color_3 = Color.FromArgb( 208, 213, 220 );
        private Brush brush_3 = new SolidBrush( Color.FromArgb( 208, 213, 220 ) );

        /// <summary>
        /// Spoke pen. Its width is recomputed from the size on every paint, and its colour is set
        /// only here.
        /// </summary>
        private Pen pen_1 = new Pen( Color.FromArgb( 92, 100, 111 ), 3 );

        private Color color_4 = Color.FromArgb( 153, 160, 169 );
        private Brush brush_4 = new SolidBrush( Color.FromArgb( 153, 160, 169 ) );

        private Color color_5 = Color.FromArgb( 92, 100, 111 );
        private Brush brush_5 = new SolidBrush( Color.FromArgb( 92, 100, 111 ) );

        private Color color_6 = Color.FromArgb( 108, 114, 121 );

        private Color color_7 = Color.FromArgb( 158, 165, 173 );
        private Brush brush_7 = new SolidBrush( Color.FromArgb( 158, 165, 173 ) );

        private Color color_8 = Color.FromArgb( 176, 182, 189 );
        private Brush brush_8 = new SolidBrush( Color.FromArgb( 176, 182, 189 ) );

        /// <summary>
        /// These defaults match the DefaultValue attributes on ExportDirection and MoveSpeed.
        /// </summary>
        private GraphDirection direction = GraphDirection.Rightward;
        private float moveSpeed = 0.3f;
        /// <summary>
        /// Current impeller rotation in degrees. Only Timer_Tick changes it, and the wrap there
        /// keeps it between -360 and 360.
        /// </summary>
        private float startAngle = 0f;

        /// <summary>
        /// Created and started in the constructor; its Tick handler drives the animation.
        /// </summary>
        private Timer timer = null;

        #endregion
    }
}
