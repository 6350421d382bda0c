/*
 * A WPF chart control that redraws one or more float series as polylines against a left and a
 * right value axis, with optional horizontal reference lines, top labels and per-point
 * annotations. Curves live in data_list under a string key, and one shared array of axis texts
 * (data_text) supplies the bottom labels for all of them. Every public mutator changes that state
 * and then calls LanneliaCurveUpdate. LanneliaCurveUpdate clears canvas1 and rebuilds every shape
 * from the current state, so nothing drawn earlier survives a redraw. The x layout depends on
 * IsAbscissaStrech: stretched mode spreads StrechDataCountMax slots across the plot width, while
 * fixed mode gives each point one pixel and shows only the newest points that fit.
 */
using WelreTix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;

namespace WelreTix.WPF
{
	/// <summary>
	/// 用来曲线绘图，可以支持任意指标的数据绘制，支持左侧右侧坐标系，支持添加横纵的辅助线，添加按时间轴的支持进行曲线绘制
	/// </summary>
	public partial class LanneliaCurve : UserControl
	{
		#region Constructor

		/// <summary>
		/// 实例化一个HslCurve控件
		/// </summary>
		public LanneliaCurve( )
		{
			// InitializeComponent must run first because it creates canvas1, which every redraw
			// clears and fills.
			InitializeComponent( );
			random = new Random( );
			// All collections are created here so the Set/Add/Remove methods and the render path
			// never meet a null list; data_text alone starts as null.
			data_list = new Dictionary<string, LanneliaCurveItem>( );
			auxiliary_lines = new List<AuxiliaryLine>( );
			lanneliaMarkTexts = new List<LanneliaWpfMarkText>( );
			auxiliary_Labels = new List<WpfAuxiliaryLable>( );
		}

		#endregion

		#region Override Method

		/// <summary>
		/// 重绘事件时系统会调用
		/// </summary>
		/// <param name="drawingContext"></param>
		protected override void OnRender( DrawingContext drawingContext )
		{
			// Each render pass rebuilds the canvas children from scratch, so a resize picks up the
			// new ActualWidth and ActualHeight.
			base.OnRender( drawingContext );
			LanneliaCurveUpdate( );
		}

		#endregion

		#region Public Method

