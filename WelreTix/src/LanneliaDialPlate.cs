/*
 * Draws a round gauge on a WinForms control, with a needle that shows a value between a minimum
 * and a maximum. Properties store the colors, the range, the current value, the segment count, the
 * unit text and a collection of extra marks, and their setters call Invalidate so the next paint
 * uses the new state. OnPaint sets quality hints and calls PaintWelreTix, which sizes a square
 * dial from the smaller of width and height and passes it to PaintMain. PaintMain moves the origin
 * to the dial centre and draws each layer in turn, reusing one shared pen and undoing every
 * rotation it applies. Values map linearly onto a full 360° turn that starts at the bottom and
 * runs clockwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace WelreTix
{
	/// <summary>
	/// 一个新的仪表盘的数据显示
	/// </summary>
	[Description( "一个新的仪表盘控件，方便的用来显示流量计等情况" )]
	public class LanneliaDialPlate : UserControl
	{
		#region Constructor

		/// <summary>
		/// 仪表盘控件
		/// </summary>
		public LanneliaDialPlate( )
		{
			// Runs first so the designer defaults (transparent back color, font, size) are in
			// place before the paint styles below are set.
			InitializeComponent( );

			sf = new StringFormat( );
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			// ResizeRedraw repaints the whole dial after a resize, and the two buffering flags
			// that follow make each paint go to an off-screen buffer to cut flicker.
			SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );

			// The collection gets a reference back to this control through its control field.
			this.markValues = new MarkValueCollection( );
			this.markValues.control = this;
		}
		#endregion
        #region Browsable Override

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
        #endregion
        #region Public Members

        /// <summary>
        /// 获取或设置仪表控件的中心背景色
        /// </summary>
        [Browsable( true )]
		[Description( "获取或设置仪表控件的中心背景色" )]
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "Gray" )]
		public virtual Color CenterColor
		{
			get { return centerColor; }
			// Each property setter stores the value and then invalidates, so a change only shows
			// after the next OnPaint.
			set { centerColor = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置分类器控件的边缘颜色
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置分类器控件的边缘颜色" )]
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "0, 0, 0" )]
		public virtual Color BorderColor
		{
			get { return boderColor; }
			// The old shared pen is disposed before a new one is made, so borderPen must never be
			// cached elsewhere; the new pen has width 1, and PaintMain resets width and color
			// before each use anyway.
			set { boderColor = value; borderPen.Dispose( ); borderPen = new Pen(boderColor); this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置控件内边缘的背景颜色
		/// </summary>
        [Browsable( true )]
		[Description( "获取或设置控件内边缘的背景颜色" )]
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "228, 229, 229" )]
		public virtual Color BoderColor2
		{
			get { return boderColor2; }
			set { boderColor2 = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置小刻度的颜色信息，如果设置为透明色，则不显示
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置小刻度的颜色信息，如果设置为透明色，则不显示" )]
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "Gray" )]
		public Color SmallScaleColor
		{
			get { return smallScaleColor; }
			set { smallScaleColor = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前仪表的主背景色
		/// </summary>
        [Browsable( true )]
		[Description( "获取或设置当前仪表的主背景色" )]
		[Category( "WelreTix" )]
		[DefaultValue( typeof( Color ), "White" )]
		public virtual Color DialPlateBackgroundColor
		{
			get { return dialPlateBackgroundColor; }
			set { dialPlateBackgroundColor = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前仪表是否显示文本信息
		/// </summary>
        [Browsable( true )]
		[Description( "获取或设置当前仪表是否显示文本信息" )]
		[Category( "WelreTix" )]
		[DefaultValue( true )]
		public virtual bool IsRenderSegmentText
		{
			get { return this.isRenderSegmentText; }
			set { isRenderSegmentText = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前仪表的分割数量
		/// </summary>
        [Browsable( true )]
		[Description( "获取或设置当前仪表的分割数量" )]
		[Category( "WelreTix" )]
		[DefaultValue( 8 )]
		public virtual int Segment
		{
			get { return segment; }
			// Zero or negative counts are ignored silently, and the old count stays, so the 360f /
			// segment in PaintMain never divides by zero.
			set { if (value > 0) { segment = value; this.Invalidate( ); } }
		}

		/// <summary>
		/// 获取或设置当前仪表控件的最小值
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置当前仪表控件的最小值" )]
		[Category( "WelreTix" )]
		[DefaultValue( 0f )]
		public virtual float MinValue
		{
			get { return minValue; }
			set { minValue = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前仪表控件的最大值
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置当前仪表控件的最大值" )]
		[Category( "WelreTix" )]
		[DefaultValue( 100f )]
		public virtual float MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置仪表控件的当前值
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置仪表控件的当前值" )]
		[Category( "WelreTix" )]
		[DefaultValue( 0f )]
		public virtual float Value
		{
			get { return this.value; }
			// The value is not clamped to the range; with the range 0..100, a value of 150 maps to
			// 540°, which points the same way as 75.
			set { this.value = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置显示的单位文本信息
		/// </summary>
		[Browsable( true )]
		[Description( "获取或设置显示的单位文本信息" )]
		[Category( "WelreTix" )]
		[DefaultValue( "" )]
		public virtual string UnitText
		{
			get { return unitText; }
			set { unitText = value; this.Invalidate( ); }
		}

		/// <summary>
		/// 获取或设置当前辅助标记的集合。
		/// </summary>
		[Category( "WelreTix" )]
		[Description( "获取或设置当前辅助标记的集合。" )]
		[TypeConverter( typeof( CollectionConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public virtual MarkValueCollection MarkValues
		{
			get { return markValues; }
		}
		#endregion
		#region Core Paint

		/// <summary>
		/// 绘制仪表盘控件
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs e )
		{
			// Nothing is drawn when Authorization.iashdiadasbdnajsdhjaf() returns false;
			// base.OnPaint is skipped as well.
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

			PaintWelreTix( g, this.Width, this.Height );

			// 给予用户自定义的绘制源
			base.OnPaint( e );
		}

		/// <summary>
		/// 绘制控件
		/// </summary>
		/// <param name="g">绘图图面对象</param>
		/// <param name="width">指定的宽度</param>
		/// <param name="height">指定的高度</param>
		public void PaintWelreTix( Graphics g, int width, int height )
		{
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;
			// The dial is a square whose side is the smaller of width and height, so a 241×218
			// control draws a 218-pixel dial in its top-left corner.
			if (this.Width > 15 && this.Height > 15)
			{
				// 绘制仪表盘
				PaintMain( 
					g, 
					Math.Min(width, height), 
					Math.Min(width, height)
					);
			}
		}

		/// <summary>
		/// 绘制当前的仪表盘
		/// </summary>
		/// <param name="g"></param>
		private void PaintMain( Graphics g, float width, float height)
		{
			// An empty or inverted range would make the (max - min) divisors zero or negative, so
			// nothing is drawn; this return comes before the translate, so no transform is left
			// behind.
			if (maxValue <= minValue) return;

			// All later coordinates are relative to the dial centre, and the matching translate at
			// the end undoes this.
			g.TranslateTransform( width / 2f, width / 2f );
			// The label font grows with the dial: a 300-pixel dial gives 10-point text.
			Font font = new Font(this.Font.FontFamily, width / 30);
			Brush brush = new SolidBrush(this.ForeColor);
			using (Brush fillBrush = new SolidBrush( dialPlateBackgroundColor))
			{
				g.FillEllipse(
					fillBrush,
					new RectangleF(
						-width / 2 + 1,
						-width / 2 + 1,
						width - 3,
						width - 3
						)
					);
			}

			// The inner rim is a thick ring, width/14 wide, drawn inset by half its width so the
			// stroke stays inside the disc.
			borderPen.Width = width / 14;
			borderPen.Color = this.BoderColor2;
			g.DrawEllipse(
				borderPen,
				new RectangleF(
					-width / 2 + borderPen.Width / 2,
					-width / 2 + borderPen.Width / 2,
					width - borderPen.Width - 1,
					width - borderPen.Width - 1
					)
				);
			borderPen.Color = this.ForeColor;
			borderPen.Width = 1;
			if (segment > 0)
			{
				// The degrees per segment; with 8 segments each major tick is 45° apart.
				float each = 360f / segment;
				if (this.isRenderSegmentText)
				{
					for (int i = 0; i < segment; i++)
					{
						// 跳过那些和智能取值重合的点
						float currentValue = (maxValue - minValue) * i / segment + minValue;
						// Ticks whose value equals a mark value get no major line or label here,
						// because the mark loop below draws its own colored line and text there;
						// they still get their minor ticks.
						if (markValues.FirstOrDefault( m => m.Value == currentValue ) == null)
						{
							// The label radius sits one font height inside the tick ring at 0.36
							// of the width.
							float dr = width * 0.36f - font.Height;
							float angle = 360f / segment * i;
							// A positive rotation turns the downward line (0, r) clockwise on
							// screen, so 0° is the bottom, 90° the left and 180° the top.
							g.RotateTransform(angle);
							g.DrawLine(
								borderPen,
								0,
								width * 0.365f,
								0,
								width * 0.4f
								);
							if (this.smallScaleColor != Color.Transparent)
							{
								borderPen.Color = this.smallScaleColor;
								// Ten steps of each/10 sweep one segment and draw nine minor
								// ticks; j == 4 is the midpoint tick and starts further in, at
								// 0.378, so it is longer.
								for (int j = 0; j < 10; j++)
								{
									g.RotateTransform(each / 10);
									if(j<9) g.DrawLine(
										borderPen,
										0,
										j == 4 ? width * 0.378f : width * 0.39f,
										0,
										width * 0.4f
										);
								}
								borderPen.Color = this.ForeColor;
								// The ten steps added exactly each degrees, so this takes the
								// transform back to the major tick's angle.
								g.RotateTransform(-each);
							}
							g.RotateTransform(-angle);

							// This places the label with trigonometry instead of a rotation so the
							// text stays upright; angle + 90 matches the rotation convention,
							// since at angle 90 cos 180° = −1 puts the label at (−dr, 0), on the
							// left.
							float dx = (float)(dr * Math.Cos(((angle + 90) / 360d) * 2 * Math.PI));
							float dy = (float)(dr * Math.Sin(((angle + 90) / 360d) * 2 * Math.PI));


							// A 200-pixel-wide box centred on (dx, dy), combined with the centred
							// StringFormat, centres the text on that point.
							RectangleF rect = new RectangleF(
									dx - 100,
									dy - font.Height / 2,
									200,
									font.Height
									);
							g.DrawString(
								currentValue.ToString(),
								font,
								brush,
								rect,
								sf
								);
						}
						else
						{
							// 绘制小刻度
							if (this.smallScaleColor != Color.Transparent)
							{
								// The same minor-tick sweep as above, for a tick position taken by
								// a mark value.
								float dr = width * 0.36f - font.Height;
								float angle = 360f / segment * i;
								g.RotateTransform( angle );
								borderPen.Color = this.smallScaleColor;
								for (int j = 0; j < 10; j++)
								{
									g.RotateTransform( each / 10 );
									if (j < 9) g.DrawLine(
										borderPen,
										0,
										j == 4 ? width * 0.378f : width * 0.39f,
										0,
										width * 0.4f
										);
								}
								borderPen.Color = this.ForeColor;
								g.RotateTransform( -each );
								g.RotateTransform( -angle );
							}
						}
					}


					// 绘制其他的标记值
					for (int i = 0; i < markValues.Count; i++)
					{
						// 绘制刻度信息
						float angle = (markValues[i].Value-minValue)/(maxValue-minValue)*360;
						// Each mark's angle uses the same linear mapping as the needle; a mark at
						// 50 on 0..100 gives 180°, at the top.
						g.RotateTransform( angle );
						using (Pen tempPen = new Pen( markValues[i].Color, markValues[i].LineWidth ))
						{
							g.DrawLine(
								tempPen,
								0,
								width * 0.365f,
								0,
								width * 0.4f
								);
						}
						g.RotateTransform( -angle );

						// Mark labels are placed on the same radius as the regular labels and
						// drawn in the mark's own color.
						float realr = width * 0.36f - font.Height;
						float realx = (float)(realr * Math.Cos(((angle + 90) / 360d) * 2 * Math.PI));
						float realy = (float)(realr * Math.Sin(((angle + 90) / 360d) * 2 * Math.PI));

						// 绘制具体的刻度
						RectangleF rect = new RectangleF(
								realx - 100,
								realy - font.Height / 2,
								200,
								font.Height
								);

						using (Brush tempPen = new SolidBrush( markValues[i].Color ))
						{
							g.DrawString(
								markValues[i].Value.ToString(),
								font,
								tempPen,
								rect,
								sf
								);
						}
					}
				}
				else
				{
					// Without labels, the plain ticks are longer, from 0.33 to 0.4; each pass
					// rotates by each, so after segment passes the transform has turned a full
					// 360° back to its start.
					for (int i = 0; i < segment; i++)
					{
						g.DrawLine( 
							borderPen,
							0,
							width * 0.33f,
							0,
							width * 0.4f
							);
						g.RotateTransform(each);
					}
				}
			}
			// The two circles have the same size, with the second moved up and left by 0.2 of the
			// width; their overlap is a lens shape.
			GraphicsPath gp1 = new GraphicsPath();
			gp1.AddEllipse(new RectangleF(
				-width / 2 + 1,
				-width / 2 + 1,
				width - 3,
				width - 3));

			GraphicsPath gp2 = new GraphicsPath();
			gp2.AddEllipse(new RectangleF(
				-width / 2 + 1 - width * 0.2f,
				-width / 2 + 1 - width * 0.2f,
				width - 3,
				width - 3));

			Region region = new Region(gp1);
			region.Intersect(gp2);
			// Alpha 60 of 255 tints the lens lightly with centerColor.
			using (Brush gp = new SolidBrush( Color.FromArgb(60,centerColor) ))
			{
				g.FillRegion(gp, region);
			}
			region.Dispose();
			gp2.Dispose();
			gp1.Dispose();

			// 绘制中心的边缘圆
			borderPen.Width = width / 20;
			borderPen.Color = this.boderColor;
			g.DrawEllipse(
				borderPen,
				new RectangleF(
					-width / 2 + borderPen.Width / 2,
					-width / 2 + borderPen.Width / 2,
					width - borderPen.Width - 1,
					width - borderPen.Width - 1
					)
				);

			// The needle angle uses the same mapping as the ticks; 25 on 0..100 gives 90°.
			float angle2 = (value-minValue) / (maxValue-minValue)*360;
			g.RotateTransform(angle2);

			// 绘制针头
			using(Brush blackBrush = new SolidBrush(this.boderColor))
			{ 
				g.FillEllipse(
					blackBrush,
					new RectangleF(
						-width * 0.04f,
						-width * 0.04f,
						width * 0.08f,
						width * 0.08f
						)
					);
				// Draws half of the needle, with its tip at 0.41·width and its tail at
				// −0.15·width; the ScaleTransform(-1, 1) at the end of the first pass mirrors the
				// same path for the second half.
				for (int i = 0; i < 2; i++)
				{
					// The path is rebuilt on each pass; the second pass draws it under the
					// mirrored transform.
					GraphicsPath zb = new GraphicsPath();
					zb.AddLine(
						0,
						(width * 0.41f),
						(width * 0.02f),
						0
						);
					zb.AddBezier(
						new PointF( width * 0.02f, 0 ),
						new PointF( width * 0.03f, -width * 0.1f ),
						new PointF( width * 0.04f, -width * 0.11f ),
						new PointF( width * 0.05f, -width * 0.13f )
						);
					zb.AddBezier(
						new PointF( width * 0.05f, -width * 0.13f ),
						new PointF( width * 0.06f, -width * 0.15f ),
						new PointF( width * 0.06f, -width * 0.15f ),
						new PointF( width * 0.04f, -width * 0.15f )
						);
					zb.AddLine(
						new PointF( width * 0.04f, -width * 0.15f ),
						new PointF( -1, -width * 0.15f )
						);
					zb.CloseFigure( );
					g.FillPath( blackBrush, zb );
					// Two mirrors cancel out, so after the loop only the needle rotation remains,
					// and the next line removes it.
					g.ScaleTransform(-1,1);
				}
			}
			g.RotateTransform(-angle2);

			// Makes a small metallic-looking cap over the needle pivot, lit along the diagonal,
			// with the bright stop at 30%.
			LinearGradientBrush lbc = new LinearGradientBrush(
				new PointF(width * 0.022f, width * 0.022f),
				 new PointF(-width * 0.022f, -width * 0.022f),
				Color.FromArgb(161, 141, 108),
				Color.FromArgb(255, 232, 190)
				);
			lbc.InterpolationColors = new ColorBlend()
			{
				Colors = new Color[]
				{
					Color.FromArgb(161, 141, 108),
					Color.FromArgb(255, 232, 190),
					Color.FromArgb(161, 141, 108),
				},
				Positions = new float[]
				{
					0,
					0.3f,
					1
				}
			};
			g.FillEllipse(
				lbc,
				new RectangleF(
					-width * 0.022f,
					-width * 0.022f,
					width * 0.044f,
					width * 0.044f
					)
				);
			lbc.Dispose();

			// The unit text is centred at x = 0.12·width, and its top is at width·(width/5000 +
			// 0.01); a 200-pixel dial gives y = 200·0.05 = 10.
			if (!string.IsNullOrEmpty( unitText ))
				g.DrawString( 
					unitText,
					font,
					brush,
					new RectangleF(
					width * 0.12f - 100,
					width * (width / 5000 + 0.01f),
					200,
					this.Font.Height
					), sf );
			// The font and brush are made on each paint and released here; borderPen is kept and
			// is left with the outer-rim color and width.
			font.Dispose( );
			brush.Dispose( );
			// 画笔复位
			g.TranslateTransform( -width / 2, -width / 2 );
		}
		#endregion
		#region Private Member

		/// <summary>
		/// Created in the constructor, and exposed read-only through MarkValues so that the
		/// designer serializes its contents.
		/// </summary>
		private MarkValueCollection markValues;
		private StringFormat sf = null;
		private Color boderColor = Color.FromArgb( 0, 0, 0 );
		private Color boderColor2 = Color.FromArgb( 228, 229, 229 );
		private Color smallScaleColor = Color.Gray;
		/// <summary>
		/// Shared by the rims and ticks of each paint; PaintMain keeps changing its color and
		/// width, so any code using it must set both first.
		/// </summary>
		private Pen borderPen = new Pen(Color.FromArgb(0, 0, 0));
		private Color centerColor = Color.Gray;
		private Color dialPlateBackgroundColor = Color.White;

		private bool isRenderSegmentText = true;
		/// <summary>
		/// Kept above zero by the Segment setter.
		/// </summary>
		private int segment = 8;
		private float maxValue = 100;
		private float minValue = 0.0f;
		private float value = 0.0f;
		private string unitText = "";

		#endregion
		#region UserCode

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the shared pen and StringFormat are
			// not disposed in this method.
			if (disposing && (components != null))
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent( )
		{
			this.SuspendLayout();
			// 
			// LanneliaDialPlate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "LanneliaDialPlate";
			this.Size = new System.Drawing.Size(241, 218);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
