/*
 * Draws a two-part badge: a left block holding Text and a right block holding RightText, each a
 * rounded gradient shape sized from the measured string width plus padding on both sides. Each
 * property setter stores its value and invalidates, so every change goes through OnPaint, which
 * sets the Graphics quality options and then calls PaintWelreTix. With AutoSize on and no Fill
 * docking, PaintWelreTix first makes the control exactly as wide as the two parts together,
 * returning without drawing until the paint after the resize. Mouse enter and leave track hover
 * only while ButtonHoverStyle is on, and that state only changes the right block's colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTix
{
    /// <summary>
    /// HSL自定义控件的徽章功能
    /// </summary>
    [DefaultEvent( "Click" )]
    [DefaultBindingProperty( "Text" )]
    [DefaultProperty( "Text" )]
    public class LanneliaBadge : UserControl
    {
        #region Constructor

        /// <summary>
        /// 实例化一个自定义的控件
        /// </summary>
        public LanneliaBadge( )
        {
            // Runs first so the font, size and transparent back colour it sets are in place before
            // the styles and defaults below are applied.
            InitializeComponent( );

            // One centred format is built here and reused by both DrawString calls in
            // PaintWelreTix, instead of being made on every paint.
            format_center = new StringFormat( );
            format_center.Alignment = StringAlignment.Center;
            format_center.LineAlignment = StringAlignment.Center;
            
            // 减少控件闪烁
            SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true );
            // ResizeRedraw makes a width change repaint the whole control, which the AutoSize path
            // in PaintWelreTix needs to finish drawing after it changes Width.
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );

            // Matches the DefaultValue of White declared on ForeColor, so the designer treats
            // white as the unchanged value.
            this.ForeColor = Color.White;
            // Matches DefaultValue(true) on AutoSize; with it on, PaintWelreTix resizes the width
            // to fit the text.
            this.AutoSize = true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取或设置控件的背景色
        /// </summary>
        [Browsable( true )]
        [Description( "获取或设置控件的背景色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "Transparent" )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public override Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        /// <summary>
        /// 获取或设置当前控件的大小是否自动
        /// </summary>
        [Browsable( true )]
        [Description( "获取或设置当前控件的大小是否自动" )]
        [Category( "WelreTix" )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        [DefaultValue( true )]
        public override bool AutoSize
        {
            get => base.AutoSize;
            set => base.AutoSize = value;
        }

        /// <summary>
        /// 获取或设置当前控件的文本
        /// </summary>
        [Browsable( true )]
        [Description( "获取或设置当前控件的文本" )]
        [Category( "WelreTix" )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        [Bindable( true )]
        [DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Invalidate is needed because the badge width and left block depend on Text, and
                // the base setter alone would not repaint this custom-drawn control.
                base.Text = value;
                this.Invalidate( );
            }

        }

        /// <summary>
        /// 获取或设置控件的前景色
        /// </summary>
        [Browsable( true )]
        [Description( "获取或设置控件的前景色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "White" )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public override Color ForeColor
        {
            get => base.ForeColor;
            set => base.ForeColor = value;
        }

        /// <summary>
        /// 获取或设置当前徽章的右侧的文本
        /// </summary>
        [Description( "获取或设置当前徽章的右侧的文本" )]
        [Category( "WelreTix" )]
        [DefaultValue( "v1.0.0" )]
        public virtual string RightText
        {
            get => rightText;
            set
            {
                // A null or empty value removes the right block entirely, since PaintWelreTix then
                // leaves its width at 0.
                rightText = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置当前的绘制的文本的左右侧的间隙
        /// </summary>
        [Description( "获取或设置当前的绘制的文本的左右侧的间隙" )]
        [Category( "WelreTix" )]
        [DefaultValue( 3 )]
        public virtual int SpaceWidth
        {
            get => spaceWidth;
            set
            {
                // Added twice per non-empty part, once on each side; with 3, a 40 pixel string
                // gives a 46 pixel block.
                spaceWidth = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置当前的四个圆角的弧度大小
        /// </summary>
        [Description( "获取或设置当前的四个圆角的弧度大小" )]
        [Category( "WelreTix" )]
        [DefaultValue( 3 )]
        public virtual int RoundCorner
        {
            get => roundCorner;
            set
            {
                // Passed straight to LanneliaHelper.GetRoundRectange for both blocks.
                roundCorner = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置左侧说明文本的背景颜色
        /// </summary>
        [Description( "获取或设置左侧说明文本的背景颜色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[79, 79, 79]" )]
        public virtual Color LeftBackground
        {
            get => leftBackground;
            set
            {
                leftBackground = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置右侧说明文本的背景颜色
        /// </summary>
        [Description( "获取或设置右侧说明文本的背景颜色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "[2, 115, 179 ]" )]
        public virtual Color RightBackground
        {
            get => rightBackground;
            set
            {
                rightBackground = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置右侧说明文本的前景色
        /// </summary>
        [Description( "获取或设置右侧说明文本的前景色" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( Color ), "White" )]
        public virtual Color RightForeground
        {
            get => rightForeground;
            set
            {
                rightForeground = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置当前绘图的像素偏移情况，设置为HighQuality时，边界不会模式处理，会很清晰
        /// </summary>
        [Description( "获取或设置当前绘图的像素偏移情况，设置为HighQuality时，边界不会模式处理，会很清晰" )]
        [Category( "WelreTix" )]
        [DefaultValue( typeof( PixelOffsetMode ), "None" )]
        public virtual PixelOffsetMode PixelOffset
        {
            get => pixelOffsetMode;
            set
            {
                // Only read in OnPaint, where it is copied onto the Graphics before drawing.
                pixelOffsetMode = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// 获取或设置是否启用按钮悬浮样式，当你只使用右半部分的文本时，可以启用按钮的悬浮样式，设置True之后，当鼠标悬浮时，背景色会轻微的变化。
        /// </summary>
        [Description( "获取或设置是否启用按钮悬浮样式，当你只使用右半部分的文本时，可以启用按钮的悬浮样式，设置True之后，当鼠标悬浮时，背景色会轻微的变化。" )]
        [Category( "WelreTix" )]
        [DefaultValue( false )]
        public virtual bool ButtonHoverStyle
        {
            get => useButtonHoverStyle;
            set
            {
                // Does not invalidate; the change shows on the next paint, and hover tracking
                // begins only with the next mouse enter.
                useButtonHoverStyle = value;
            }
        }
        #endregion

        #region Mouse Event

        /// <summary>
        /// 当鼠标进入控件时触发的事件
        /// </summary>
        /// <param name="e">鼠标的事件</param>
        protected override void OnMouseEnter( EventArgs e )
        {
            base.OnMouseEnter( e );
            // isMouseOver is only updated while the style is on. A value left true after turning
            // it off has no effect, because the paint code tests both flags.
            if (useButtonHoverStyle)
            {
                isMouseOver = true;
                this.Invalidate( );
            }
        }
        /// <summary>
        /// 当鼠标离开控件时触发的事件
        /// </summary>
        /// <param name="e">鼠标的事件</param>
        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
            if (useButtonHoverStyle)
            {
                isMouseOver = false;
                this.Invalidate( );
            }
        }
        #endregion

        #region Draw Bitmap

        /// <summary>
        /// 重新绘制控件的外观
        /// </summary>
        /// <param name="e">绘制的事件</param>
        protected override void OnPaint( PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            // These settings are applied before drawing, and base.OnPaint runs afterwards, so
            // Paint event handlers draw on top of the badge.
            g.SmoothingMode = SmoothingMode.AntiAlias;      //抗锯齿
            g.PixelOffsetMode = pixelOffsetMode;          // 像素效果
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Width and Height are passed here; the method may still change Width itself when
            // AutoSize applies.
            PaintWelreTix( g, Width, Height );

            base.OnPaint( e );
        }
        /// <summary>
        /// 绘制当前的控件的图形信息
        /// </summary>
        /// <param name="g">绘图的对象</param>
        /// <param name="width">控件的宽度</param>
        /// <param name="height">控件的高度</param>
        public void PaintWelreTix( Graphics g, int width, int height )
        {
            // Nothing is drawn when this call returns false; the same check is repeated after the
            // sizing step.
            if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

            // 计算绘图的区域
            int left = 0;
            int right = 0;
            if (!string.IsNullOrEmpty( Text ))
            {
                // The float width is truncated, then padding added: a measured 25.6 with
                // spaceWidth 3 gives 25 + 6 = 31.
                left = (int)g.MeasureString( Text, Font ).Width;
                left += spaceWidth * 2;
            }

            if (!string.IsNullOrEmpty( rightText ))
            {
                right = (int)g.MeasureString( rightText, Font ).Width;
                right += spaceWidth * 2;
            }

            // With both strings empty total would be 0; it is raised to 3 so the control keeps a
            // minimum width.
            int total = left + right;
            if (total < 3) total = 3;

            // With Fill docking the width comes from the parent, so resizing is skipped and the
            // right block stretches to the remaining width.
            if (AutoSize && Dock != DockStyle.Fill)
            {
                // 修改当前控件的宽度
                if (total != width)
                {
                    // Example: left 31 and right 46 give 77; a 117 wide control is set to 77 and
                    // this pass stops. The resize repaints, and the next pass finds total equal to
                    // width and draws.
                    Width = total;
                    return;
                }
            }


            if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

           
            // 绘制控件区域
            GraphicsPath gallery = new GraphicsPath( );
            if (left > 0)
            {
                if (right > 0)
                {
                    // When both parts exist, the left path uses the corner flags
                    // true,false,false,true and the right path the opposite pattern, so each flag
                    // is set on exactly one side. The left rectangle is one pixel wider than left
                    // and is overdrawn by the right block starting at x = left.
                    gallery = LanneliaHelper.GetRoundRectange( new Rectangle( 0, 0, left + 1, height ), roundCorner, true, false, false, true );
                }
                else
                {
                    gallery = LanneliaHelper.GetRoundRectange( new Rectangle( 0, 0, left, height ), roundCorner, true, true, true, true );
                }

                // 绘制位图的背景
                using (LinearGradientBrush brush = new LinearGradientBrush( new PointF( 0, height - 1 ), new PointF( 0f, 0f ), leftBackground, LanneliaHelper.GetColorOffset( leftBackground, height - 1 ) ))
                {
                    g.FillPath( brush, gallery );
                }

                // 绘制位图的文字
                using (Brush brush = new SolidBrush( ForeColor ))
                {
                    g.DrawString( Text, Font, brush, new Rectangle( 0, 0, left + 1, height - 1 ), format_center );
                }
            }

            // Disposes the path held at this point: the left block path, or the path created above
            // when there is no left block.
            gallery.Dispose( );


            if (right > 0)
            {
                // 绘制控件区域
                if (left > 0)
                {
                    // The right block starts at x = left and takes the rest of the given width.
                    // After the AutoSize step that rest equals right.
                    gallery = LanneliaHelper.GetRoundRectange( new Rectangle( left, 0, width - left, height ), roundCorner, false, true, true, false );
                }
                else
                {
                    gallery = LanneliaHelper.GetRoundRectange( new Rectangle( left, 0, width - left, height ), roundCorner, true, true, true, true );
                }

                // 绘制位图的背景
                Color backColor = useButtonHoverStyle && isMouseOver ? LanneliaHelper.GetColorOffset( rightBackground, 20 ) : rightBackground;
                using (LinearGradientBrush brush = new LinearGradientBrush( new PointF( 0, height - 1 ), new PointF( 0f, 0f ), backColor, LanneliaHelper.GetColorOffset( backColor, height - 1 ) ))
                {
                    g.FillPath( brush, gallery );
                }

                // 绘制位图的文字
                using (Brush brush = new SolidBrush( rightForeground ))
                {
                    // The text rectangle is one pixel narrower and shorter than the block,
                    // matching the left text's height - 1 bound.
                    g.DrawString( rightText, Font, brush, new Rectangle( left, 0, width - left - 1, height - 1 ), format_center );
                }

                gallery.Dispose( );
            }
        }

        /// <summary>
        /// 执行一次鼠标点击事件
        /// </summary>
        public void PerformClick( )
        {
            // Raises Click through OnClick without any mouse input, so Click handlers run as if
            // the badge were clicked.
            OnClick( new EventArgs( ) );
        }

        #endregion
        /// <summary>
        /// 释放本对象的相关资源
        /// </summary>
        /// <param name="disposing">释放信号</param>
        protected override void Dispose( bool disposing )
        {
            // components is only disposed when non-null; managed resources are released only when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer setup: transparent back colour, a 9 point regular font and an initial 117 by 23
        /// size, which AutoSize can later change on paint.
        /// </summary>
        private void InitializeComponent( )
        {
            SuspendLayout( );
            // 
            // LanneliaBadge
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)) );
            Name = "LanneliaBadge";
            Size = new System.Drawing.Size( 117, 23 );
            ResumeLayout( false );

        }

        #region Private Member

        /// <summary>
        /// Created in the constructor and not disposed in the shown Dispose.
        /// </summary>
        private StringFormat format_center = null;
        /// <summary>
        /// These initial values match the DefaultValue attributes on the matching properties, so
        /// designer serialization only writes values that were changed.
        /// </summary>
        private string rightText = "v1.0.0";
        private int spaceWidth = 3;
        private int roundCorner = 3;
        private System.Drawing.Color leftBackground = System.Drawing.Color.FromArgb( 79, 79, 79 );
        private System.Drawing.Color rightBackground = System.Drawing.Color.FromArgb( 2, 115, 179 );
        private System.Drawing.Color rightForeground = System.Drawing.Color.White;
        private System.Drawing.Drawing2D.PixelOffsetMode pixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
        /// <summary>
        /// Read only in PaintWelreTix, and then only together with useButtonHoverStyle.
        /// </summary>
        private bool isMouseOver = false;
        private bool useButtonHoverStyle = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }

}
