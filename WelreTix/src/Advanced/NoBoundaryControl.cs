/*
 * Turns a WinForms user control into a pannable, zoomable canvas whose content is drawn in
 * "actual" coordinates and mapped to pixels by a scale from a fixed table and an offset. Mouse
 * wheel steps move through the scale table, and a left-button drag shifts the offset. Both update
 * the shared offsetX, offsetY and scaleIndex fields, then repaint. OnPaint clears the canvas and
 * applies GraphicsTransform before raising Paint, so handlers draw in actual coordinates; it then
 * resets the transform and prints a status line. ActualToControlPoint and ControlToActualPoint
 * convert single points with the same offset and scale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTix.Advanced
{
	/// <summary>
	/// <b>[商业授权]</b> 自定义一体化的无边界指示的控件类对象，除了用来显示图片，输入无边界变量，同时可以用这个图片上使用GDI图元绘制信息<br />
	/// <b>[Authorization]</b> Custom integrated non-boundary indicator control class object, in addition to displaying pictures, enter non-boundary variables, and at the same time, you can use this image with GDI primitives to draw information
	/// </summary>
	/// <remarks>
	/// 用户可以通过扩展实现自己显示不同的图元信息，达到一体化显示的效果；交互包含鼠标点击，获取鼠标位置。
	/// </remarks>
	/// <example>
	/// 下面演示一个数据点显示图片的界面，演示数据位的变化曲线。
	/// <code lang="cs" source="TestProject\TouchUI\Advanced\TestNoBoundaryControl.cs" region="NoBoundaryControl" title="NoBoundaryControl示例" />
	/// </example>
	public class NoBoundaryControl: UserControl
	{
		#region Constructor

		/// <summary>
		/// 实例化一个测量元素的对象
		/// </summary>
		public NoBoundaryControl( )
		{
			InitializeComponent( );

			// Double buffering plus AllPaintingInWmPaint avoids flicker while dragging, and
			// ResizeRedraw repaints the whole canvas when the size changes.
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// 用来显示画布的颜色
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "用来显示画布的颜色" )]
		[DefaultValue( typeof( Color ), "168,168,168" )]
		public Color GraphicColor
		{
			get { return this.graphiccolor; }
			// Setting the colour repaints at once, because OnPaint clears the whole surface with
			// it.
			set { this.graphiccolor = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前的控件是否允许缩放功能
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "获取或设置当前的控件是否允许缩放功能" )]
		[DefaultValue( true )]
		public bool ZoomEnable
		{
			get { return this.zoomEnable; }
			// No repaint is needed here, since the flag is only read when the next wheel event
			// arrives.
			set { this.zoomEnable = value; }
		}

		/// <summary>
		/// 获取或设置当前的控件是否允许平移功能
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "获取或设置当前的控件是否允许平移功能" )]
		[DefaultValue( true )]
		public bool TranslationEnable
		{
			get { return this.translationEnable; }
			set { this.translationEnable = value; }
		}

		/// <summary>
		/// 获取或设置控件的前景色。
		/// </summary>
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "DimGray" )]
		[Description( "获取或设置控件的前景色" )]
		[Browsable( true )]
		[EditorBrowsable( EditorBrowsableState.Always )]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}


		/// <summary>
		/// 获取或设置当前的控件的X轴的偏移信息
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "获取或设置当前的控件的X轴的偏移信息" )]
		[DefaultValue( 0.0d )]
		public int OffsetX
		{
			// The stored offset is a double and can be fractional during a drag; the cast
			// truncates, so 12.7 reads as 12.
			get { return (int)this.offsetX; }
			set { this.offsetX = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前的控件的Y轴的偏移信息
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "获取或设置当前的控件的Y轴的偏移信息" )]
		[DefaultValue( 0.0d )]
		public int OffsetY
		{
			get { return (int)this.offsetY; }
			set { this.offsetY = value; this.Invalidate( ); }
		}
		#endregion

		#region Private Member
		
		private Color graphiccolor = Color.FromArgb( 168, 168, 168 );  // 画布的颜色
		/// <summary>
		/// Table of zoom factors that the wheel steps through one entry at a time; SetScales can
		/// replace it.
		/// </summary>
		private float[] scales = new float[]
		{
			0.2f,
			0.3f,
			0.4f,
			0.5f,
			0.6f,
			0.7f,
			0.8f,
			0.9f,
			1.0f,
			1.1f,
			1.3f,
			1.5f,
			2.0f,
			2.5f,
			3.0f,
			4.0f,
			5.0f
		};
		/// <summary>
		/// Index 8 selects 1.0 in the default table, so the control starts unzoomed.
		/// </summary>
		private int scaleIndex = 8;                       // 数据缩放的标识信息
		/// <summary>
		/// Actual coordinate shown at the control's top-left corner, in actual units rather than
		/// pixels.
		/// </summary>
		private double offsetX = 0;                       // X轴的偏移量
		private double offsetY = 0;                       // Y轴的偏移量
		/// <summary>
		/// Last mouse position in pixels, converted in OnPaint for the CurrentX/CurrentY readout.
		/// </summary>
		private Point MouseCurrent = new Point( 0, 0 );   // 鼠标的位置信息
		private bool zoomEnable = true;
		private bool translationEnable = true;
		private bool isLeftMouseDown = false;             // 是否鼠标左键被按下了
		private Point leftMouseDownPoint;
		private int mouseDelta = 0;

		private Rectangle boundary = new Rectangle( 0, 0, -100, -100 );

		#endregion

		#region Override

		/// <summary>
		/// 当控件首次加载时触发
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
		}
		
		/// <summary>
		/// 鼠标滚轮事件，触发缩放动作
		/// </summary>
		protected override void OnMouseWheel( MouseEventArgs e )
		{
			if (!zoomEnable)
			{
				base.OnMouseWheel( e );
				return;
			}
			// Only deltas of exactly ±120 change the zoom; any other delta just rounds the offsets
			// and repaints. At either end of the table the event does nothing and MouseWheel is
			// not raised.
			if (e.Delta == 120)
			{
				if (this.scaleIndex < scales.Length - 1)
				{

					// Keeps the actual point under the cursor fixed. Because actual = offset +
					// x/scale, the offset grows by x/old − x/new. For example, at x=100 going from
					// 1.0 to 1.1, 100 − 90.91 adds about 9.09, which is then rounded to 9.
					double offsetUX = e.Location.X / scales[this.scaleIndex] - e.Location.X / scales[this.scaleIndex + 1];
					double offsetUY = e.Location.Y / scales[this.scaleIndex] - e.Location.Y / scales[this.scaleIndex + 1];
					this.scaleIndex += 1;
					this.mouseDelta = e.Delta;
					this.offsetX += offsetUX;
					this.offsetY += offsetUY;
					this.OffsetModInteger( );
					base.OnMouseWheel( e );
					this.Invalidate( );
				}
			}
			else if (e.Delta == -120)
			{
				if (this.scaleIndex >= 1)
				{
					double offsetUX = e.Location.X / scales[this.scaleIndex] - e.Location.X / scales[this.scaleIndex - 1];
					double offsetUY = e.Location.Y / scales[this.scaleIndex] - e.Location.Y / scales[this.scaleIndex - 1];
					this.scaleIndex -= 1;
					this.mouseDelta = e.Delta;
					this.offsetX += offsetUX;
					this.offsetY += offsetUY;
					this.OffsetModInteger( );
					base.OnMouseWheel( e );
					this.Invalidate( );
				}
			}
			else
			{
				this.mouseDelta = e.Delta;
				this.OffsetModInteger( );
				base.OnMouseWheel( e );
				this.Invalidate( );
			}
		}

		private void OffsetModInteger( )
		{
			// Offsets become whole numbers after each zoom step and at the end of a drag, but not
			// during the drag itself.
			this.offsetX = System.Math.Round( offsetX, 0 );
			this.offsetY = System.Math.Round( offsetY, 0 );
		}

		/// <summary>
		/// 鼠标离开控件时触发
		/// </summary>
		/// <param name="e">鼠标的事件参数</param>
		protected override void OnMouseLeave( EventArgs e )
		{
			// Clearing the drag flag stops an unexpected pan if the mouse re-enters the control
			// with the button already released.
			this.isLeftMouseDown = false;
			this.Cursor = Cursors.Arrow;
			base.OnMouseLeave( e );
		}

		/// <summary>
		/// 鼠标移动时触发，计算偏移量
		/// </summary>
		/// <param name="e">鼠标事件参数，包含当前的坐标位置</param>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			MouseCurrent = e.Location;
			
			if (translationEnable && this.isLeftMouseDown)
			{
				// The pixel movement is divided by the scale so content follows the cursor: a 50
				// px drag at scale 2.0 shifts the offset by 25 actual units, opposite to the mouse
				// direction.
				this.offsetX -= (e.Location.X - this.leftMouseDownPoint.X) / scales[this.scaleIndex];
				this.offsetY -= (e.Location.Y - this.leftMouseDownPoint.Y) / scales[this.scaleIndex];

				// Resetting the anchor on every move makes each step incremental instead of being
				// measured from the original press.
				this.leftMouseDownPoint = e.Location;
				this.Invalidate( );
			}

			base.OnMouseMove( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isLeftMouseDown = false;
				this.Cursor = Cursors.Arrow;
				this.OffsetModInteger( );
			}
			base.OnMouseUp( e );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isLeftMouseDown = true;
				this.Cursor = Cursors.Hand;
				this.leftMouseDownPoint = e.Location;
			}
			base.OnMouseDown( e );
		}


		/// <summary>
		/// 引发 System.Windows.Forms.Control.Paint 事件
		/// </summary>
		/// <param name="e">包含事件数据的 System.Windows.Forms.PaintEventArgs</param>
		protected override void OnPaint( PaintEventArgs e )
		{
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			Graphics g = e.Graphics;
			g.Clear( this.graphiccolor );
			// The transform must be in place before base.OnPaint raises Paint; otherwise
			// subscribers would draw in raw pixels.
			this.GraphicsTransform( g );

			base.OnPaint( e );

			// The status text is drawn after the reset so it stays at fixed pixel positions,
			// whatever the pan or zoom.
			g.ResetTransform( );
			g.DrawString( string.Format( "X:{0:F0} Y:{1:F0} Scale:{2}", offsetX, offsetY, scales[this.scaleIndex] ), this.Font, Brushes.DimGray, new Point( 5, this.Height - this.Font.Height - 2 ) );

			Point actualPoint = this.ControlToActualPoint( this.MouseCurrent );
			g.DrawString( string.Format( "CurrentX:{0} CurrentY:{1}", actualPoint.X, actualPoint.Y ), this.Font, Brushes.DimGray, new Point( 400, this.Height - this.Font.Height - 2 ) );
		}
		#endregion

		#region Public Method

		/// <summary>
		/// 这个方法将实际的坐标变换为控件的坐标的显示
		/// </summary>
		/// <param name="point">实际的坐标点</param>
		/// <returns>控件坐标点</returns>
		public Point ActualToControlPoint( Point point )
		{
			// This is the inverse of ControlToActualPoint, but it truncates instead of rounding.
			// With offset 10 and scale 2, actual 15 maps to pixel 10, and pixel 10 maps back to
			// 15.
			return new Point( )
			{
				X = (int)((point.X - this.offsetX) * scales[this.scaleIndex]),
				Y = (int)((point.Y - this.offsetY) * scales[this.scaleIndex]),
			};
		}

		/// <summary>
		/// 这个方法将当前的坐标变换为实际的坐标位置，用于坐标点击的处理
		/// </summary>
		/// <param name="point">控件坐标点</param>
		/// <returns>实际的坐标点</returns>
		public Point ControlToActualPoint( Point point )
		{
			return new Point( )
			{
				X = (int)System.Math.Round( offsetX + point.X / scales[this.scaleIndex] ),
				Y = (int)System.Math.Round( offsetY + point.Y / scales[this.scaleIndex] )
			};
		}

		/// <summary>
		/// 应用到图形图像的变换<br />
		/// Transformations applied to graphics and images
		/// </summary>
		/// <remarks>
		/// 绘制图形之前，先调用该方法，之后的绘制都是带有相应的偏移变换，当第一次绘制图片之后需要调用 <see cref="ResetGraphicsTransform"/> 方法。
		/// </remarks>
		/// <param name="g">绘图图面</param>
		public void GraphicsTransform( Graphics g )
		{
			g.ResetTransform( );
			// With the default prepend order, the translation is applied to points first, so a
			// point becomes (p − offset) × scale, the same formula as ActualToControlPoint.
			g.ScaleTransform( scales[this.scaleIndex], scales[this.scaleIndex] );
			g.TranslateTransform( (float)(-offsetX), (float)(-offsetY) );
		}
		
		/// <summary>
		/// 重置图面的偏移变换
		/// </summary>
		/// <param name="g">绘图图面</param>
		public void ResetGraphicsTransform( Graphics g )
		{
			g.ResetTransform( );
		}

		/// <summary>
		/// 设置缩放的比例
		/// </summary>
		/// <param name="scales">数组</param>
		/// <param name="index">起始的位置</param>
		public void SetScales( float[] scales, int index )
		{
			// A null array is ignored. An index outside the new array leaves scaleIndex unchanged.
			if (scales == null) return;
			this.scales = scales;
			if (index >= 0 && index < scales.Length)
			{
				this.scaleIndex = index;
			}
		}

		/// <summary>
		/// 获取当前的缩放比例
		/// </summary>
		public float GetScales( )
		{
			return scales[this.scaleIndex];
		}


		/// <summary>
		/// 对<b>自定义图形</b>进行绘制，允许指定图片的原始大小，或是窗口内的缩放<br />
		/// Draw <b>custom graphics</b>, allowing you to specify the original size or zoom within the window of the picture
		/// </summary>
		/// <param name="g">绘图图面</param>
		/// <param name="location">该图形的中心位置</param>
		/// <param name="image">图片的路径内存</param>
		/// <param name="noScale">指示绘图是不是允许缩放</param>
		/// <param name="angle">图片的角度</param>
		public void DrawImage( Graphics g, Point location, Bitmap image, bool noScale = true, float angle = 0f )
		{
			// The image is rotated about its own centre: the origin is moved to the location,
			// rotated, and the image is drawn centred on it.
			g.TranslateTransform( location.X, location.Y );
			g.RotateTransform( angle );
			if (image != null)
			{
				// 增加放缩的功能
				if (noScale)
				{
					// Dividing by the current scale cancels the zoom in the transform, so the
					// image keeps its pixel size. A 200 px wide image at scale 2.0 is drawn 100
					// units wide, which becomes 200 px on screen.
					int width = Convert.ToInt32( image.Width / GetScales( ) );
					int height = Convert.ToInt32( image.Height / GetScales( ) );
					g.DrawImage( image, new RectangleF( -width / 2, -height / 2, width, height ) );
				}
				else
				{
					g.DrawImage( image, new RectangleF( -image.Width / 2, -image.Height / 2, image.Width, image.Height ) );
				}
			}

			// The rotation and translation are undone in reverse order, so the caller's transform
			// returns to its previous state. This happens even when the image is null.
			g.RotateTransform( -angle );
			g.TranslateTransform( -location.X, -location.Y );
		}
		#endregion

		#region UI

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here, and only on an explicit Dispose call; the
			// base class handles the rest.
			if (disposing && (components != null))
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}
		

		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent( )
		{
			this.SuspendLayout( );
			// 
			// NoBoundaryControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ForeColor = System.Drawing.Color.DimGray;
			this.Name = "NoBoundaryControl";
			this.Size = new System.Drawing.Size(946, 594);
			this.ResumeLayout( false );

		}

		#endregion

		#endregion
	}
}
