/*
 * Draws a tank: a vertical body with a pointed bottom, a liquid column whose height follows Value
 * as a percentage, elliptical rims for the body top and the liquid surface, a grey stand, and two
 * text labels. Each property setter stores its field and invalidates the control. OnPaint sets the
 * drawing quality and calls PaintWelreTix. PaintWelreTix recomputes all geometry from the size,
 * dockHeight, headTag and value on every call and paints back to front, so later shapes cover
 * earlier ones. Apart from the StringFormat, no drawing objects are kept between paints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace WelreTix
{
    /// <summary>
    /// 一个类似瓶子，罐子的控件，支持液位显示，支持设置渐变的颜色及文本标题
    /// </summary>
    [Description( "一个类似瓶子，罐子的控件，支持液位显示，支持设置渐变的颜色及文本标题" )]
    public partial class LanneliaBottle : UserControl
    {
        #region Constructor

        /// <summary>
        /// 实例化一个默认的瓶子控件
        /// </summary>
        public LanneliaBottle( )
        {
            // Applies the designer defaults, such as the transparent back colour, before the
            // styles below are set.
            InitializeComponent( );

            // One centred StringFormat is built once and reused on every paint for both labels.
            sf = new StringFormat( );
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The control paints itself in full. Double buffering avoids flicker, and ResizeRedraw
            // repaints on resize because every shape scales with the size.
            this.SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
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
        /// 获取或设置瓶子的液位值。
        /// </summary>
        [Description( "获取或设置瓶子的液位值。" )]
        [DefaultValue( typeof( double ), "60" )]
        [Category( "WelreTix" )]
        [Browsable( true )]
        public virtual double Value
        {
            get { return this.value; }
            set
            {
                // Values outside 0 to 100 are ignored and the old level stays. NaN fails both
                // comparisons, so it is dropped too.
                if (!(value >= 0 && value <= 100.0))
                    return;
                this.value = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置瓶子是否处于打开的状态。
        /// </summary>
        [Description( "获取或设置瓶子是否处于打开的状态。" )]
        [DefaultValue( typeof( bool ), "false" )]
        [Category( "WelreTix" )]
        [Browsable( true )]
        public virtual bool IsOpen
        {
            get { return this.isOpen; }
            set
            {
                this.isOpen = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置瓶子的标签信息，用于绘制在瓶子上的信息。
        /// </summary>
        [Description( "获取或设置瓶子的标签信息，用于绘制在瓶子上的信息。" )]
        [DefaultValue( typeof( string ), "" )]
        [Category( "WelreTix" )]
        [Browsable( true )]
        public virtual string BottleTag
        {
            get { return this.bottleTag; }
            set
            {
                this.bottleTag = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置瓶子的备注信息，用于绘制在瓶子顶部的信息。
        /// </summary>
        [Description( "获取或设置瓶子的备注信息，用于绘制在瓶子顶部的信息。" )]
        [DefaultValue( typeof( string ), "原料1" )]
        [Category( "WelreTix" )]
        [Browsable( true )]
        public virtual string HeadTag
        {
            get { return this.headTag; }
            set
            {
                this.headTag = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置控件底座的高度
        /// </summary>
        [Description( "获取或设置控件底座的高度" )]
        [Category( "WelreTix" )]
        [DefaultValue( 30.0f )]
        [Browsable( true )]
        public virtual float DockHeight
        {
            // PaintWelreTix reads values below 1 as a fraction of the height and other values as
            // pixels.
            get { return this.dockHeight; }
            set
            {
                this.dockHeight = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置前景色的边缘颜色内容
        /// </summary>
        [Description( "获取或设置前景色的边缘颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[194, 190, 77]" )]
        [Browsable( true )]
        public virtual Color ForeColorEdge
        {
            get { return this.foreColorEdge; }
            set
            {
                this.foreColorEdge = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置前景色的中心颜色内容
        /// </summary>
        [Description( "获取或设置前景色的中心颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[226, 221, 98]" )]
        [Browsable( true )]
        public virtual Color ForeColorCenter
        {
            get { return this.foreColorCenter; }
            set
            {
                this.foreColorCenter = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置前景色的顶部颜色内容
        /// </summary>
        [Description( "获取或设置前景色的顶部颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[243, 245, 139]" )]
        [Browsable( true )]
        public virtual Color ForeColorTop
        {
            get { return this.foreColorTop; }
            set
            {
                this.foreColorTop = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置背景色的边缘颜色内容
        /// </summary>
        [Description( "获取或设置背景色的边缘颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[142, 196, 216]" )]
        [Browsable( true )]
        public virtual Color BackColorEdge
        {
            get { return this.backColorEdge; }
            set
            {
                this.backColorEdge = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置背景色的中心颜色内容
        /// </summary>
        [Description( "获取或设置背景色的中心颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[240, 240, 240]" )]
        [Browsable( true )]
        public virtual Color BackColorCenter
        {
            get { return this.backColorCenter; }
            set
            {
                this.backColorCenter = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置背景色的顶部颜色内容
        /// </summary>
        [Description( "获取或设置背景色的顶部颜色内容" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[151, 232, 244]" )]
        [Browsable( true )]
        public virtual Color BackColorTop
        {
            get { return this.backColorTop; }
            set
            {
                this.backColorTop = value;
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
            // When Authorization.iashdiadasbdnajsdhjaf returns false, neither the quality settings
            // nor the drawing are applied.
            if (!Authorization.iashdiadasbdnajsdhjaf( ))
                return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            PaintWelreTix(g,this.Width,this.Height);
            base.OnPaint( e );
        }

        /// <summary>
        /// 手动的指定宽高进行绘制当前的瓶子控件
        /// </summary>
        /// <param name="g">GDI+绘图核心</param>
        /// <param name="width">仅进行绘制的时候的宽度</param>
        /// <param name="height">仅进行绘制的时候的高度</param>
        public void PaintWelreTix( Graphics g, int width, int height )
        {
            // The same check is repeated here because PaintWelreTix is public and can be called
            // directly with another Graphics.
            if (!Authorization.iashdiadasbdnajsdhjaf( ))
                return;

            // Nothing is drawn when either side is under 15 pixels.
            if (width < 15 || height < 15)
                return;

            // dockPx is the height of the pointed bottom and stand. Example: dockHeight 0.2 with
            // height 200 gives 40 px, and the default 30 gives 30 px.
            int dockPx = dockHeight < 1 ? (int)(dockHeight * height) : (int)dockHeight;
            // topPx leaves a 20 px band above the body, which is where headTag is drawn (y 0 to
            // 20). With no headTag the body starts at h1, just low enough for its top rim to fit.
            int topPx = 20;
            float wCenter = width / 2.0f;
            // h1 is half the height of every elliptical rim and uses integer division: width 100
            // gives 100 / 50 + 3 = 5.
            int h1 = width / 50 + 3;

            if (string.IsNullOrEmpty( headTag ))
                topPx = h1;

            // hPer is the y of the liquid surface. It moves from the bottom of the straight body
            // (height - dockPx) at value 0 up to topPx at 100. Example: height 200, dockPx 30,
            // topPx 20 and value 50 give 170 - 150 × 0.5 = 95.
            float hPer = height - dockPx - (height - dockPx - topPx) * Convert.ToSingle( value ) / 100;

            GraphicsPath path = new GraphicsPath( );

            // The body outline is a rectangle from topPx down to height - dockPx, closed by a
            // point at the bottom centre.
            path.AddPolygon( new PointF[]
                {
                    new PointF(0, topPx),   new PointF(0, height - dockPx),
                    new PointF(wCenter, height - 1),  new PointF(width-1, height-dockPx),
                    new PointF(width-1, topPx),   new PointF(0, topPx)
                } );

            // The two colours passed here are replaced by the blend below. The gradient runs
            // across the width, so edge, centre, edge colours give the body a rounded look.
            LinearGradientBrush brush2 = new LinearGradientBrush( new Point( 0, topPx ), new Point( width - 1, topPx ), Color.FromArgb( 142, 196, 216 ), Color.FromArgb( 240, 240, 240 ) );

            ColorBlend colorBlend = new ColorBlend( );
            colorBlend.Positions = new float[] { 0f, 0.5f, 1.0f };
            colorBlend.Colors = new Color[] { backColorEdge, backColorCenter, backColorEdge };
            brush2.InterpolationColors = colorBlend;
            g.FillPath( brush2, path );

            using (Brush sb = new SolidBrush( backColorTop ))
            {
                // The top rim ellipse is centred on topPx and reaches h1 above and below it.
                g.FillEllipse( sb, 1, topPx - h1, (width - 2), h1 * 2 );
            }


            // The liquid reuses the same path object and shape, starting at hPer instead of topPx,
            // and is painted over the empty body.
            path.Reset( );
            path.AddPolygon
            (
                new PointF[]
                {
                    new PointF(0, hPer),   new PointF(0, height-dockPx),
                    new PointF(wCenter, height-1),   new PointF(width-1, height-dockPx),
                    new PointF(width-1, hPer),   new PointF(0, hPer)
                }
            );

            // The same brush is reused with the liquid colours swapped into the blend, and it is
            // disposed only after this second fill.
            colorBlend.Colors = new Color[] { foreColorEdge, foreColorCenter, foreColorEdge };
            brush2.InterpolationColors = colorBlend;
            g.FillPath( brush2, path );

            brush2.Dispose( );
            using (Brush fb = new SolidBrush( foreColorTop ))
            {
                // The liquid surface rim is centred on hPer, so it sits over the top edge of the
                // liquid.
                g.FillEllipse( fb, 1, hPer - h1, (width - 2), h1 * 2 );
            }

            path.Reset( );
            // The pointed bottom is repainted in foreColorEdge whatever the level. The arc from 0°
            // to 180° is the lower half of an ellipse at height - dockPx, so the top edge of the
            // point curves like the rims.
            path.AddPolygon( new PointF[]
                {
                    new PointF(0, height - dockPx),
                    new PointF(wCenter, height-1),
                    new PointF(width-1, height-dockPx)
                } );
            path.AddArc( 0, height - dockPx - h1, width, h1 * 2, 0, 180 );

            using (Brush bLine = new SolidBrush( foreColorEdge ))
            {
                g.FillPath( bLine, path );
            }

            path.Reset( );
            // The stand covers the middle half of the width, from halfway down the dock (dockPx /
            // 2 uses integer division, so 30 gives 15) to the bottom. The lower-half arc of height
            // 2·h1 shapes its top, and FillPath closes the figure.
            path.AddLines( new PointF[]
                {
                    new PointF(width / 4.0f, height - dockPx / 2),
                    new PointF(width / 4.0f, height-1),
                    new PointF(width * 3 / 4.0f, height-1),
                    new PointF(width * 3 / 4.0f, height - dockPx / 2)
                } );
            path.AddArc( width / 4.0f, height - dockPx / 2 - h1 - 1, width / 2.0f, (h1 * 2), 0, 180 );
            // The stand is drawn after the pointed bottom, so it covers the lower middle of the
            // point.
            g.FillPath( Brushes.DimGray, path );

            using (Brush foreBrush = new SolidBrush( this.ForeColor ))
            {
                // bottleTag is drawn in a 20 px band starting at y 26, and headTag in the band
                // from y 0. Both rectangles extend 10 px past each side, so centred text has a
                // little extra room before it wraps.
                if (!string.IsNullOrEmpty( bottleTag ))
                {
                    g.DrawString( bottleTag, this.Font, foreBrush, new Rectangle( -10, 26, width + 20, 20 ), sf );
                }
                if (!string.IsNullOrEmpty( headTag ))
                {
                    g.DrawString( headTag, this.Font, foreBrush, new Rectangle( -10, 0, width + 20, 20 ), sf );
                }
            }

            // The single path is reset and reused for each shape above, so it is disposed only
            // once, at the end.
            path.Dispose( );
        }

        #endregion

        #region Private Member

        private System.Drawing.StringFormat sf;

        /// <summary>
        /// Three fore colours shade the liquid and three back colours shade the empty body. In each
        /// set, edge and centre feed the horizontal blend, and top fills the rim ellipse.
        /// </summary>
        private Color foreColorTop = Color.FromArgb( 243, 245, 139 );
        private Color foreColorEdge = Color.FromArgb( 194, 190, 77 );
        private Color foreColorCenter = Color.FromArgb( 226, 221, 98 );

        private Color backColorTop = Color.FromArgb( 151, 232, 244 );
        private Color backColorEdge = Color.FromArgb( 142, 196, 216 );
        private Color backColorCenter = Color.FromArgb( 240, 240, 240 );


        /// <summary>
        /// Liquid level as a percentage. The Value setter keeps it within 0 to 100.
        /// </summary>
        private double value = 50.0;
        private bool isOpen = false;
        private string bottleTag = "";
        private string headTag = "原料1";
        /// <summary>
        /// Read as a fraction of the height when below 1, otherwise as pixels.
        /// </summary>
        private float dockHeight = 30.0f;

        #endregion
    }
}
