/*
 * Draws a value as a cylindrical battery gauge on a WinForms user control, optionally rotated and
 * labeled with formatted text. Setting Value either repaints at once or queues a thread-pool loop
 * that walks the painted value toward the target in small steps, invoking Invalidate on the UI
 * thread after each step. OnPaint hands off to PaintWelreTix, which picks the orientation, calls
 * PaintMain to draw the shell and the filled level, then draws the label. The fill color comes
 * from comparing the target value against four fractional thresholds of the min–max range. A
 * version counter shared by the Value setter and the worker lets a newer value cancel an older
 * animation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace WelreTix
{
	/// <summary>
	/// 一个电池控件，类似进度条，可以设置颜色，设置进度条的格式化操作
	/// </summary>
	[Description( "一个电池控件，类似进度条，可以设置颜色，设置进度条的格式化操作" )]
	public class LanneliaBattery : UserControl
	{
		public LanneliaBattery( )
		{
			InitializeComponent( );

			// One centered StringFormat is reused for every label draw, so text sits in the middle
			// of its layout rectangle.
			sf = new StringFormat( );
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
            // UserPaint with transparent back-color support lets OnPaint draw everything itself
            // over a see-through background; ResizeRedraw repaints on every size change, and
            // double buffering keeps animation steps from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            hybirdLock = new object();
            // Cached delegate that the animation thread passes to Invoke, so each step marshals a
            // repaint onto the UI thread.
            m_UpdateAction = new Action( this.Invalidate );
		}
		

		#region Public Properties

        /// <summary>
        /// 获取或设置控件的背景色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "Transparent" )]
        [Description( "获取或设置控件的背景色" )]
		[ Category( "WelreTix" ) ]
		[ EditorBrowsable( EditorBrowsableState.Always )]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

        /// <summary>
        /// 获取或设置电池的背景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "[142, 196, 216]" )]
        [Description( "获取或设置电池的背景颜色" )]
		[ Category( "WelreTix" ) ]
		public virtual Color BatteryBackColor
		{
			get { return batteryBackEdgeColor; }
			set 
			{
				// One color drives both the solid brush and the pen; the previous GDI objects are
				// disposed before being replaced.
				batteryBackEdgeColor = value;
				batteryBackBrush.Dispose();
				batteryBackBrush = new SolidBrush( value );

				batteryBackPen.Dispose();
				batteryBackPen = new Pen( value );
				this.Invalidate();

			}
		}

        /// <summary>
        /// 获取或设置当前的数值
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0f )]
        [Description( "获取或设置当前的数值" )]
		[ Category( "WelreTix" ) ]
		public virtual float Value
		{
			get { return value_now; }
			set
			{
				// Assigning the current value does nothing: no animation is queued and no repaint
				// happens.
				if (value != value_now)
				{
					value_now = value;
					if (isUseAnimation)
					{
						// Incrementing the version before queuing means any worker still running
						// for an earlier value sees a mismatch and stops, so only the newest
						// worker moves value_paint.
						int _version = Interlocked.Increment( ref this.m_version );
						System.Threading.ThreadPool.QueueUserWorkItem( new System.Threading.WaitCallback( ThreadPoolUpdateProgress ), _version );
					}
					else
					{
						// Without animation the painted value jumps straight to the target.
						value_paint = value;
						this.Invalidate( );
					}
				}
			}
		}

        /// <summary>
        /// 获取或设置当前数值的最大值
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 100f )]
        [Description( "获取或设置当前数值的最大值" )]
		[ Category( "WelreTix" ) ]
		public virtual float ValueMax
		{
			// ValueMin and ValueMax set the range that both the fill height and the threshold
			// colors are scaled against.
			get { return value_max; }
			set { value_max = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置当前数值的最小值
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0f )]
        [Description( "获取或设置当前数值的最小值" )]
		[ Category( "WelreTix" ) ]
		public virtual float ValueMin
		{
			get { return value_min; }
			set { value_min = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池控件是否是横向的还是纵向的
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( LanneliaDirectionStyle ), "Horizontal" )]
        [Description( "获取或设置电池控件是否是横向的还是纵向的" )]
		[ Category( "WelreTix" ) ]
		public virtual LanneliaDirectionStyle BatteryStyle
		{
			get { return lanneliaValvesStyle; }
			set { lanneliaValvesStyle = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置是否显示文本提示信息的文本
        /// </summary>
        [Browsable( true )]
        [DefaultValue( false )]
        [Description( "获取或设置是否显示文本提示信息的文本" )]
		[ Category( "WelreTix" ) ]
		public virtual bool IsTextRender
		{
			get { return isTextRender; }
			set { isTextRender = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置显示的文本的信息内容
        /// </summary>
        [Browsable( true )]
        [DefaultValue( "{0} %" )]
        [Description( "获取或设置显示的文本的信息内容" )]
		[ Category( "WelreTix" ) ]
		public virtual string StringFormat
		{
			// The format receives value_now as {0}, the raw value rather than a share of the
			// range; with the default "{0} %" and a value of 42 the label reads "42 %".
			get { return stringFormat; }
			set { stringFormat = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第一区间的前景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue(typeof(Color), "Green" )]
        [Description( "获取或设置电池的第一区间的前景颜色" )]
		[ Category( "WelreTix" ) ]
		public virtual Color Color1
		{
			get { return color_1; }
			set { color_1 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第二区间的前景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "LimeGreen" )]
        [Description( "获取或设置电池的第二区间的前景颜色" )]
        [Category( "WelreTix" )]
		public virtual Color Color2
		{
			get { return color_2; }
			set { color_2 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第三区间的前景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "Orange" )]
        [Description( "获取或设置电池的第三区间的前景颜色" )]
        [Category( "WelreTix" )]
		public virtual Color Color3
		{
			get { return color_3; }
			set { color_3 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第四区间的前景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "Tomato" )]
        [Description( "获取或设置电池的第四区间的前景颜色" )]
        [Category( "WelreTix" )]
        public virtual Color Color4
        {
            get { return color_4; }
            set { color_4 = value; this.Invalidate(); }
        }

        /// <summary>
        /// 获取或设置电池的第五区间的前景颜色
        /// </summary>
        [Browsable( true )]
        [DefaultValue( typeof( Color ), "Red" )]
        [Description( "获取或设置电池的第五区间的前景颜色" )]
		[ Category( "WelreTix" ) ]
		public virtual Color Color5
		{
			get { return color_5; }
			set { color_5 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第一区间和第二区间的分割值的百分比，默认0.85
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0.85f )]
        [Description( "获取或设置电池的第一区间和第二区间的分割值的百分比，默认0.85" )]
		[ Category( "WelreTix" ) ]
		public virtual float Separatrix1
		{
			// Separatrix values are fractions of the range, not raw values: with min 0, max 200
			// and Separatrix1 0.85, values above 170 use Color1.
			get { return value_color1; }
			set { value_color1 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第二区间和第三区间的分割值的百分比，默认0.60
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0.6f )]
        [Description( "获取或设置电池的第二区间和第三区间的分割值的百分比，默认0.60" )]
		[ Category( "WelreTix" ) ]
		public virtual float Separatrix2
		{
			get { return value_color2; }
			set { value_color2 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第三区间和第四区间的分割值的百分比，默认0.40
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0.4f )]
        [Description( "获取或设置电池的第三区间和第四区间的分割值的百分比，默认0.40" )]
		[ Category( "WelreTix" ) ]
		public virtual float Separatrix3
		{
			get { return value_color3; }
			set { value_color3 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置电池的第四区间和第五区间的分割值的百分比，默认0.15
        /// </summary>
        [Browsable( true )]
        [DefaultValue( 0.15f )]
        [Description( "获取或设置电池的第四区间和第五区间的分割值的百分比，默认0.15" )]
		[ Category( "WelreTix" ) ]
		public virtual float Separatrix4
		{
			get { return value_color4; }
			set { value_color4 = value; this.Invalidate( ); }
		}

        /// <summary>
        /// 获取或设置当前的控件是否启用动画信息
        /// </summary>
        [Browsable( true )]
        [DefaultValue( true )]
        [Description( "获取或设置当前的控件是否启用动画信息" )]
		[ Category( "WelreTix" ) ]
		public virtual bool UseAnimation
		{
			get { return isUseAnimation; }
			// Only later Value assignments are affected; an animation already running carries on.
			set { isUseAnimation = value; }
		}

		#endregion

		#region Public Method

		/// <summary>
		/// 重写自定义的绘制操作
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs e )
		{
			// Nothing is drawn when Authorization.iashdiadasbdnajsdhjaf returns false.
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

			// base.OnPaint runs after the custom drawing, so Paint event handlers draw on top of
			// the gauge.
			PaintWelreTix( g, this.Width, this.Height );
			base.OnPaint( e );
		}


		/// <summary>
		/// 绘制自定义的控件信息
		/// </summary>
		/// <param name="g">绘图机面</param>
		/// <param name="width">宽度</param>
		/// <param name="height">高度</param>
		public void PaintWelreTix( Graphics g, int width, int height )
		{
			// Being public, this can render onto any Graphics of the given size; it repeats the
			// same check and draws nothing when that returns false.
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

			RectangleF rectangle = new RectangleF();
			// In Horizontal style PaintMain works in the control's own coordinates, terminal at
			// the top, and the label rectangle covers the lower 90% where the body is.
			if (lanneliaValvesStyle == LanneliaDirectionStyle.Horizontal)
			{
				rectangle = new RectangleF( 0, height * 0.1f, width, height * 0.9f );
				PaintMain( g, width, height );
			}
			else
			{
				rectangle = new RectangleF( 0, 0, width * 0.9f, height );
				// Translating by width and rotating 90° maps a local point (x, y) to (width - y,
				// x), so width and height are swapped in the call and the terminal ends up at the
				// right edge.
				g.TranslateTransform( width, 0 );
				g.RotateTransform( 90f );
				PaintMain( g, height, width );
				// Clearing the transform keeps the label below from being rotated.
				g.ResetTransform( );
			}

			if (isTextRender)
			{
				using (Brush brush = new SolidBrush( this.ForeColor ))
				{
					// The label uses value_now, so during animation it already shows the target
					// while the fill is still moving.
					g.DrawString( string.Format( stringFormat, value_now ), this.Font, brush, rectangle, sf );
				}
			}
		}

		/// <summary>
		/// Lays everything out as fractions of height: terminal from about 0.02 to 0.105, body from
		/// 0.1 to 0.96, bottom ellipse to 0.99. The empty shell is drawn first in the back color,
		/// then the filled part over it.
		/// </summary>
		private void PaintMain( Graphics g, float width, float height )
		{
			// Moving the origin to the horizontal center lets every shape be placed symmetrically
			// with ±width/2; the last line undoes this shift.
			g.TranslateTransform( width / 2, 0 );

			ColorBlend blend = new ColorBlend( );
			// The gradient brightens to WhiteSmoke at 75% across, giving a cylindrical highlight;
			// the same blend is reused with the fill color further down.
			blend.Positions = new float[] { 0f, 0.75f, 1.0f };
			blend.Colors = new Color[] { batteryBackEdgeColor, Color.WhiteSmoke, batteryBackEdgeColor };

			LinearGradientBrush brush2 = new LinearGradientBrush( new PointF( -width / 2, 0 ), new PointF( width / 2, 0 ), Color.FromArgb( 247, 252, 253 ), Color.WhiteSmoke );
			brush2.InterpolationColors = blend;
			g.FillEllipse( brush2, -width / 2 - 1, height * 0.93f, width + 1, height * 0.06f );
			g.DrawEllipse( batteryBackPen, -width / 2 - 1, height * 0.93f, width + 1, height * 0.06f );
			g.FillRectangle( brush2, -width / 2 - 1, height * 0.1f, width + 1, height * 0.86f );
			// The solid ellipse at the top of the body reads as the cylinder's top face.
			g.FillEllipse( batteryBackBrush, -width / 2 - 1, height * 0.07f, width + 1, height * 0.06f );
			brush2.Dispose( );

			// A narrower cylinder, 30% of the width, forms the terminal cap.
			brush2 = new LinearGradientBrush( new PointF( -width * 0.15f, 0 ), new PointF( width * 0.15f, 0 ), Color.FromArgb( 247, 252, 253 ), Color.WhiteSmoke );
			brush2.InterpolationColors = blend;
			g.FillEllipse( brush2, -width * 0.15f, height * 0.085f, width * 0.3f, height * 0.02f );
			g.FillRectangle( brush2, -width * 0.15f, height * 0.03f, width * 0.3f, height * 0.065f );
			g.FillEllipse( batteryBackBrush, -width * 0.15f, height * 0.02f, width * 0.3f, height * 0.02f );
			brush2.Dispose( );


			// The fill color is chosen from value_now, the target, not from the animated value.
			Color edgeColor = getColorFromValue( value_now );
			blend.Colors = new Color[] { edgeColor, Color.WhiteSmoke, edgeColor };

			// tailHeight is the y of the fill surface, measured up from the body's bottom.
			// Example: height 171, range 0–100, value_paint 25 gives 147.06 - 36.765 + 17.1 =
			// 127.395.
			float tailHeight = height * 0.86f - ( this.value_paint - this.value_min ) / ( this.value_max - this.value_min ) * height * 0.86f + height * 0.1f;
			// Clamping keeps the surface inside the body when the value lies outside min–max.
			if (tailHeight < height * 0.1f) tailHeight = height * 0.1f;
			if (tailHeight > height * 0.96f) tailHeight = height * 0.96f;

			brush2 = new LinearGradientBrush( new PointF( -width / 2, 0 ), new PointF( width / 2, 0 ), Color.FromArgb( 247, 252, 253 ), Color.WhiteSmoke );
			brush2.InterpolationColors = blend;
			g.FillEllipse( brush2, -width / 2 - 1, height * 0.93f, width + 1, height * 0.06f );
			using (Pen pen = new Pen( edgeColor ))
			{
				g.DrawEllipse( pen, -width / 2 - 1, height * 0.93f, width + 1, height * 0.06f );
			}
			// Rectangle height is 0.86h - (tail - 0.1h) = 0.96h - tail, so the fill always reaches
			// the body's bottom.
			g.FillRectangle( brush2, -width / 2 - 1, tailHeight, width + 1, height * 0.86f - ( tailHeight - height * 0.1f ) );

			using (Brush sb = new SolidBrush( edgeColor ))
			{
				// A solid ellipse centered on the surface forms the fill's top face.
				g.FillEllipse( sb, -width / 2 - 1, tailHeight - height * 0.03f, width + 1, height * 0.06f );
			}
			brush2.Dispose( );

			g.TranslateTransform( -width / 2, 0 );
		}

		private Color getColorFromValue( float value )
		{
			// Thresholds are tested from highest down and the first strict match wins, so a value
			// equal to a threshold falls to the next band. With defaults on 0–100: 90 gives
			// Color1, 85 gives Color2, 50 gives Color3, 20 gives Color4, 15 or less gives Color5.
			// The cascade assumes the separatrix values decrease from 1 to 4.
			if (value > (this.value_max - this.value_min) * value_color1 + this.value_min) return color_1;
			else if (value > (this.value_max - this.value_min) * value_color2 + this.value_min) return color_2;
			else if (value > (this.value_max - this.value_min) * value_color3 + this.value_min) return color_3;
			else if (value > (this.value_max - this.value_min) * value_color4 + this.value_min) return color_4;
			else return color_5;
		}

		#endregion

		#region ThreadPool Update


		/// <summary>
		/// The step size is one tenth of the starting gap, so the fill reaches the target in about
		/// ten steps of roughly 17 ms; 0 to 50 moves 5 per step. The last step is capped to the
		/// remaining gap, landing exactly on value_now.
		/// </summary>
		private void ThreadPoolUpdateProgress( object obj )
		{
			try
			{
				int _version = (int)obj;
				if (value_paint == value_now) return;
				float speed = Math.Abs( value_paint - value_now ) / 10f;
				// A zero step would never close the gap, so the loop could not end.
				if (speed == 0f) speed = 1f;

				while (value_paint != value_now)
				{
                    System.Threading.Thread.Sleep(17);

					// Checking the version before and after each step lets a newer Value abandon
					// this loop.
					if (_version != m_version)
					{
						break;
					}
					lock (hybirdLock)
					{
						float value = 0;
						if (value_paint > value_now)
						{
							float _value = value_paint - value_now;
							if (_value > speed) _value = speed;
							value = value_paint - _value;
						}
						else
						{
							float _value = value_now - value_paint;
							if (_value > speed) _value = speed;
							value = value_paint + _value;
						}

						value_paint = value;
					}
					if (_version == m_version)
					{
						// Invoke waits for the UI thread to repaint; with no handle yet, the value
						// still advances but nothing is repainted.
						if(this.IsHandleCreated)this.Invoke( m_UpdateAction );
					}
					else
					{
						break;
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Private Member

		private System.Action m_UpdateAction;

		private readonly object hybirdLock;

        private StringFormat sf = null;
		private Color batteryBackEdgeColor = Color.FromArgb( 142, 196, 216 );
		private Brush batteryBackBrush = new SolidBrush( Color.FromArgb( 142, 196, 216 ) );

		private Pen batteryBackPen = new Pen( Color.FromArgb( 142, 196, 216 ) );
		private Color batteryForeEdgeColor = Color.Gray;
		private Pen edgePen = new Pen( Color.Gray, 1f );

		private LanneliaDirectionStyle lanneliaValvesStyle = LanneliaDirectionStyle.Horizontal;

		private Color color_1 = Color.Green;
		private Color color_2 = Color.LimeGreen;
		private Color color_3 = Color.Orange;
		private Color color_4 = Color.Tomato;
		private Color color_5 = Color.Red;

		private float value_max = 100f;
		private float value_min = 0f;
		private float value_now = 0f;
		/// <summary>
		/// Value the fill height is drawn from; it trails value_now while an animation runs.
		/// </summary>
		private float value_paint = 0f;
		private float value_color1 = 0.85f;
		private float value_color2 = 0.6f;
		private float value_color3 = 0.4f;
		private float value_color4 = 0.15f;

		private string stringFormat = "{0} %";
		private bool isTextRender = false;

		private bool isUseAnimation = true;

		/// <summary>
		/// Bumped by each animated Value assignment and compared by workers to detect that they are
		/// stale.
		/// </summary>
		private int m_version = 0;
		#endregion

		#region Win Form Designer

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is disposed here before the base cleanup.
			if (disposing && (components != null))
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent( )
		{
			this.SuspendLayout();
			// 
			// LanneliaBattery
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "LanneliaBattery";
			this.Size = new System.Drawing.Size(93, 171);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