		/// <summary>
		/// 当依赖属性改变的时候，进行曲线重绘动作
		/// </summary>
		/// <param name="dependency">依赖对象</param>
		/// <param name="e">事件参数</param>
		public static void RenderUpdateByPropertyChanged( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
		{
			// This callback is shared by every dependency property below, so any change to an axis
			// range, colour or layout flag triggers a full redraw of that instance.
			LanneliaCurve lannelia = dependency as LanneliaCurve;
			// The callback is static, so the cast checks that the owner really is this control
			// before redrawing.
			if (lannelia != null)
			{
				lannelia.LanneliaCurveUpdate( );
			}
		}

		#region Dependency

		#region ValueMaxLeft DependencyProperty

		/// <summary>
		/// 左侧坐标轴最大值
		/// </summary>
		public static readonly DependencyProperty ValueMaxLeftProperty =
		    DependencyProperty.Register("ValueMaxLeft", typeof(float), typeof(LanneliaCurve),
		    new PropertyMetadata(100F, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 左侧坐标轴最大值
		/// </summary>
		public float ValueMaxLeft
		{
			// Setting any of the four range properties redraws at once, and the tick values are
			// spread evenly between min and max, so min should stay below max for the axis to read
			// upward.
			get { return (float)GetValue(ValueMaxLeftProperty); }
			set { SetValue(ValueMaxLeftProperty, value); }
		}

		#endregion

		#region ValueMinLeft DependencyProperty

		/// <summary>
		/// 左侧坐标轴最小值
		/// </summary>
		public static readonly DependencyProperty ValueMinLeftProperty =
		    DependencyProperty.Register("ValueMinLeft", typeof(float), typeof(LanneliaCurve),
		    new PropertyMetadata(0F, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 左侧坐标轴最小值
		/// </summary>
		public float ValueMinLeft
		{
			get { return (float)GetValue(ValueMinLeftProperty); }
			set { SetValue(ValueMinLeftProperty, value); }
		}

		#endregion

		#region ValueMaxRight DependencyProperty

		/// <summary>
		/// 右侧坐标轴最大值
		/// </summary>
		public static readonly DependencyProperty ValueMaxRightProperty =
		    DependencyProperty.Register("ValueMaxRight", typeof(float), typeof(LanneliaCurve),
		    new PropertyMetadata(100F, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 右侧坐标轴最大值
		/// </summary>
		public float ValueMaxRight
		{
			get { return (float)GetValue(ValueMaxRightProperty); }
			set { SetValue(ValueMaxRightProperty, value); }
		}

		#endregion

		#region ValueMinRight DependencyProperty

		/// <summary>
		/// 右侧坐标轴最小值
		/// </summary>
		public static readonly DependencyProperty ValueMinRightProperty =
		    DependencyProperty.Register("ValueMinRight", typeof(float), typeof(LanneliaCurve),
		    new PropertyMetadata(0F, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 右侧坐标轴最小值
		/// </summary>
		public float ValueMinRight
		{
			get { return (float)GetValue(ValueMinRightProperty); }
			set { SetValue(ValueMinRightProperty, value); }
		}

		#endregion

		#region ValueSegment DependencyProperty

		/// <summary>
		/// 参数横坐标的数量，表示参考线的数量
		/// </summary>
		public static readonly DependencyProperty ValueSegmentProperty =
		    DependencyProperty.Register("ValueSegment", typeof(int), typeof(LanneliaCurve),
		    new PropertyMetadata(5, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 参数横坐标的数量，表示参考线的数量
		/// </summary>
		public int ValueSegment
		{
			// Ticks are placed at i*(max-min)/ValueSegment+min for i = 0..ValueSegment; with the
			// defaults 0, 100 and 5 that gives 0, 20, 40, 60, 80 and 100.
			get { return (int)GetValue(ValueSegmentProperty); }
			set { SetValue(ValueSegmentProperty, value); }
		}

		#endregion

		#region IsAbscissaStrech DependencyProperty

		/// <summary>
		/// 横坐标是否进行伸缩，如果为真，则横坐标进行伸缩，如果参数为假，则横坐标固定
		/// </summary>
		public static readonly DependencyProperty IsAbscissaStrechProperty =
		    DependencyProperty.Register("IsAbscissaStrech", typeof(bool), typeof(LanneliaCurve),
		    new PropertyMetadata(false, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 横坐标是否进行伸缩，如果为真，则横坐标进行伸缩，如果参数为假，则横坐标固定
		/// </summary>
		public bool IsAbscissaStrech
		{
			// True switches to a layout where StrechDataCountMax slots span the whole plot width;
			// false uses one pixel per point, newest points on the right.
			get { return (bool)GetValue(IsAbscissaStrechProperty); }
			set { SetValue(IsAbscissaStrechProperty, value); }
		}

		#endregion

		#region StrechDataCountMax DependencyProperty

		/// <summary>
		/// 横坐标进行伸缩时，最大的数据个数
		/// </summary>
		public static readonly DependencyProperty StrechDataCountMaxProperty =
		    DependencyProperty.Register("StrechDataCountMax", typeof(int), typeof(LanneliaCurve),
		    new PropertyMetadata(300, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 横坐标进行伸缩时，最大的数据个数
		/// </summary>
		public int StrechDataCountMax
		{
			// Also the length limit passed to LanneliaHelper.AddArrayData for Data, MarkText and
			// data_text while stretching is on.
			get { return (int)GetValue(StrechDataCountMaxProperty); }
			set { SetValue(StrechDataCountMaxProperty, value); }
		}

		#endregion

		#region IsRenderDashLine DependencyProperty

		/// <summary>
		/// 是否渲染横向的虚线，默认为True，设置成False，将在横向渲染实线
		/// </summary>
		public static readonly DependencyProperty IsRenderDashLineProperty =
		    DependencyProperty.Register("IsRenderDashLine", typeof(bool), typeof(LanneliaCurve),
		    new PropertyMetadata(true, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 是否渲染横向的虚线，默认为True，设置成False，将在横向渲染实线
		/// </summary>
		public bool IsRenderDashLine
		{
			// Also gates the whole vertical-grid and bottom-label block, so turning it off removes
			// the axis texts as well as the dashed lines.
			get { return (bool)GetValue(IsRenderDashLineProperty); }
			set { SetValue(IsRenderDashLineProperty, value); }
		}

		#endregion

		#region ColorLinesAndText DependencyProperty

		/// <summary>
		/// “绘图线条与文本颜色”属性定义
		/// </summary>
		public static readonly DependencyProperty ColorLinesAndTextProperty =
		    DependencyProperty.Register("ColorLinesAndText", typeof(Color), typeof(LanneliaCurve),
		    new PropertyMetadata(Colors.DimGray, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 绘图线条与文本颜色
		/// </summary>
		public Color ColorLinesAndText
		{
			get { return (Color)GetValue(ColorLinesAndTextProperty); }
			set { SetValue(ColorLinesAndTextProperty, value); }
		}

		#endregion

		#region ColorDashLines DependencyProperty

		/// <summary>
		/// “虚线颜色”属性定义
		/// </summary>
		public static readonly DependencyProperty ColorDashLinesProperty =
		    DependencyProperty.Register("ColorDashLines", typeof(Color), typeof(LanneliaCurve),
		    new PropertyMetadata(Colors.Gray, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 虚线颜色
		/// </summary>
		public Color ColorDashLines
		{
			get { return (Color)GetValue(ColorDashLinesProperty); }
			set { SetValue(ColorDashLinesProperty, value); }
		}

		#endregion

		#region IntervalAbscissaText DependencyProperty

		/// <summary>
		/// 横轴的text的文本间隔，当设置为0的时候，自动计算
		/// </summary>
		public static readonly DependencyProperty IntervalAbscissaTextProperty =
		    DependencyProperty.Register("IntervalAbscissaText", typeof(int), typeof(LanneliaCurve),
		    new PropertyMetadata(100, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 横轴的text的文本间隔，当设置为0的时候，自动计算
		/// </summary>
		public int IntervalAbscissaText
		{
			// Fixed mode treats this as a pixel step between vertical grid lines and falls back to
			// 100 when it is 0 or less; stretched mode treats a positive value as a point step and
			// computes one from the slot width only when it is 0 or less.
			get { return (int)GetValue(IntervalAbscissaTextProperty); }
			set { SetValue(IntervalAbscissaTextProperty, value); }
		}

		#endregion

		#region TextAddFormat DependencyProperty

		/// <summary>
		/// 当使用AddCurveData方法时，横轴增加的文本值的格式
		/// </summary>
		public static readonly DependencyProperty TextAddFormatProperty =
		    DependencyProperty.Register("TextAddFormat", typeof(string), typeof(LanneliaCurve),
		    new PropertyMetadata("HH:mm", RenderUpdateByPropertyChanged));

		/// <summary>
		/// 当使用AddCurveData方法时，横轴增加的文本值的格式
		/// </summary>
		public string TextAddFormat
		{
			// A format string for DateTime.Now.ToString, used only by the AddCurveData overloads
			// that take no axis text.
			get { return (string)GetValue(TextAddFormatProperty); }
			set { SetValue(TextAddFormatProperty, value); }
		}

		#endregion

		#region Title DependencyProperty

		/// <summary>
		/// 左上方的标题
		/// </summary>
		public static readonly DependencyProperty TitleProperty =
		    DependencyProperty.Register("Title", typeof(string), typeof(LanneliaCurve),
		    new PropertyMetadata(string.Empty, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 左上方的标题
		/// </summary>
		public string Title
		{
			// A non-empty Title suppresses the curve-name legend along the top.
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		#endregion

		#region IsRenderRightCoordinate DependencyProperty

		/// <summary>
		/// 是否渲染右侧的坐标系，默认为True，当设置为False的时候，不绘制右侧的坐标系
		/// </summary>
		public static readonly DependencyProperty IsRenderRightCoordinateProperty =
		    DependencyProperty.Register("IsRenderRightCoordinate", typeof(bool), typeof(LanneliaCurve),
		    new PropertyMetadata(true, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 是否渲染右侧的坐标系，默认为True，当设置为False的时候，不绘制右侧的坐标系
		/// </summary>
		public bool IsRenderRightCoordinate
		{
			get { return (bool)GetValue(IsRenderRightCoordinateProperty); }
			set { SetValue(IsRenderRightCoordinateProperty, value); }
		}

		#endregion

		#region CurveNameWidth DependencyProperty

		/// <summary>
		/// 曲线图中关键字名称的显示宽度
		/// </summary>
		public static readonly DependencyProperty CurveNameWidthProperty =
		    DependencyProperty.Register("CurveNameWidth", typeof(int), typeof(LanneliaCurve),
		    new PropertyMetadata(100, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 曲线图中关键字名称的显示宽度
		/// </summary>
		public int CurveNameWidth
		{
			// The horizontal step in pixels between successive legend entries, so long names may
			// overlap the next entry when it is too small.
			get { return (int)GetValue(CurveNameWidthProperty); }
			set { SetValue(CurveNameWidthProperty, value); }
		}

		#endregion

		#region PointsRadius DependencyProperty

		/// <summary>
		/// 数据点的圆点大小
		/// </summary>
		public static readonly DependencyProperty PointsRadiusProperty =
		    DependencyProperty.Register("PointsRadius", typeof(int), typeof(LanneliaCurve),
		    new PropertyMetadata(0, RenderUpdateByPropertyChanged));

		/// <summary>
		/// 数据点的圆点大小
		/// </summary>
		public int PointsRadius
		{
			// Passed straight to WpfUtils.DrawLines with every polyline.
			get { return (int)GetValue(PointsRadiusProperty); }
			set { SetValue(PointsRadiusProperty, value); }
		}

		#endregion

		#endregion

		#region Curve Data

		/// <summary>
		/// 设置曲线对象使用的横坐标的描述信息的文本
		/// </summary>
		/// <param name="descriptions">描述信息数组</param>
		public void SetCurveText( string[] descriptions )
		{
			// The array is kept by reference, not copied, and its length sets how many bottom
			// labels can show.
			data_text = descriptions;
			LanneliaCurveUpdate( );
		}

		#region SetLeftCurve

		/// <summary>
		/// 设置左侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		public void SetLeftCurve( string key, float[] data )
		{
			// Each call without a colour picks three independent random bytes, so the same key can
			// get a different colour on a first call after RemoveCurve.
			SetLeftCurve( key, data, Color.FromRgb( (byte)random.Next( 256 ), (byte)random.Next( 256 ), (byte)random.Next( 256 ) ) );
		}

		/// <summary>
		/// 设置左侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		/// <param name="lineColor">曲线的颜色值</param>
		public void SetLeftCurve( string key, float[] data, Color lineColor )
		{
			// Thickness 1 and a plain line segment style are the defaults for both left and right
			// overloads.
			SetCurve( key, true, data, lineColor, 1, CurveStyle.LineSegment );
		}

		/// <summary>
		/// 设置左侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		/// <param name="lineColor">曲线的颜色值</param>
		/// <param name="style">曲线的绘制模式</param>
		public void SetLeftCurve( string key, float[] data, Color lineColor, CurveStyle style )
		{
			SetCurve( key, true, data, lineColor, 1, style );
		}

		#endregion

		#region SetRightCurve

		/// <summary>
		/// 设置右侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		public void SetRightCurve( string key, float[] data )
		{
			SetRightCurve( key, data, Color.FromRgb( (byte)random.Next( 256 ), (byte)random.Next( 256 ), (byte)random.Next( 256 ) ) );
		}

		/// <summary>
		/// 设置右侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		/// <param name="lineColor">线条的颜色值</param>
		public void SetRightCurve( string key, float[] data, Color lineColor )
		{
			// Passing false sets ReferenceAxisIndex to 1, so the curve's y values map through
			// ValueMaxRight and ValueMinRight.
			SetCurve( key, false, data, lineColor, 1, CurveStyle.LineSegment );
		}

		/// <summary>
		/// 设置右侧的绘图数据，需要一个Key关键字
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="data">绘图数据</param>
		/// <param name="lineColor">线条的颜色值</param>
		/// <param name="style">曲线的绘制模式</param>
		public void SetRightCurve( string key, float[] data, Color lineColor, CurveStyle style )
		{
			SetCurve( key, false, data, lineColor, 1, style );
		}

		#endregion


		/// <summary>
		/// 设置一条曲线，参数分别为key, left, data, lineColor的关键字，左右指标，数据值，曲线颜色和绘制的风格
		/// </summary>
		/// <param name="key">唯一的关键字，用来区分相同的Key</param>
		/// <param name="isLeft">是否是左侧指标</param>
		/// <param name="data">曲线绘图的数据信息</param>
		/// <param name="lineColor">曲线的颜色值</param>
		/// <param name="thickness">线条的粗细程度</param>
		/// <param name="style">曲线的绘制模式</param>
		public void SetCurve( string key, bool isLeft, float[] data, System.Windows.Media.Color lineColor, float thickness, CurveStyle style )
		{
			// For an existing key, only Data is replaced. Colour, axis, thickness and style are
			// kept from the first call, and MarkText is resized to the length of Data.
			if (data_list.ContainsKey( key ))
			{
				// A null data array becomes empty here so the Resize below and the later length
				// checks have something to work with.
				if (data == null) data = new float[0];
				data_list[key].Data = data;
				// Resize keeps the existing mark texts up to the new length and pads with null, so
				// MarkText stays the same length as Data.
				Array.Resize( ref data_list[key].MarkText, data.Length );
			}
			else
			{
				if (data == null) data = new float[0];
				// ReferenceAxisIndex 0 means left axis and 1 means right; the render path reads
				// only this index, not the isLeft argument.
				data_list.Add( key, new LanneliaCurveItem( )
				{
					Data = data,
					MarkText = new string[data.Length],
					LineThickness = thickness,
					LineColor = WpfUtils.TransDrawingColor( lineColor ),
					ReferenceAxisIndex = isLeft ? 0 : 1,
					Style = style,
				} );

				// Axis texts are created only when none exist yet, sized to the first curve's
				// data; after that, new curves reuse the existing array.
				if (data_text == null)
				{
					// The array is filled with null entries, so the bottom labels stay blank until
					// SetCurveText or AddCurveData supplies text.
					data_text = new string[data.Length];
				}
			}

			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除所有的关键字相同的曲线，如果没有找到则不进行任何操作
		/// </summary>
		/// <param name="key">关键字数据</param>
		public void RemoveCurve( string key )
		{
			// An unknown key is ignored, but the redraw below still runs.
			if (data_list.ContainsKey( key ))
			{
				data_list.Remove( key );
			}

			// When the last curve is gone the axis texts are reset to an empty array, not null, so
			// later AddCurveData calls can still append labels.
			if (data_list.Count == 0)
			{
				data_text = new string[0];
			}

			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除所有的曲线图
		/// </summary>
		public void RemoveAllCurve( )
		{
			// The count is taken before clearing so an already empty chart skips the redraw.
			int count = data_list.Count;
			data_list.Clear( );
			if (data_list.Count == 0)
			{
				// Set to an empty array rather than null so AddCurveTime keeps appending
				// afterwards.
				data_text = new string[0];
			}
			if (count > 0) LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除所有曲线的数据
		/// </summary>
		public void RemoveAllCurveData( )
		{
			// Keys, colours, axis and visibility survive; only the series, their marks and the
			// shared axis texts are emptied.
			int count = data_list.Count;
			foreach (var item in data_list)
			{
				item.Value.Data = new float[0];
				item.Value.MarkText = new string[0];
			}
			data_text = new string[0];
			if (count > 0) LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 获取图表上的一个关键字的信息
		/// </summary>
		/// <param name="key">对应的关键字的数据</param>
		/// <returns>当前图表控件的曲线信息</returns>
		public LanneliaCurveItem GetCurveItem( string key )
		{
			if (data_list.ContainsKey( key ))
			{
				// The live item is returned, so changing its fields affects the next redraw
				// without any further call.
				return data_list[key];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The shared worker behind the public AddCurveData overloads; isUpdateUI lets the batch
		/// overloads append to several curves and redraw only once at the end.
		/// </summary>
		private void AddCurveData( string key, float[] values, string[] markTexts, bool isUpdateUI )
		{
			// An empty values array is a no-op, while a null one passes this check and falls
			// through to the key lookup.
			if (values != null ? values.Length < 1 : false) return;

			// A missing key is ignored, so values for unknown curves are dropped without error.
			if (data_list.ContainsKey( key ))
			{
				LanneliaCurveItem curveItem = data_list[key];
				if (curveItem.Data != null)
				{
					if (IsAbscissaStrech)
					{
						// In stretch mode both arrays are appended with StrechDataCountMax as the
						// limit, keeping marks aligned index for index with data.
						LanneliaHelper.AddArrayData( ref curveItem.Data, values, StrechDataCountMax );
						LanneliaHelper.AddArrayData( ref curveItem.MarkText, markTexts, StrechDataCountMax );
					}
					else
					{
						// In fixed mode the limit is value_count_max, which does not depend on the
						// plot width; the renderer shows only the newest points that fit.
						LanneliaHelper.AddArrayData( ref curveItem.Data, values, value_count_max );
						LanneliaHelper.AddArrayData( ref curveItem.MarkText, markTexts, value_count_max );
					}

					if (isUpdateUI) LanneliaCurveUpdate( );
				}
			}
		}

		private void AddCurveTime( int count )
		{
			// The current time is formatted once, so every label appended in one call carries the
			// same text.
			AddCurveTime( count, DateTime.Now.ToString( TextAddFormat ) );
		}

		private void AddCurveTime( int count, string text )
		{
			// Axis texts only start to grow after SetCurve or SetCurveText has created the array.
			if (data_text == null) return;

			// One identical label per appended value keeps data_text the same length as each
			// curve's data; for example, 3 values at 10:05 add three "10:05" entries.
			string[] values = new string[count];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = text;
			}

			// The same limit choice as for curve data, so the labels and points trim together.
			if (IsAbscissaStrech)
			{
				LanneliaHelper.AddArrayData( ref data_text, values, StrechDataCountMax );
			}
			else
			{
				LanneliaHelper.AddArrayData( ref data_text, values, value_count_max );
			}
		}

		/// <summary>
		/// 为曲线添加一个值，如果关键字不存在，则不进行任何操作。
		/// </summary>
		/// <param name="key">关键字</param>
		/// <param name="value">数据值</param>
		public void AddCurveData( string key, float value )
		{
			// A single value is wrapped in an array so it takes the same path as the array
			// overloads.
			AddCurveData( key, new float[] { value } );
		}

		/// <summary>
		/// 为曲线添加一个值，如果关键字不存在，则不进行任何操作。
		/// </summary>
		/// <param name="key">关键字</param>
		/// <param name="value">数据值</param>
		/// <param name="markText">当前数据的标记文本</param>
		public void AddCurveData( string key, float value, string markText )
		{
			AddCurveData( key, new float[] { value }, new string[] { markText } );
		}

		/// <summary>
		/// 为曲线添加一个值组，如果关键字不存在，则不进行任何操作。
		/// </summary>
		/// <remarks>
		/// 值组中的值对应添加到关键字对应的数据中。
		/// </remarks>
		/// <param name="key">关键字</param>
		/// <param name="values">数据</param>
		public void AddCurveData( string key, float[] values )
		{
			AddCurveData( key, values, (string[])null );
		}

		/// <summary>
		/// 为曲线添加一个值组，如果关键字不存在，则不进行任何操作。
		/// </summary>
		/// <param name="key">关键字</param>
		/// <param name="values">数据</param>
		/// <param name="markTexts">标记的文本数据</param>
		public void AddCurveData( string key, float[] values, string[] markTexts )
		{
			// A null markTexts becomes an array of nulls, so no mark point is drawn for the new
			// values.
			if (markTexts == null) markTexts = new string[values.Length];

			// The curve is appended without redrawing, the axis labels are appended next, and one
			// redraw follows, so the control never renders data and labels of different lengths.
			AddCurveData( key, values, markTexts, false );
			// Labels are appended even when the key is unknown, so data_text can grow beyond the
			// data of existing curves.
			if (values != null ? values.Length != 0 : false)
			{
				AddCurveTime( values.Length );
			}
			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 为多个关键字为单位的绘图对象增加一个数据值
		/// </summary>
		/// <remarks>
		/// 数据按照数组的顺序进行对应。
		/// </remarks>
		/// <param name="keys">关键字数组</param>
		/// <param name="values">对应的值数组</param>
		public void AddCurveData( string[] keys, float[] values )
		{
			AddCurveData( keys, values, (string[])null );
		}

		/// <summary>
		/// 为多个关键字为单位的绘图对象增加一个数据值
		/// </summary>
		/// <param name="axisText">横坐标的值</param>
		/// <param name="keys">关键字数组</param>
		/// <param name="values">对应的值数组</param>
		public void AddCurveData( string axisText, string[] keys, float[] values )
		{
			AddCurveData( axisText, keys, values, (string[])null );
		}

		/// <summary>
		/// 为多个关键字为单位的绘图对象增加一个数据值
		/// </summary>
		/// <remarks>
		/// 数据按照数组的顺序进行对应。
		/// </remarks>
		/// <param name="keys">关键字数组</param>
		/// <param name="values">对应的值数组</param>
		/// <param name="markTexts">标记的文本数据</param>
		public void AddCurveData( string[] keys, float[] values, string[] markTexts )
		{
			// Null arrays fail fast, before any curve has been changed.
			if (keys == null) throw new ArgumentNullException( "keys" );
			if (values == null) throw new ArgumentNullException( "values" );
			if (markTexts == null) markTexts = new string[keys.Length];

			// Length checks also run before any append, so a mismatch leaves every curve
			// untouched.
			if (keys.Length != values.Length) throw new Exception( "两个参数的数组长度不一致。" );
			if (keys.Length != markTexts.Length) throw new Exception( "两个参数的数组长度不一致。" );

			// Each key receives exactly one value, so data on all listed curves advances by one
			// step together.
			for (int i = 0; i < keys.Length; i++)
			{
				AddCurveData( keys[i], new float[] { values[i] }, new string[] { markTexts[i] }, false );
			}
			// One axis label per call matches the single value added to each key.
			AddCurveTime( 1 );
			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 为多个关键字为单位的绘图对象增加一个数据值
		/// </summary>
		/// <param name="axisText">横坐标的值</param>
		/// <param name="keys">关键字数组</param>
		/// <param name="values">对应的值数组</param>
		/// <param name="markTexts">标记的文本数据</param>
		public void AddCurveData( string axisText, string[] keys, float[] values, string[] markTexts )
		{
			// Same checks and order as the overload above, but the caller supplies the axis text
			// instead of the formatted current time.
			if (keys == null) throw new ArgumentNullException( "keys" );
			if (values == null) throw new ArgumentNullException( "values" );
			if (markTexts == null) markTexts = new string[keys.Length];

			if (keys.Length != values.Length) throw new Exception( "两个参数的数组长度不一致。" );
			if (keys.Length != markTexts.Length) throw new Exception( "两个参数的数组长度不一致。" );

			for (int i = 0; i < keys.Length; i++)
			{
				AddCurveData( keys[i], new float[] { values[i] }, new string[] { markTexts[i] }, false );
			}
			// Since each key gets exactly one value, exactly one label is appended.
			AddCurveTime( 1, axisText );
			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 设置当前关键字绘图的显示或是隐藏
		/// </summary>
		/// <param name="key">绘图的关键字</param>
		/// <param name="visible">是否显示的信息</param>
		public void SetCurveVisible( string key, bool visible )
		{
			// An unknown key neither changes anything nor redraws.
			if (data_list.ContainsKey( key ))
			{
				LanneliaCurveItem curveItem = data_list[key];
				// Visible false hides the curve, its legend entry and its mark texts in the next
				// redraw.
				curveItem.Visible = visible;

				LanneliaCurveUpdate( );
			}
		}

		/// <summary>
		/// 设置当前关键字绘图的显示或是隐藏
		/// </summary>
		/// <param name="keys">绘图的关键字数组</param>
		/// <param name="visible">是否显示的信息</param>
		public void SetCurveVisible( string[] keys, bool visible )
		{
			// Unknown keys are skipped and the redraw always runs once after the loop; a null keys
			// array throws at the foreach.
			foreach (var key in keys)
			{
				if (data_list.ContainsKey( key ))
				{
					LanneliaCurveItem curveItem = data_list[key];
					curveItem.Visible = visible;
				}
			}

			LanneliaCurveUpdate( );
		}

		#endregion

		#region Auxiliary Lines

		/// <summary>
		/// 添加一条辅助线，直接添加左侧坐标系的参照线，参照线的颜色和坐标系的颜色相同
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		public void AddLeftAuxiliary( float value )
		{
			// The colour is read from ColorLinesAndText at call time, so a later change to that
			// property does not recolour this line.
			AddLeftAuxiliary( value, ColorLinesAndText );
		}

		/// <summary>
		/// 添加一条辅助线，直接添加左侧坐标系的参照线，指定了参照线的颜色值
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		/// <param name="lineColor">线条的颜色</param>
		public void AddLeftAuxiliary( float value, Color lineColor )
		{
			// The defaults are thickness 1 and a dashed line.
			AddLeftAuxiliary( value, lineColor, 1f, true );
		}

		/// <summary>
		/// 添加一条辅助线，直接添加左侧坐标系的参照线，指定了参照线的颜色值，覆盖了参照线的线条粗细程度，是否为虚线的信息
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		/// <param name="lineColor">线条的颜色</param>
		/// <param name="lineThickness">线条的粗细程度</param>
		/// <param name="isDashLine">是否为虚线效果</param>
		public void AddLeftAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine )
		{
			AddAuxiliary( value, lineColor, lineThickness, isDashLine, true );
		}

		/// <summary>
		/// 添加一条辅助线，直接添加右侧坐标系的参照线，参照线的颜色和坐标系的颜色相同
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		public void AddRightAuxiliary( float value )
		{
			AddRightAuxiliary( value, ColorLinesAndText );
		}

		/// <summary>
		/// 添加一条辅助线，直接添加右侧坐标系的参照线，指定了参照线的颜色值
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		/// <param name="lineColor">线条的颜色</param>
		public void AddRightAuxiliary( float value, Color lineColor )
		{
			AddRightAuxiliary( value, lineColor, 1f, true );
		}

		/// <summary>
		/// 添加一条辅助线，直接添加右侧坐标系的参照线，指定了参照线的颜色值，覆盖了参照线的线条粗细程度，是否为虚线的信息
		/// </summary>
		/// <param name="value">纵坐标的数值</param>
		/// <param name="lineColor">线条的颜色</param>
		/// <param name="lineThickness">线条的粗细程度</param>
		/// <param name="isDashLine">是否为虚线效果</param>
		public void AddRightAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine )
		{
			AddAuxiliary( value, lineColor, lineThickness, isDashLine, false );
		}


		/// <summary>
		/// Every add creates a new line, even for a value already present, and RemoveAuxiliary
		/// later removes all matches.
		/// </summary>
		private void AddAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine, bool isLeft )
		{
			auxiliary_lines.Add( new AuxiliaryLine( )
			{
				Value = value,
				LineColor = WpfUtils.TransDrawingColor( lineColor ),
				IsDashStyle = isDashLine,
				IsLeftFrame = isLeft,
				LineThickness = lineThickness
			} );

			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除指定的参照线，根据值进行移除
		/// </summary>
		/// <param name="value">参照线的值</param>
		public void RemoveAuxiliary( float value )
		{
			// Counts removals so the redraw is skipped when no line matched.
			int count = 0;
			// Walking backwards lets RemoveAt run inside the loop without skipping the item that
			// shifts into the freed slot.
			for (int i = auxiliary_lines.Count - 1; i >= 0; i--)
			{
				// Matching uses exact float equality, so the value must be the same float that was
				// added.
				if (auxiliary_lines[i].Value == value)
				{
					auxiliary_lines[i].Dispose( );
					auxiliary_lines.RemoveAt( i );
					count++;
				}
			}

			if (count > 0) LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除所有的参照线
		/// </summary>
		public void RemoveAllAuxiliary( )
		{
			// The count taken before Clear decides whether a redraw is needed.
			int count = auxiliary_lines.Count;
			auxiliary_lines.Clear( );
			if (count > 0) LanneliaCurveUpdate( );
		}

		#endregion

		#region Auxiliary Label


		/// <summary>
		/// 添加一个辅助用的Label标签信息，可以仿造曲线控件上面的指示标志
		/// </summary>
		/// <param name="auxiliaryLable">标签信息</param>
		public void AddAuxiliaryLabel( WpfAuxiliaryLable auxiliaryLable )
		{
			// The label object is kept by reference, so changing it shows only after the next
			// redraw.
			auxiliary_Labels.Add( auxiliaryLable );
			LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除一个指定的Label
		/// </summary>
		/// <param name="auxiliaryLable">标签信息</param>
		public void RemoveAuxiliaryLable( WpfAuxiliaryLable auxiliaryLable )
		{
			// Remove compares references, and the redraw runs only when a label was actually
			// removed.
			if(auxiliary_Labels.Remove( auxiliaryLable )) LanneliaCurveUpdate( );
		}

		/// <summary>
		/// 移除所有的Label标签
		/// </summary>
		public void RemoveAllAuxiliaryLable( )
		{
			int count = auxiliary_Labels.Count;
			auxiliary_Labels.Clear( );
			if (count > 0) LanneliaCurveUpdate( );
		}

		#endregion

		#region MarkText Api

		/// <summary>
		/// 添加一个数据点的备注
		/// </summary>
		/// <remarks>
		/// 一般用于标记一个重要的数据点。
		/// </remarks>
		/// <param name="markText">备注的信息</param>
		public void AddMarkText( LanneliaWpfMarkText markText )
		{
			// These marks point to a curve by CurveKey and Index and are drawn in addition to each
			// curve's own MarkText array.
			lanneliaMarkTexts.Add( markText );
			// With no curves there is nothing for a mark to attach to, so the redraw is skipped;
			// the mark still shows once a curve exists and a redraw runs.
			if (data_list.Count > 0)
			{
				LanneliaCurveUpdate( );
			}
		}

		/// <summary>
		/// 移除一个备注的信息
		/// </summary>
		/// <param name="markText">备注的信息</param>
		public void RemoveMarkText( LanneliaWpfMarkText markText )
		{
			lanneliaMarkTexts.Remove( markText );
			if (data_list.Count > 0)
			{
				LanneliaCurveUpdate( );
			}
		}

		/// <summary>
		/// 移除所有的备注的文本信息
		/// </summary>
		public void RemoveAllMarkText( )
		{
			lanneliaMarkTexts.Clear( );
			if (data_list.Count > 0)
			{
				LanneliaCurveUpdate( );
			}
		}


		#endregion


		#region Private Method


		/// <summary>
		/// Suppresses a tick label near an auxiliary line, so the line's own label is not
		/// overlapped; for example, with FontSize 12 any tick within 15 pixels of a line's
		/// PaintValue is skipped.
		/// </summary>
		private bool IsNeedPaintDash( float paintValue )
		{
			// PaintValue must already be computed for the current size, which is why the update
			// pass fills it in before the tick loop.
			for (int i = 0; i < auxiliary_lines.Count; i++)
			{
				if (Math.Abs( auxiliary_lines[i].PaintValue - paintValue ) < FontSize + 3)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns a step in data points between vertical grid lines and labels in stretch mode;
		/// offect is the pixel width of one slot.
		/// </summary>
		private int CalculateDataCountByOffect( float offect )
		{
			// A positive IntervalAbscissaText overrides the calculation, so with its default of
			// 100 the automatic rule below applies only once the property is set to 0.
			if (IntervalAbscissaText > 0) return IntervalAbscissaText;

			// Slots wider than 40 pixels each get a line; narrower slots are grouped so lines sit
			// about 40 pixels apart, for example 3.01 pixels gives ceil(13.29) = 14 points.
			if (offect > 40) return 1;
			else
			{
				offect = 40.0f / offect;
				return (int)Math.Ceiling( offect );
			}
		}

		/// <summary>
		/// Rebuilds the whole chart on canvas1 in a fixed order: axes, legend and labels, axis
		/// arrows, auxiliary line positions, value ticks and horizontal grid, vertical grid and
		/// bottom labels, auxiliary lines, then marks and curves.
		/// </summary>
		private void LanneliaCurveUpdate( )
		{
			// When this call returns false the method leaves before clearing the canvas, so the
			// previous drawing stays.
			if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

			// Clearing happens before the size check, so a control smaller than 120 by 60 ends up
			// with an empty canvas.
			canvas1.Children.Clear( );
			int width = (int)ActualWidth + 1;
			int height = (int)ActualHeight + 1;
			if (width < 120 || height < 60) return;

			#region Init lmargin and rmargin and tMargin and bMargin

			// Fixed margins in pixels; the left and right margins hold the value labels and the
			// bottom margin holds the axis texts.
			int lMargin = 50, rMargin = 50, tMargin = 25, bMargin = 25;
			{
				// The vertical axes start 8 pixels above the plot top (y = 17) to leave room for
				// the arrowheads drawn later.
				Point location = new Point( lMargin - 1, 0 + tMargin - 8 );
				Point location1 = new Point( lMargin - 1, height - bMargin );
				Point location2 = new Point( width - rMargin, height - bMargin );
				Point location3 = new Point( width - rMargin, 0 + tMargin - 8 );
				// 绘制左侧轴线和右侧轴线，以及下方的横坐标
				WpfUtils.DrawLine( canvas1, location, location1, ColorLinesAndText, 1 );
				WpfUtils.DrawLine( canvas1, location1, location2, ColorLinesAndText, 1 );
				if (IsRenderRightCoordinate) WpfUtils.DrawLine( canvas1, location2, location3, ColorLinesAndText, 1 );


				// 绘制曲线的关键字名称
				if (string.IsNullOrEmpty( Title ) && data_list.Count > 0)
				{
					float curveBeginPosition = lMargin + 10;
					foreach (var item in data_list)
					{
						// Curves with Visible false get no legend entry and take no horizontal
						// space.
						if (!item.Value.Visible) continue;

						// A curve whose line is not rendered still gets a legend entry, faded to
						// alpha 80 out of 255 in its own colour.
						Color color = item.Value.LineRenderVisiable ? WpfUtils.TransMediaColor( item.Value.LineColor ) : Color.FromArgb( 80, item.Value.LineColor.R, item.Value.LineColor.G, item.Value.LineColor.B  );
						// Each entry is a short line with a circle on it, followed by the key text
						// drawn 35 pixels to the right.
						WpfUtils.DrawLine( canvas1, curveBeginPosition, 11, curveBeginPosition + 30, 11, color, 1 );
						WpfUtils.DrawEllipse( canvas1, curveBeginPosition + 8, 4, 14, 14, color, 1 );
						WpfUtils.DrawString( canvas1, item.Key, color, curveBeginPosition + 35, -10, 120, 40, HorizontalAlignment.Left, VerticalAlignment.Center );

						// Entries advance by CurveNameWidth, so with the default of 100 the second
						// entry starts at x = 160.
						curveBeginPosition += CurveNameWidth;
					}
				}

				for (int i = 0; i < auxiliary_Labels.Count; i++)
				{
					// Labels with empty text are skipped entirely, pointer included.
					if (string.IsNullOrEmpty( auxiliary_Labels[i].Text )) continue;

					// 绘制辅助的标签信息
					int position = auxiliary_Labels[i].LocationX > 1 ? (int)auxiliary_Labels[i].LocationX : (int)(auxiliary_Labels[i].LocationX * width);
					// The four points form a left-pointing triangle in the label's background
					// colour, its tip at (position, 11), with the text box starting at its right
					// edge.
					Point[] triLocationArray = new Point[]
					{
						new Point( position,11 ),
						new Point( position + 10,20 ),
						new Point( position + 10,0 ),
						new Point( position, 11 ),
					};
					WpfUtils.FillPolygon( canvas1, triLocationArray, auxiliary_Labels[i].TextBack );

					System.Windows.Controls.Label textLabel = new Label( );
					textLabel.Height = 20;
					textLabel.Foreground = new SolidColorBrush( auxiliary_Labels[i].TextBrush );
					textLabel.Background = new SolidColorBrush( auxiliary_Labels[i].TextBack );
					textLabel.HorizontalContentAlignment = HorizontalAlignment.Left;
					textLabel.VerticalContentAlignment = VerticalAlignment.Center;
					textLabel.Content = auxiliary_Labels[i].Text;
					textLabel.Padding = new Thickness( 0, 0, 4, 0 );

					// The Label is added to the canvas before its position is set; Canvas.SetLeft
					// and SetTop then place it at the top row.
					canvas1.Children.Add( textLabel );
					textLabel.Style = null;
					System.Windows.Controls.Canvas.SetLeft( textLabel, position + 10 );
					System.Windows.Controls.Canvas.SetTop( textLabel, 0 );
				}
			}

			Point location4 = new Point( lMargin - 1, 0 + tMargin - 8 );
			// The arrowheads sit on the top ends of the axes drawn above; the right one is drawn
			// only with the right axis.
			WpfUtils.FillTriangle( canvas1, location4, ColorLinesAndText, 4, GraphDirection.Upward ); // 添加一个左侧小箭头
			if (IsRenderRightCoordinate) WpfUtils.FillTriangle( canvas1, new Point( width - rMargin, 0 + tMargin - 8 ), ColorLinesAndText, 4, GraphDirection.Upward );

			// 更新横向的坐标线
			for (int i = 0; i < auxiliary_lines.Count; i++)
			{
				// Each line's pixel y is recomputed on every redraw from its own axis range,
				// because a resize or range change moves it.
				if (auxiliary_lines[i].IsLeftFrame)
				{
					// The plot height excludes both margins and tMargin is added back, so the
					// result is an absolute canvas y.
					auxiliary_lines[i].PaintValue = LanneliaHelper.ComputePaintLocationY( ValueMaxLeft, ValueMinLeft, height - tMargin - bMargin, auxiliary_lines[i].Value ) + tMargin;
				}
				else
				{
					auxiliary_lines[i].PaintValue = LanneliaHelper.ComputePaintLocationY( ValueMaxRight, ValueMinRight, height - tMargin - bMargin, auxiliary_lines[i].Value ) + tMargin;
				}
			}


			// 增加描绘图form里面从最小值至最大值通过segment的虚线图形
			for (int i = 0; i <= ValueSegment; i++)
			{
				// Tick values run from ValueMinLeft at i = 0 up to ValueMaxLeft at i =
				// ValueSegment, evenly spaced.
				float value = i * (ValueMaxLeft - ValueMinLeft) / ValueSegment + ValueMinLeft;
				// Tick positions follow the left axis only; the right-axis labels reuse the same y
				// with their own values.
				float paintY = LanneliaHelper.ComputePaintLocationY( ValueMaxLeft, ValueMinLeft, height - tMargin - bMargin, value ) + tMargin;
				// When an auxiliary line is near, the tick, both labels and the dashed grid line
				// at that level are all omitted.
				if (IsNeedPaintDash( paintY ))
				{
					WpfUtils.DrawLine( canvas1, lMargin - 4, paintY, lMargin - 1, paintY, ColorLinesAndText, 1 );
					// The label box is 46 pixels wide and 40 tall, centred on the tick and
					// right-aligned against the axis.
					System.Drawing.RectangleF rectF = new RectangleF( 0, paintY - 20, lMargin - 4, 40 );
					WpfUtils.DrawString( canvas1, value.ToString( ), ColorLinesAndText, rectF, HorizontalAlignment.Right, VerticalAlignment.Center );

					if (IsRenderRightCoordinate)
					{
						// The right tick value uses the same step i over the right range; with
						// 0..10 and 5 segments, i = 2 shows 4 beside the left 40.
						float rvalue = i * (ValueMaxRight - ValueMinRight) / ValueSegment + ValueMinRight;
						WpfUtils.DrawLine( canvas1, width - rMargin + 1, paintY, width - rMargin + 4, paintY, ColorLinesAndText, 1 );
						// The same rectangle is moved to the right margin instead of building a
						// new one.
						rectF.Location = new PointF( width - rMargin + 4, paintY - 20 );
						WpfUtils.DrawString( canvas1, rvalue.ToString( ), ColorLinesAndText, rectF, HorizontalAlignment.Left, VerticalAlignment.Center );
					}

					// 绘制横向的虚线
					if (i > 0 && IsRenderDashLine)
						WpfUtils.DrawLine( canvas1, lMargin - 0, paintY, width - rMargin - 0, paintY, ColorDashLines, 1, new double[] { 5, 5 } );
				}
			}

			if (IsRenderDashLine)
			{
				// 开始绘制纵向的虚线图形
				if (IsAbscissaStrech)
				{
					// 如果是横坐标进行伸缩，使用这种算法进行绘制
					float lenght = (width - lMargin - rMargin) * 1f / ((StrechDataCountMax - 1) * 1f);

					// 计算值每隔multiple个点绘制一次
					int multiple = CalculateDataCountByOffect( lenght );

					// Grid positions are slot indices, so they are fixed across the plot whether
					// or not that many points exist.
					for (int i = 0; i < StrechDataCountMax; i += multiple)
					{
						// 纵向的虚线图形
						if (i > 0 && i < StrechDataCountMax - 1)
						{
							WpfUtils.DrawLine( canvas1, (i * lenght) + lMargin, tMargin, (i * lenght) + lMargin, height - bMargin - 1, ColorDashLines, 1, new double[] { 5, 5 } );
						}

						// 下面开始绘制文字
						if (data_text != null)
						{
							// Labels are drawn only where an axis text exists at that slot.
							if (i < data_text.Length)
							{
								// Labels within 40 pixels of the last text's position are skipped
								// so they do not collide with the last label drawn after the loop.
								if ((i * lenght) + lMargin >= (data_text.Length - 1) * lenght + lMargin - 40) continue;

								// A 200-pixel box centred on the slot x, below the axis.
								Rectangle rect = new Rectangle( (int)(i * lenght) + lMargin - 100, height - bMargin + 1, 200, bMargin );
								WpfUtils.DrawString( canvas1, data_text[i], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
							}
						}
					}

					// The newest label is always drawn at its own slot, even when it is not a
					// multiple of the step.
					if (data_text?.Length > 1)
					{
						// A dashed line marks the newest slot only while the slots are not full;
						// when full it coincides with the right axis.
						if (data_text.Length < StrechDataCountMax)
						{
							WpfUtils.DrawLine( canvas1, (data_text.Length - 1) * lenght + lMargin, tMargin, (data_text.Length - 1) * lenght + lMargin, height - bMargin - 1, ColorDashLines, 1, new double[] { 5, 5 } );
						}

						Rectangle rect = new Rectangle( (int)((data_text.Length - 1) * lenght + lMargin) - 100, height - bMargin + 1, 200, bMargin );
						WpfUtils.DrawString( canvas1, data_text[data_text.Length - 1], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
					}
				}
				else
				{
					// In fixed mode each data point takes one pixel, so maxWidth is also the
					// number of points that fit.
					int maxWidth = width - lMargin - rMargin + 1;
					// This local hides the property for the rest of the block; a value of 0 or
					// less falls back to a 100-pixel step.
					int IntervalAbscissaText = this.IntervalAbscissaText > 0 ? this.IntervalAbscissaText : 100;
					// i is a canvas x, so i - lMargin is the point index under that grid line.
					for (int i = lMargin; i < width - rMargin; i += IntervalAbscissaText)
					{
						if (i != lMargin)
						{
							WpfUtils.DrawLine( canvas1, i - 0, tMargin, i - 0, height - bMargin - 1, ColorDashLines, 1, new double[] { 5, 5 } );
						}
						if (data_text != null)
						{
							// boundary is the pixel count actually covered by text, which is the
							// smaller of the text count and the plot width.
							int boundary = maxWidth > data_text.Length ? data_text.Length : maxWidth;
							if (i - lMargin < data_text.Length)
							{
								// Labels within 40 pixels of the covered end are skipped to leave
								// room for the last label drawn after the loop.
								if (boundary - (i - lMargin) > 40)
								{
									if (data_text.Length <= maxWidth)
									{
										Rectangle rect = new Rectangle( i - 100, height - bMargin + 1, 200, bMargin );
										WpfUtils.DrawString( canvas1, data_text[i - lMargin], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
									}
									else
									{
										Rectangle rect = new Rectangle( i - 100, height - bMargin + 1, 200, bMargin );
										// When there are more texts than pixels, only the newest
										// maxWidth are on screen, so the index is shifted by
										// Length - maxWidth; for example, 1000 texts and 901
										// pixels shift by 99.
										WpfUtils.DrawString( canvas1, data_text[i - lMargin + data_text.Length - maxWidth], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
									}
								}
							}
						}
					}

					if (data_text?.Length > 1)
					{
						// While the texts fit, the newest one sits at x = Length + lMargin - 1 and
						// gets its own dashed line and label.
						if (data_text.Length < maxWidth)
						{
							WpfUtils.DrawLine( canvas1, data_text.Length + lMargin - 1, tMargin, data_text.Length + lMargin - 1, height - bMargin - 1, ColorDashLines, 1, new double[] { 5, 5 } );

							Rectangle rect = new Rectangle( data_text.Length + lMargin - 1 - 100, height - bMargin + 1, 200, bMargin );
							WpfUtils.DrawString( canvas1, data_text[data_text.Length - 1], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
						}
						else
						{
							// Once the texts overflow, the newest one is pinned at the right axis.
							Rectangle rect = new Rectangle( width - rMargin - 100, height - bMargin + 1, 200, bMargin );
							WpfUtils.DrawString( canvas1, data_text[data_text.Length - 1], ColorLinesAndText, rect, HorizontalAlignment.Center, VerticalAlignment.Top );
						}
					}
				}
			}

			#endregion

			// 绘制横向的辅助线
			for (int i = 0; i < auxiliary_lines.Count; i++)
			{
				// Auxiliary lines go on top of the grid, with the value label on the side of the
				// axis they belong to.
				if (auxiliary_lines[i].IsLeftFrame)
				{
					// 绘制左侧的小线条
					WpfUtils.DrawLine( canvas1, lMargin - 4, auxiliary_lines[i].PaintValue, lMargin - 1, auxiliary_lines[i].PaintValue, ColorDashLines, 1 );
					System.Drawing.RectangleF rectF = new RectangleF( 0, auxiliary_lines[i].PaintValue - 20, lMargin - 4, 40 );
					WpfUtils.DrawString( canvas1, auxiliary_lines[i].Value.ToString( ), ColorLinesAndText, rectF, HorizontalAlignment.Right, VerticalAlignment.Center );
				}
				else
				{
					WpfUtils.DrawLine( canvas1, width - rMargin + 1, auxiliary_lines[i].PaintValue, width - rMargin + 4, auxiliary_lines[i].PaintValue, ColorDashLines, 1 );
					System.Drawing.RectangleF rectF = new RectangleF( width - rMargin + 4, auxiliary_lines[i].PaintValue - 20, rMargin - 4, 40 );
					WpfUtils.DrawString( canvas1, auxiliary_lines[i].Value.ToString( ), ColorLinesAndText, rectF, HorizontalAlignment.Left, VerticalAlignment.Center );
				}


				// The dash pattern scales with thickness, so a 2-pixel line uses 10-on, 10-off
				// dashes.
				if (auxiliary_lines[i].IsDashStyle)
					WpfUtils.DrawLine( canvas1, lMargin, auxiliary_lines[i].PaintValue, width - rMargin, auxiliary_lines[i].PaintValue, WpfUtils.TransMediaColor( auxiliary_lines[i].LineColor ), auxiliary_lines[i].LineThickness, new double[] { auxiliary_lines[i].LineThickness * 5, auxiliary_lines[i].LineThickness * 5 } );
				else
					WpfUtils.DrawLine( canvas1, lMargin, auxiliary_lines[i].PaintValue, width - rMargin, auxiliary_lines[i].PaintValue, WpfUtils.TransMediaColor( auxiliary_lines[i].LineColor ), auxiliary_lines[i].LineThickness );
			}

			// 开始描绘曲线数据点的备注信息
			if (IsAbscissaStrech)
			{
				// Stretched mode: each stand-alone mark is matched to its curve by key and drawn
				// at its slot position.
				foreach (var markText in lanneliaMarkTexts)
				{
					foreach (var item in data_list)
					{
						if (!item.Value.Visible) continue;
						if (!item.Value.LineRenderVisiable) continue;
						if (item.Key != markText.CurveKey) continue;
						// Curves with fewer than two points get neither marks nor a line.
						if (item.Value.Data?.Length > 1)
						{
							// 横坐标进行伸缩
							float lenght = (width - lMargin - rMargin) * 1f / ((StrechDataCountMax - 1) * 1f);

							// Out-of-range indexes are ignored, so a mark can wait for its point
							// to arrive.
							if (markText.Index >= 0 && markText.Index < item.Value.Data.Length)
							{
								// x is the slot index times the slot width; y goes through the
								// axis the curve belongs to.
								Point paintPoint = new Point( lMargin + markText.Index * lenght, LanneliaHelper.ComputePaintLocationY(item.Value.ReferenceAxisIndex == 0?ValueMaxLeft:ValueMaxRight, item.Value.ReferenceAxisIndex == 0 ? ValueMinLeft : ValueMinRight, height - tMargin - bMargin, item.Value.Data[markText.Index]) + tMargin );
								WpfUtils.FillEllipse( canvas1, paintPoint.X - 3, paintPoint.Y - 3, 6, 6, markText.CircleColor );

								// 计算备注文字的位置
								MarkTextPositionStyle position = markText.PositionStyle == MarkTextPositionStyle.Auto ? LanneliaMarkText.CalculateDirectionFromDataIndex( item.Value.Data, markText.Index ) : markText.PositionStyle;
								switch (position)
								{
									// All four sides place the text MarkTextOffect pixels away
									// from the point, in boxes 40 pixels tall.
									case MarkTextPositionStyle.Left:  WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y - 20, 100 - LanneliaWpfMarkText.MarkTextOffect, 40, HorizontalAlignment.Right, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Up:    WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y - 40 - LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Bottom ); break;
									case MarkTextPositionStyle.Right: WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X + LanneliaWpfMarkText.MarkTextOffect, paintPoint.Y - 20, 100, 40, HorizontalAlignment.Left, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Down:  WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y + LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Top ); break;
								}
							}
						}
					}
				}

				// Then each visible curve is laid out slot by slot from the left, so a curve
				// shorter than StrechDataCountMax ends before the right axis.
				foreach (var item in data_list.Values)
				{
					if (!item.Visible) continue;
					if (!item.LineRenderVisiable) continue;
					if (item.Data?.Length > 1)
					{
						// 横坐标进行伸缩
						float lenght = (width - lMargin - rMargin) * 1f / ((StrechDataCountMax - 1) * 1f);

						// All points of the curve are collected into one array and handed to
						// DrawLines at once.
						System.Windows.Point[] p = new Point[item.Data.Length];
						for (int i = 0; i < item.Data.Length; i++)
						{
							p[i].X = (i * lenght) + lMargin;
							p[i].Y = LanneliaHelper.ComputePaintLocationY(item.ReferenceAxisIndex == 0 ? ValueMaxLeft : ValueMaxRight, item.ReferenceAxisIndex == 0 ? ValueMinLeft : ValueMinRight, height - tMargin - bMargin, item.Data[i]) + tMargin;

							// A non-empty MarkText entry at the same index adds a dot and text in
							// the curve's own colour, its side chosen from the data.
							if (!string.IsNullOrEmpty( item.MarkText[i] ))
							{
								WpfUtils.FillEllipse( canvas1, p[i].X - 3, p[i].Y - 3, 6, 6, WpfUtils.TransMediaColor( item.LineColor ) );

								// 计算备注文字的位置
								MarkTextPositionStyle position = LanneliaMarkText.CalculateDirectionFromDataIndex( item.Data, i );
								switch (position)
								{
									case MarkTextPositionStyle.Left:  WpfUtils.DrawString( canvas1, item.MarkText[i], WpfUtils.TransMediaColor( item.LineColor ), p[i].X - 100, p[i].Y - 20, 100 - LanneliaWpfMarkText.MarkTextOffect, 40, HorizontalAlignment.Right, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Up:    WpfUtils.DrawString( canvas1, item.MarkText[i], WpfUtils.TransMediaColor( item.LineColor ), p[i].X - 100, p[i].Y - 40 - LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Bottom ); break;
									case MarkTextPositionStyle.Right: WpfUtils.DrawString( canvas1, item.MarkText[i], WpfUtils.TransMediaColor( item.LineColor ), p[i].X + LanneliaWpfMarkText.MarkTextOffect, p[i].Y - 20, 100, 40, HorizontalAlignment.Left, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Down:  WpfUtils.DrawString( canvas1, item.MarkText[i], WpfUtils.TransMediaColor( item.LineColor ), p[i].X - 100, p[i].Y + LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Top ); break;
								}
							}
						}
						WpfUtils.DrawLines( canvas1, p, item, PointsRadius );
					}
				}
			}
			else
			{
				foreach (var markText in lanneliaMarkTexts)
				{
					foreach (var item in data_list)
					{
						if (!item.Value.Visible) continue;
						if (!item.Value.LineRenderVisiable) continue;
						if (item.Key != markText.CurveKey) continue;
						if (item.Value.Data?.Length > 1)
						{
							// Fixed mode shows only the newest plot-width + 1 points, so older
							// indexes scroll off; with 1000 points and 901 pixels the offset is
							// 99.
							int markOffset = Math.Max( 0, item.Value.Data.Length - (width - lMargin - rMargin + 1) );
							// Marks on points that have scrolled off are skipped.
							if (markText.Index >= markOffset && markText.Index < item.Value.Data.Length)
							{
								// In fixed mode the mark's x is lMargin + Index, at one pixel per
								// point, shifted left by the newest-window offset.
								Point paintPoint = new Point( lMargin + markText.Index - markOffset, LanneliaHelper.ComputePaintLocationY(item.Value.ReferenceAxisIndex == 0 ? ValueMaxLeft : ValueMaxRight, item.Value.ReferenceAxisIndex == 0 ? ValueMinLeft : ValueMinRight, height - tMargin - bMargin, item.Value.Data[markText.Index]) + tMargin );
								WpfUtils.FillEllipse( canvas1, paintPoint.X - 3, paintPoint.Y - 3, 6, 6, markText.CircleColor );

								// 计算备注文字的位置
								MarkTextPositionStyle position = markText.PositionStyle == MarkTextPositionStyle.Auto ? LanneliaMarkText.CalculateDirectionFromDataIndex( item.Value.Data, markText.Index ) : markText.PositionStyle;
								switch (position)
								{
									case MarkTextPositionStyle.Left:  WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y - 20, 100 - LanneliaWpfMarkText.MarkTextOffect, 40, HorizontalAlignment.Right, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Up:    WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y - 40 - LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Bottom ); break;
									case MarkTextPositionStyle.Right: WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X + LanneliaWpfMarkText.MarkTextOffect, paintPoint.Y - 20, 100, 40, HorizontalAlignment.Left, VerticalAlignment.Center ); break;
									case MarkTextPositionStyle.Down:  WpfUtils.DrawString( canvas1, markText.MarkText, markText.TextColor, paintPoint.X - 100, paintPoint.Y + LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Top ); break;
								}
							}
						}
					}
				}

				// 横坐标是固定的
				foreach (var item in data_list.Values)
				{
					if (!item.Visible) continue;
					if (!item.LineRenderVisiable) continue;
					if (item.Data?.Length > 1)
					{
						// 开始绘制曲线的具体的参数,从左往右的index的顺序通过segment增加来实现绘图
						int maxWidth = width - lMargin - rMargin + 1;
						// The list collects one continuous run of points; a NaN value ends the
						// run.
						List<Point> pList = new List<Point>( item.Data.Length );
						// When the data fits, point i sits at x = lMargin + i, so the curve grows
						// from the left edge.
						if (item.Data.Length <= maxWidth)
						{
							for (int i = 0; i < item.Data.Length; i++)
							{
								// A NaN value leaves a gap: the run so far is drawn and the list
								// starts over.
								if (!float.IsNaN( item.Data[i] ))
								{
									Point p = new Point( i + lMargin, LanneliaHelper.ComputePaintLocationY( item.ReferenceAxisIndex == 0 ? ValueMaxLeft : ValueMaxRight, item.ReferenceAxisIndex == 0 ? ValueMinLeft : ValueMinRight, height - tMargin - bMargin, item.Data[i] ) + tMargin );
									pList.Add( p );

									// 绘制文字
									DrawMarkPoint( item.MarkText[i], p, WpfUtils.TransMediaColor( item.LineColor ), LanneliaMarkText.CalculateDirectionFromDataIndex( item.Data, i ) );
								}
								else
								{
									WpfUtils.DrawLines( canvas1, pList.ToArray( ), item, PointsRadius );
									pList.Clear( );
								}
							}
						}
						else
						{
							// When the data overflows, only the newest maxWidth points are drawn,
							// at the same one pixel per point.
							for (int i = 0; i < maxWidth; i++)
							{
								// ii maps the screen column to a data index; with 1000 points and
								// maxWidth 901, column 0 shows index 99.
								int ii = i + item.Data.Length - maxWidth;
								if (!float.IsNaN( item.Data[ii] ))
								{
									Point p = new Point( i + lMargin, LanneliaHelper.ComputePaintLocationY( item.ReferenceAxisIndex == 0 ? ValueMaxLeft : ValueMaxRight, item.ReferenceAxisIndex == 0 ? ValueMinLeft : ValueMinRight, height - tMargin - bMargin, item.Data[ii] ) + tMargin );
									pList.Add( p );

									// 绘制文字
									DrawMarkPoint( item.MarkText[ii], p, WpfUtils.TransMediaColor( item.LineColor ), LanneliaMarkText.CalculateDirectionFromDataIndex( item.Data, ii ) );
								}
								else
								{
									WpfUtils.DrawLines( canvas1, pList.ToArray( ), item, PointsRadius );
									pList.Clear( );
								}
							}
						}

						// 绘制最后一部分的曲线
						WpfUtils.DrawLines( canvas1, pList.ToArray( ), item, PointsRadius );
					}
				}
			}

		}

		/// <summary>
		/// Draws nothing for a null or empty text; otherwise it draws a 6-pixel dot centred on the
		/// point and the text on the chosen side, in the same colour.
		/// </summary>
		private void DrawMarkPoint( string markText, Point center, Color color, MarkTextPositionStyle markTextPosition )
		{
			if (!string.IsNullOrEmpty( markText ))
			{
				WpfUtils.FillEllipse( canvas1, center.X - 3, center.Y - 3, 6, 6, color );

				// 计算备注文字的位置
				switch (markTextPosition)
				{
					case MarkTextPositionStyle.Left:  WpfUtils.DrawString( canvas1, markText, color, center.X - 100, center.Y - 20, 100 - LanneliaWpfMarkText.MarkTextOffect, 40, HorizontalAlignment.Right, VerticalAlignment.Center ); break;
					case MarkTextPositionStyle.Up:    WpfUtils.DrawString( canvas1, markText, color, center.X - 100, center.Y - 40 - LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Bottom ); break;
					case MarkTextPositionStyle.Right: WpfUtils.DrawString( canvas1, markText, color, center.X + LanneliaWpfMarkText.MarkTextOffect, center.Y - 20, 100, 40, HorizontalAlignment.Left, VerticalAlignment.Center ); break;
					case MarkTextPositionStyle.Down:  WpfUtils.DrawString( canvas1, markText, color, center.X - 100, center.Y + LanneliaWpfMarkText.MarkTextOffect, 200, 40, HorizontalAlignment.Center, VerticalAlignment.Top ); break;
				}
			}
		}

		#endregion

		#endregion

		#region Private Member

		/// <summary>
		/// Each line keeps its PaintValue from the last redraw, which IsNeedPaintDash reads during
		/// that same redraw.
		/// </summary>
		private List<AuxiliaryLine> auxiliary_lines;                  // 所有的辅助线
		private List<WpfAuxiliaryLable> auxiliary_Labels;             // 所有的辅助标签
		private List<LanneliaWpfMarkText> lanneliaMarkTexts;                    // 所有的数据点备注
		/// <summary>
		/// The length limit for series and axis texts when IsAbscissaStrech is false, independent
		/// of the plot width.
		/// </summary>
		private const int value_count_max = 4096;                     // 横坐标固定时最多的数据个数
		/// <summary>
		/// Keys double as legend text, and the dictionary holds the item objects that GetCurveItem
		/// hands out.
		/// </summary>
		private Dictionary<string, LanneliaCurveItem> data_list = null;    // 等待显示的实际数据
		/// <summary>
		/// Shared by all curves and indexed like their Data; null until SetCurve or SetCurveText
		/// assigns it, and AddCurveTime does nothing while it is null.
		/// </summary>
		private string[] data_text = null;                            // 等待显示的横轴信息
		private Random random = null;                                 // 获取随机颜色使用

		#endregion
	}
}
