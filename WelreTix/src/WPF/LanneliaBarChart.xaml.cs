using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace WelreTix.WPF
{
    /// <summary>
    /// 纵向的统计图表单元信息，适用于WPF平台，界面仿照百度贴吧，时间统计<br />
    /// Longitudinal chart unit information, for the WPF platform, the interface modeled after Baidu Tieba, time statistics
    /// </summary>
    public partial class LanneliaBarChart : UserControl
    {
        #region Constructor

        /// <summary>
        /// 统计控件的初始化<br />
        /// Initialization of statistical controls
        /// </summary>
        public LanneliaBarChart( )
        {
            InitializeComponent( );

            // Aux lines must exist before any redraw runs, because BarChartUpdate iterates this
            // list unconditionally.
            auxiliary_lines = new List<AuxiliaryLine>( );
        }


        /// <summary>
        /// 重写UI绘制的方法<br />
        /// Rewrite the method of UI drawing
        /// </summary>
        /// <param name="drawingContext">上下文</param>
        protected override void OnRender( DrawingContext drawingContext )
        {
            base.OnRender( drawingContext );

            // Every render pass clears the canvas and rebuilds all shapes, so nothing drawn on
            // canvas1 from outside survives a redraw.
            BarChartUpdate( );
        }

        #endregion

        #region Properties

        /// <summary>
        /// 坐标轴的字体颜色<br />
        /// Axis text color
        /// </summary>
        public Color ColorLinesAndText
        {
            get { return (Color)GetValue( ColorLinesAndTextProperty ); }
            set { SetValue( ColorLinesAndTextProperty, value ); }
        }

        /// <summary>
        /// 坐标轴的字体颜色的依赖属性
        /// </summary>
        public static readonly DependencyProperty ColorLinesAndTextProperty =
            DependencyProperty.Register( "ColorLinesAndText", typeof( Color ), typeof( LanneliaBarChart ),
                new PropertyMetadata( Colors.DimGray, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 属性发生改变的时候的事件
        /// </summary>
        /// <param name="dependency">依赖属性</param>
        /// <param name="e">事件信息</param>
        public static void RenderUpdateByPropertyChanged( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
        {
            // This shared callback redraws the whole chart whenever any registered display
            // property changes.
            if (dependency is LanneliaBarChart barChart)
            {
                barChart.BarChartUpdate( );
            }
        }

        /// <summary>
        /// 是否使用动起来的动画<br />
        /// Whether to use animated animation
        /// </summary>
        public bool UseAnimation
        {
            get { return (bool)GetValue( UseAnimationProperty ); }
            set { SetValue( UseAnimationProperty, value ); }
        }

        /// <summary>
        /// 是否使用动画的依赖属性
        /// </summary>
        public static readonly DependencyProperty UseAnimationProperty =
            DependencyProperty.Register( "UseAnimation", typeof( bool ), typeof( LanneliaBarChart ), new PropertyMetadata( false ) );

        /// <summary>
        /// 动画完成所需要的时间，单位为毫秒<br />
        /// Animation action takes time in milliseconds
        /// </summary>
        public int AnimationTime
        {
            get { return (int)GetValue( AnimationTimeProperty ); }
            set { SetValue( AnimationTimeProperty, value ); }
        }

        /// <summary>
        /// 动画时间的依赖属性
        /// </summary>
        public static readonly DependencyProperty AnimationTimeProperty =
            DependencyProperty.Register( "AnimationTime", typeof( int ), typeof( LanneliaBarChart ), new PropertyMetadata( 300 ) );

        /// <summary>
        /// 是否来自首位的渐变效果<br />
        /// Whether from the beginning of the gradient effect
        /// </summary>
        public bool UseGradient
        {
            get { return (bool)GetValue( UseGradientProperty ); }
            set { SetValue( UseGradientProperty, value ); }
        }

        /// <summary>
        /// 渐变效果的依赖属性
        /// </summary>
        public static readonly DependencyProperty UseGradientProperty =
            DependencyProperty.Register( "UseGradient", typeof( bool ), typeof( LanneliaBarChart ),
                new PropertyMetadata( false, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 统计图表条形图的背景色<br />
        /// Background color of chart bar chart
        /// </summary>
        public Color BarBackColor
        {
            get { return (Color)GetValue( BarBackColorProperty ); }
            set { SetValue( BarBackColorProperty, value ); }
        }

        /// <summary>
        /// 条形图背景色的依赖属性
        /// </summary>
        public static readonly DependencyProperty BarBackColorProperty =
            DependencyProperty.Register( "BarBackColor", typeof( Color ), typeof( LanneliaBarChart ),
                new PropertyMetadata( Colors.DodgerBlue, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 虚线的颜色<br />
        /// Dashes color
        /// </summary>
        public Color ColorDashLines
        {
            get { return (Color)GetValue( ColorDashLinesProperty ); }
            set { SetValue( ColorDashLinesProperty, value ); }
        }

        /// <summary>
        /// 虚线颜色的依赖属性
        /// </summary>
        public static readonly DependencyProperty ColorDashLinesProperty =
            DependencyProperty.Register( "ColorDashLines", typeof( Color ), typeof( LanneliaBarChart ),
                new PropertyMetadata( Colors.LightGray, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 是否渲染条形的背景虚线<br />
        /// Whether to render background dashed dashes
        /// </summary>
        public bool IsRenderDashLine
        {
            get { return (bool)GetValue( IsRenderDashLineProperty ); }
            set { SetValue( IsRenderDashLineProperty, value ); }
        }

        /// <summary>
        /// 是否渲染背景虚线的依赖属性
        /// </summary>
        public static readonly DependencyProperty IsRenderDashLineProperty =
            DependencyProperty.Register( "IsRenderDashLine", typeof( bool ), typeof( LanneliaBarChart ),
                new PropertyMetadata( true, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 坐标轴分段的段数，比如0-100分成五段<br />
        /// The number of segments of the axis, such as 0-100 into five segments
        /// </summary>
        public int ValueSegment
        {
            get { return (int)GetValue( ValueSegmentProperty ); }
            set { SetValue( ValueSegmentProperty, value ); }
        }

        /// <summary>
        /// 坐标轴分段数的依赖属性
        /// </summary>
        public static readonly DependencyProperty ValueSegmentProperty =
            DependencyProperty.Register( "ValueSegment", typeof( int ), typeof( LanneliaBarChart ),
                new PropertyMetadata( 5, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 左侧静态值的最大值门槛，如果指定的话，比如1000，就算数据是200，左侧显示的最大值依然是1000<br />
        /// The left static value of the maximum threshold, if specified, such as 1000, even if the data is 200, the left side of the display of the maximum value is still 1000
        /// </summary>
        public int ValueMaxLeft
        {
            get { return (int)GetValue( ValueMaxLeftProperty ); }
            set { SetValue( ValueMaxLeftProperty, value ); }
        }

        /// <summary>
        /// 左侧最大值的依赖属性
        /// </summary>
        public static readonly DependencyProperty ValueMaxLeftProperty =
            DependencyProperty.Register( "ValueMaxLeft", typeof( int ), typeof( LanneliaBarChart ),
                new PropertyMetadata( -1, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 左侧静态值的最小值门槛，如果指定的话，比如1000，那么视图左侧的值永远不可能小于1000<br />
        /// The minimum value of the left static value of the threshold, if specified, such as 1000, then the value of the view will never be less than 1000 left
        /// </summary>
        public int ValueMinLeft
        {
            get { return (int)GetValue( ValueMinLeftProperty ); }
            // When a positive ValueMaxLeft is set, values not below it are silently dropped by
            // this setter. Bindings and direct SetValue calls write the dependency property
            // without going through this check.
            set { if (ValueMaxLeft <= 0 || value < ValueMaxLeft) SetValue( ValueMinLeftProperty, value ); }
        }

        /// <summary>
        /// 左侧最小值的依赖属性
        /// </summary>
        public static readonly DependencyProperty ValueMinLeftProperty =
            DependencyProperty.Register( "ValueMinLeft", typeof( int ), typeof( LanneliaBarChart ),
                new PropertyMetadata( 0, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 获取或设置当前的标题值<br />
        /// Get or set the current title value
        /// </summary>
        public string Title
        {
            get { return (string)GetValue( TitleProperty ); }
            set { SetValue( TitleProperty, value ); }
        }

        /// <summary>
        /// 标题的依赖属性
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register( "Title", typeof( string ), typeof( LanneliaBarChart ),
                new PropertyMetadata( string.Empty, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 是否在条形图上显示值，将按照格式字符串显示数据，具体信息参见<see cref="ShowBarValueFormat"/><br />
        /// Whether to display the value on the bar graph, the data will be displayed in format string, please see <see cref="ShowBarValueFormat"/>
        /// </summary>
        public bool IsShowBarValue
        {
            get { return (bool)GetValue( IsShowBarValueProperty ); }
            set { SetValue( IsShowBarValueProperty, value ); }
        }

        /// <summary>
        /// 是否显示条形图数值的依赖属性
        /// </summary>
        public static readonly DependencyProperty IsShowBarValueProperty =
            DependencyProperty.Register( "IsShowBarValue", typeof( bool ), typeof( LanneliaBarChart ),
                new PropertyMetadata( true, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 当<see cref="IsShowBarValue"/>值为True时，显示数据的格式化字符串，默认为{0}<br />
        /// When <see cref="IsShowBarValue"/> is True, the data will be displayed in formatted string, default is {0}
        /// </summary>
        public string ShowBarValueFormat
        {
            get { return (string)GetValue( ShowBarValueFormatProperty ); }
            set { SetValue( ShowBarValueFormatProperty, value ); }
        }

        /// <summary>
        /// 数值格式化字符串的依赖属性
        /// </summary>
        public static readonly DependencyProperty ShowBarValueFormatProperty =
            DependencyProperty.Register( "ShowBarValueFormat", typeof( string ), typeof( LanneliaBarChart ),
                new PropertyMetadata( "{0}", new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 条形图的宽度为重叠宽度的百分比<br />
        /// The width of the bar chart as a percentage of the overlap width
        /// </summary>
        public float BarPercentWidth
        {
            get { return (float)GetValue( BarPercentWidthProperty ); }
            set { SetValue( BarPercentWidthProperty, value ); }
        }

        /// <summary>
        /// 条形图宽度百分比的依赖属性
        /// </summary>
        public static readonly DependencyProperty BarPercentWidthProperty =
            DependencyProperty.Register( "BarPercentWidth", typeof( float ), typeof( LanneliaBarChart ),
                new PropertyMetadata( 0.8f, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        /// <summary>
        /// 坐标轴上的分段值是否只使用整数内容<br />
        /// Whether the segment value on the axis uses only integer content
        /// </summary>
        public bool IsAoordinateRoundInt
        {
            get { return (bool)GetValue( IsAoordinateRoundIntProperty ); }
            set { SetValue( IsAoordinateRoundIntProperty, value ); }
        }

        /// <summary>
        /// 分段值是否取整的依赖属性
        /// </summary>
        public static readonly DependencyProperty IsAoordinateRoundIntProperty =
            DependencyProperty.Register( "IsAoordinateRoundInt", typeof( bool ), typeof( LanneliaBarChart ),
                new PropertyMetadata( false, new PropertyChangedCallback( RenderUpdateByPropertyChanged ) ) );

        #endregion

        #region Auxiliary Lines

        /// <summary>
        /// 添加一条位于坐标轴左侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the left side of the coordinate axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        public void AddLeftAuxiliary( float value )
        {
            AddLeftAuxiliary( value, ColorLinesAndText );
        }

        /// <summary>
        /// 添加一条位于坐标轴左侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the left side of the coordinate axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="lineColor">线条的颜色</param>
        public void AddLeftAuxiliary( float value, Color lineColor )
        {
            AddLeftAuxiliary( value, lineColor, 1f, true );
        }

        /// <summary>
        /// 添加一条位于坐标轴左侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the left side of the coordinate axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="lineColor">线条的颜色</param>
        /// <param name="lineThickness">线条的宽度</param>
        /// <param name="isDashLine">是否是虚线</param>
        public void AddLeftAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine )
        {
            AddAuxiliary( value, lineColor, lineThickness, isDashLine, true );
        }

        /// <summary>
        /// 添加一条位于坐标轴右侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the right side of the axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        public void AddRightAuxiliary( float value )
        {
            AddRightAuxiliary( value, ColorLinesAndText );
        }

        /// <summary>
        /// 添加一条位于坐标轴右侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the right side of the axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="lineColor">线条的颜色</param>
        public void AddRightAuxiliary( float value, Color lineColor )
        {
            AddRightAuxiliary( value, lineColor, 1f, true );
        }

        /// <summary>
        /// 添加一条位于坐标轴右侧的辅助线，内容仅供参考<br />
        /// Add a line of auxiliary line on the right side of the axis, the content is for reference only
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="lineColor">线条的颜色</param>
        /// <param name="lineThickness">线条的宽度</param>
        /// <param name="isDashLine">是否是虚线</param>
        public void AddRightAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine )
        {
            AddAuxiliary( value, lineColor, lineThickness, isDashLine, false );
        }

        /// <summary>
        /// 添加一条辅助线，位于坐标轴的左侧或者右侧<br />
        /// Add an auxiliary line on the left or right side of the axis
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="lineColor">线条的颜色</param>
        /// <param name="lineThickness">线条的宽度</param>
        /// <param name="isDashLine">是否是虚线</param>
        /// <param name="isLeft">是否是左侧</param>
        private void AddAuxiliary( float value, Color lineColor, float lineThickness, bool isDashLine, bool isLeft )
        {
            auxiliary_lines.Add( new AuxiliaryLine( )
            {
                Value = value,
                LineColor = WpfUtils.TransDrawingColor(lineColor),
                IsDashStyle = isDashLine,
                IsLeftFrame = isLeft,
                LineThickness = lineThickness
            } );

            // Adding a line redraws at once. Lines with equal values may be added more than once,
            // and RemoveAuxiliary later removes all of them together.
            BarChartUpdate( );
        }

        /// <summary>
        /// 移除指定的辅助线，通过值匹配<br />
        /// Remove the specified auxiliary line, through the value matching
        /// </summary>
        /// <param name="value">辅助线的值</param>
        public void RemoveAuxiliary( float value )
        {
            int count = 0;
            // The loop walks backward so RemoveAt does not shift entries that have not been
            // checked yet. Every line whose value is exactly equal is removed, including
            // duplicates.
            for (int i = auxiliary_lines.Count - 1; i >= 0; i--)
            {
                if (auxiliary_lines[i].Value == value)
                {
                    // Each removed line is disposed before it leaves the list.
                    auxiliary_lines[i].Dispose( );
                    auxiliary_lines.RemoveAt( i );
                    count++;
                }
            }

            // The chart is redrawn only if something was removed.
            if (count > 0) BarChartUpdate( );
        }

        /// <summary>
        /// 移除所有的辅助线，左侧或者右侧<br />
        /// Remove all the auxiliary lines, left or right
        /// </summary>
        public void RemoveAllAuxiliary( )
        {
            int count = auxiliary_lines.Count;
            auxiliary_lines.Clear( );
            // The chart is redrawn only when the list was not already empty.
            if (count > 0) BarChartUpdate( );
        }

        #endregion

        #region LanneliaBarChart Method

        /// <summary>
        /// 刷新整个条形图的内容，如果你修改了原始的列表数据，就需要刷新整个视图，之前的所有单元就会清空，重新生成新的界面来<br />
        /// Refresh the entire bar chart content, if you modify the original list of data, you need to refresh the entire view, all previous units will be cleared, regenerate the new interface to
        /// </summary>
        public void BarChartUpdate( )
        {
            if (!Authorization.iashdiadasbdnajsdhjaf( )) return;
            // 清空所有的图形和坐标
            // Clear all graphics and coordinates
            canvas1.Children.Clear( );


            // 获取控件的宽度和高度
            // Get the width and height of the control
            int controlWidth = (int)ActualWidth;
            int controlHeight = (int)ActualHeight;


            // 如果数据源为空就设置最大值为 5
            // If the data source is empty, the maximum value is 5
            int maxSection = dict_datas?.Count > 0 ? LanneliaHelper.CalculateMaxSectionFrom( dict_datas ) : 5;
            // Any positive ValueMaxLeft replaces the data-derived maximum. Values that exceed it
            // are still drawn past the top of the plot.
            if (ValueMaxLeft > 0) maxSection = ValueMaxLeft;

            // 获取左侧文本的宽度，测试出来的值，无法直接计算
            // Get the width of the left text, the value of the test, can not be directly calculated
            int left = (int)new System.Windows.Media.FormattedText(
                maxSection.ToString( ),
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Windows.FlowDirection.LeftToRight,
                new Typeface( FontFamily, FontStyle, FontWeight, FontStretch ),
                FontSize,
                System.Windows.Media.Brushes.Black ).Width + 3;
            // At least 50 pixels are reserved for labels so short numbers do not crowd the axis.
            if (left < 50) left = 50;

            int rightMargin = 10;   // 右侧的间距
            int topMargin = 25;     // 顶部的间距
            // The bottom margin holds the per-index captions, so their label height is tied to it.
            int bottomMargin = 25;  // 底部的间距，主要是包含了下面的文本信息
            // 绘制纵坐标
            // Draw Ordinate
            WpfUtils.DrawLines( canvas1, new System.Windows.Point[]
            {
                new System.Windows.Point(left, topMargin - 8),
                new System.Windows.Point(left, controlHeight - bottomMargin),
                new System.Windows.Point(controlWidth - rightMargin, controlHeight - bottomMargin),
            }, ColorLinesAndText, 1f );

            // 绘制箭头
            // Drawing arrow
            WpfUtils.FillTriangle( canvas1, new System.Windows.Point( left, topMargin - 8 ), ColorLinesAndText, 4, GraphDirection.Upward );

            // 计算出辅助线的高度
            // Calculate the height of the auxiliary line
            for (int i = 0; i < auxiliary_lines.Count; i++)
            {
                // Aux line Y positions are stored before the segment loop because IsNeedPaintDash
                // reads PaintValue to hide segment ticks that would sit under an aux label.
                auxiliary_lines[i].PaintValue = LanneliaHelper.ComputePaintLocationY(
                    maxSection, 
                    ValueMinLeft, 
                    controlHeight - topMargin - bottomMargin,
                    auxiliary_lines[i].Value
                ) + topMargin;
            }

            // 绘制坐标分隔符，根据上方的Y轴的值
            // Draw the coordinate separators, according to the value of the Y axis above
            for (int i = 0; i <= ValueSegment; i++)
            {
                // Segment values are spread evenly from ValueMinLeft to maxSection. With min 0,
                // max 100 and 5 segments they are 0, 20, 40, 60, 80, 100.
                float desValue = (float)(i * (double)( maxSection - ValueMinLeft ) / ValueSegment + ValueMinLeft);
                // Rounding affects the label text and the tick position, so ticks may be unevenly
                // spaced when the range does not divide evenly.
                if (IsAoordinateRoundInt) desValue = (float)Math.Round( desValue, 0 );
                float lineY = LanneliaHelper.ComputePaintLocationY( maxSection, ValueMinLeft, controlHeight - topMargin - bottomMargin, desValue ) + topMargin;

                // 判断当前的值是否需要渲染
                // Determine whether the current value needs to be rendered
                if (IsNeedPaintDash( lineY ))
                {
                    Line dashLine = new Line( )
                    {
                        StrokeThickness = 1,
                        Stroke = new SolidColorBrush( ColorLinesAndText ),   // 确定笔刷  Sure brush
                        X1 = left - 4,
                        Y1 = lineY,
                        X2 = left - 1,
                        Y2 = lineY,
                    };
                    canvas1.Children.Add( dashLine );

                    // 添加坐标的文本信息
                    // Add coordinate text information
                    Label sectionLabel = new Label( )
                    {
                        Width = left - 4,
                        Height = 40,
                        Foreground = new SolidColorBrush( ColorLinesAndText ),   // 确定笔刷  Sure brush
                        HorizontalContentAlignment = HorizontalAlignment.Right,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Content = desValue.ToString( )
                    };

                    canvas1.Children.Add( sectionLabel );
                    Canvas.SetLeft( sectionLabel, 0 );
                    // The label is 40 high with its content vertically centred, so moving it up 19
                    // centres its text on the tick.
                    Canvas.SetTop( sectionLabel, lineY - 19 );

                    // Segment 0 lies on the horizontal axis itself, so no dashed background line
                    // is drawn there.
                    if (i > 0 && IsRenderDashLine)
                    {
                        Line bgLine = new Line( )
                        {
                            StrokeThickness = 1,
                            Stroke = new SolidColorBrush( ColorDashLines ),   // 确定笔刷  Sure brush
                            StrokeDashArray = new System.Windows.Media.DoubleCollection( new double[] { 5, 5 } ),
                            X1 = left,
                            Y1 = lineY,
                            X2 = controlWidth - rightMargin,
                            Y2 = lineY
                        };
                        canvas1.Children.Add( bgLine );
                    }
                }
            }

            // 绘制辅助线
            // Draw auxiliary lines
            for (int i = 0; i < auxiliary_lines.Count; i++)
            {
                Line auxLine = new Line( )
                {
                    StrokeThickness = 1,
                    Stroke = new SolidColorBrush( WpfUtils.TransMediaColor(auxiliary_lines[i].LineColor) ),   // 确定笔刷  Sure brush
                    X1 = left - 4,
                    Y1 = auxiliary_lines[i].PaintValue,
                    X2 = left - 1,
                    Y2 = auxiliary_lines[i].PaintValue
                };
                canvas1.Children.Add( auxLine );
                // 添加坐标的文本信息
                // Add coordinate text information
                Label sectionLabel = new Label( )
                {
                    Width = left - 4,
                    Height = 40,
                    Foreground = new SolidColorBrush( WpfUtils.TransMediaColor(auxiliary_lines[i].LineColor) ),   // 确定笔刷  Sure brush
                    HorizontalContentAlignment = HorizontalAlignment.Right,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    Content = auxiliary_lines[i].Value.ToString( )
                };
                canvas1.Children.Add( sectionLabel );
                Canvas.SetLeft( sectionLabel, 0 );
                Canvas.SetTop( sectionLabel, auxiliary_lines[i].PaintValue - 19 );

                // 第二条虚线
                // Second dotted line
                Line dotLine = new Line( )
                {
                    StrokeThickness = 1,
                    Stroke = new SolidColorBrush( WpfUtils.TransMediaColor(auxiliary_lines[i].LineColor) ),   // 确定笔刷  Sure brush
                    X1 = left,
                    Y1 = auxiliary_lines[i].PaintValue,
                    X2 = controlWidth - rightMargin,
                    Y2 = auxiliary_lines[i].PaintValue
                };
                if (auxiliary_lines[i].IsDashStyle)
                {
                    dotLine.StrokeDashArray = new System.Windows.Media.DoubleCollection( new double[] { 5, 5 } );
                }
                canvas1.Children.Add( dotLine );
            }

            // 绘制曲线信息
            // Draw curve information
            if (dict_datas == null) return;
            if (dict_datas.Count == 0) return;

            // 数据的长度
            // Length of data
            int dataLength = dict_datas.Values.Select(m=>m.Length).Max();
            // 单个数据绘制需要的宽度
            // Individual data drawing required width
            float singleWidth = ( controlWidth - left - 1 - rightMargin ) * 1f / dataLength;

            // 开始绘制数据了
            // Start drawing data
            for (int i = 0; i < dataLength; i++)
            {
                int zoomIndex = 0;
                // The order of dictionary enumeration sets each series' sub-slot and, with several
                // series, its colour index. Reordering the dictionary moves and recolours the
                // bars.
                foreach (var data in dict_datas)
                {
                    // A series shorter than the longest one draws nothing at this index. It still
                    // uses up its zoomIndex sub-slot, so the other series keep their horizontal
                    // positions.
                    if (i >= data.Value.Length)
                    {
                        zoomIndex++;
                        continue;
                    }

                    // 顶部开始的绘制位置
                    // Drawing position of top start
                    double topPercent = LanneliaHelper.ComputePaintLocationY( maxSection, ValueMinLeft, controlHeight - topMargin - bottomMargin, ValueMinLeft ) + topMargin;
                    // 界面的绘制点位高度
                    // Interface drawing point height
                    double paintPercent = LanneliaHelper.ComputePaintLocationY( maxSection, ValueMinLeft, controlHeight - topMargin - bottomMargin, (float)data.Value[i] ) + topMargin;
                    double rectTop = 0;
                    // Despite its name, this is the bar height in pixels: the baseline Y minus the
                    // value's Y. With height 300, margins 25/25, and a value drawn at Y 125, the
                    // height is 300 - 25 - 125 = 150.
                    double rectLeft = controlHeight - bottomMargin - paintPercent;

                    // 长方形的宽度
                    // Width of rectangle
                    float rectWidth = singleWidth * BarPercentWidth;
                    // 需要挤压，这里使用了两种模式
                    // Need to squeeze, here we use two modes
                    rectWidth = dict_datas.Count == 1 ? rectWidth : rectWidth / dict_datas.Count - 3 * dict_datas.Count + 3;
                    // Many series in a narrow control can push the squeezed width to zero or
                    // below. It is clamped to 1 so the rectangle still has a usable width.
                    if (rectWidth < 1) rectWidth = 1;
                    // 创建一个长方形，并添加动画
                    // Create a rectangle and add animations
                    System.Windows.Shapes.Rectangle boxAnm = new System.Windows.Shapes.Rectangle( );
                    boxAnm.Width = rectWidth;
                    // When animating, the bar starts with zero height at the baseline
                    // (topPercent). The Top and Height animations then grow it to its final size
                    // together.
                    boxAnm.Height = UseAnimation ? rectTop : rectLeft;
                    canvas1.Children.Add( boxAnm );


                    // X position = the slot start, plus half of the unused slot width to centre
                    // the group, plus the axis offset, plus one sub-slot per earlier series. With
                    // i 1, singleWidth 100, 0.8, left 50 and the second series: 100 + 10 + 50 + 1
                    // * 40 = 200.
                    Canvas.SetLeft( boxAnm, i * singleWidth + ( 1 - BarPercentWidth ) / 2 * singleWidth + left + zoomIndex * ( singleWidth * BarPercentWidth / dict_datas.Count ) );
                    // Top must start at the baseline while animating. If it started at
                    // paintPercent, the zero-height bar would grow downward past the axis.
                    Canvas.SetTop( boxAnm, UseAnimation ? topPercent : paintPercent );

                    // 是否使用动起来的动画
                    // Whether to use animated animation
                    if (UseAnimation)
                    {
                        // 创建一个对 Top 动态属性的动画
                        // Create an animation of the dynamic Top property
                        DoubleAnimation topAnima = new DoubleAnimation( );
                        topAnima.From = topPercent;
                        topAnima.To = paintPercent;
                        topAnima.Duration = System.TimeSpan.FromMilliseconds( AnimationTime );

                        // 创建一个对 Height 属性的动画
                        // Create an animation of the Height attribute
                        DoubleAnimation heightAnima = new DoubleAnimation( );
                        heightAnima.From = rectTop;
                        heightAnima.To = rectLeft;
                        heightAnima.Duration = System.TimeSpan.FromMilliseconds( AnimationTime );

                        boxAnm.BeginAnimation( Canvas.TopProperty, topAnima );
                        boxAnm.BeginAnimation( FrameworkElement.HeightProperty, heightAnima );
                    }

                    // 进行颜色的确认工作
                    // Confirm color
                    Color barColor = BarBackColor;
                    if (data_colors != null)
                    {
                        // With one series, colours are taken per bar (index i). With several
                        // series, they are taken per series (index zoomIndex). A missing entry
                        // falls back to BarBackColor.
                        if (dict_datas.Count == 1)
                        {
                            // 单一的时候使用
                            // Use when single use
                            if (i < data_colors.Length)
                            {
                                barColor = data_colors[i];
                            }
                        }
                        else
                        {
                            // 多个的时候使用
                            // When multiple use
                            if (zoomIndex < data_colors.Length)
                            {
                                barColor = data_colors[zoomIndex];
                            }
                        }
                    }

                    // 根据相关的属性来渲染是否需要渐变效果
                    // Depending on the properties to render whether you need a gradient effect
                    if (UseGradient)
                    {
                        // The gradient runs from the lighter colour at the bottom (0,1) to the
                        // full colour at the top (0,0).
                        LinearGradientBrush backAnima = new LinearGradientBrush(
                            LanneliaHelper.GetColorLight( barColor ),
                            barColor,
                            new System.Windows.Point( 0, 1 ),
                            new System.Windows.Point( 0, 0 ) );
                        boxAnm.Fill = backAnima;
                    }
                    else
                    {
                        boxAnm.Fill = new SolidColorBrush( barColor );
                    }

                    // 当需要在顶部和下方显示数据的时候
                    // When you need to display data at the top and bottom
                    if (IsShowBarValue)
                    {
                        Label showLabel = new Label( )
                        {
                            Width = boxAnm.Width + 100,
                            Height = 35,
                            Foreground = new SolidColorBrush( ColorLinesAndText ),   // 确定笔刷  Sure brush
                            HorizontalContentAlignment = HorizontalAlignment.Center,
                            VerticalContentAlignment = VerticalAlignment.Bottom,
                            Content = string.Format( ShowBarValueFormat, data.Value[i] )
                        };
                        canvas1.Children.Add( showLabel );
                        // The value label is 100 pixels wider than the bar and shifted 50 to the
                        // left, so its centred text sits over the bar's middle.
                        Canvas.SetLeft( showLabel, Canvas.GetLeft( boxAnm ) - 50 );
                        // The label is 35 high with its text aligned to the bottom, so placing it
                        // 35 above the bar top puts the text just above the bar. While animating,
                        // it follows the bar's Top.
                        Canvas.SetTop( showLabel, UseAnimation ? topPercent - 35 : paintPercent - 35 );

                        if (UseAnimation)
                        {
                            DoubleAnimation showAnim = new DoubleAnimation( );
                            showAnim.From = topPercent - 35;
                            showAnim.To = paintPercent - 35;
                            showAnim.Duration = System.TimeSpan.FromMilliseconds( AnimationTime );

                            showLabel.BeginAnimation( Canvas.TopProperty, showAnim );
                        }
                    }

                    zoomIndex++;
                }

                // 添加底部的文字
                // Add the text at the bottom of the
                if (data_texts != null)
                {
                    // Texts beyond the data length are ignored. Indices with no text get no
                    // caption.
                    if (i < data_texts.Length)
                    {

                        Label barLabel = new Label( )
                        {
                            Width = singleWidth + 100,
                            Height = bottomMargin + 1,
                            Foreground = new SolidColorBrush( ColorLinesAndText ),   // 确定笔刷  Sure brush
                            HorizontalContentAlignment = HorizontalAlignment.Center,
                            VerticalContentAlignment = VerticalAlignment.Top,
                            Content = data_texts[i]
                        };
                        canvas1.Children.Add( barLabel );
                        // The caption is singleWidth + 100 wide and starts 50 to the left of the
                        // slot, so its centred text lands in the middle of the slot. There is one
                        // caption per index, not per series.
                        Canvas.SetLeft( barLabel, i * singleWidth + left - 50 );
                        // Captions sit just below the horizontal axis, inside bottomMargin.
                        Canvas.SetTop( barLabel, controlHeight - bottomMargin + 1 );
                    }
                }

            }

            // 绘制标题值
            // Draw a title value
            if (string.IsNullOrEmpty( Title ))
            {
                int dataIndex = 0;
                // dataIndex is zero here, so the first legend entry starts 10 pixels to the right
                // of the axis.
                int leftVistor = left + 100 * dataIndex + 10;
                foreach (var item in dict_datas)
                {
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        // Skipped series do not advance dataIndex, so the legend's colour index
                        // counts only named series.
                        continue;
                    }

                    // 确认颜色的问题，是否进行了颜色的二次定义
                    // Confirm color problems, whether the definition of the second color
                    Color barColor = BarBackColor;
                    if (data_colors != null)
                    {
                        if (dataIndex < data_colors.Length)
                        {
                            barColor = data_colors[dataIndex];
                        }
                    }
                    // The colour swatch is 20 wide and fits within the top margin.
                    WpfUtils.FillRectangle( canvas1, leftVistor, 4, 20, topMargin - 12, barColor );
                    leftVistor += 25;

                    Label labelTitle = WpfUtils.DrawString( canvas1, item.Key, barColor, leftVistor, -2, 100, topMargin - 2, HorizontalAlignment.Left, VerticalAlignment.Center );
                    // The next entry starts after this label's width plus a 10-pixel gap.
                    leftVistor += (int)labelTitle.Width + 10;
                    dataIndex++;
                }
            }

        }

        /// <summary>
        /// 判断关于指定数值来说，当前的背景虚线是否需要渲染<br />
        /// Determines that the current background dashed line needs to be rendered with respect to the specified value
        /// </summary>
        /// <param name="paintValue">指定的Y轴数值</param>
        /// <returns>是否需要渲染的真假值</returns>
        private bool IsNeedPaintDash( float paintValue )
        {
            // With no data set yet, every segment tick is drawn without checking aux lines.
            if (dict_datas == null) return true;
            for (int i = 0; i < auxiliary_lines.Count; i++)
            {
                // The gap is measured in pixels against FontSize, so a larger font hides more
                // ticks near aux lines.
                if (Math.Abs( auxiliary_lines[i].PaintValue - paintValue ) < FontSize)
                {
                    return false;
                }
            }
            return true;
        }

        private Dictionary<string, double[]> dict_datas;
        private string[] data_texts = null;
        private Color[] data_colors = null;
        private List<AuxiliaryLine> auxiliary_lines;


        /// <summary>
        /// 使用原生方式，设置一个数据信息，动态改变数据<br />
        /// Use the native method, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        public void SetDataSource( int[] data )
        {
            // A single series is stored under an empty key so it gets no legend entry. Texts and
            // colours from any earlier call are reset.
            dict_datas = new Dictionary<string, double[]>( ) { { "", LanneliaHelper.TranlateArrayToDouble( data ) } };
            data_texts = null;
            data_colors = null;
            BarChartUpdate( );

        }

        /// <summary>
        /// 使用原生方式，设置一个数据信息，动态改变数据<br />
        /// Use the native method, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        public void SetDataSource( double[] data )
        {
            // The caller's array is stored as-is, so changes made to it later appear on the next
            // redraw.
            dict_datas = new Dictionary<string, double[]>( ) { { "", data } };
            data_texts = null;
            data_colors = null;
            BarChartUpdate( );
        }

        /// <summary>
        /// 使用原生的方式，设置一个数据信息，动态改变数据<br />
        /// Use the original way, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="texts"></param>
        public void SetDataSource( int[] data, string[] texts )
        {
            dict_datas = new Dictionary<string, double[]>( ) { { "", LanneliaHelper.TranlateArrayToDouble( data ) } };
            data_texts = texts;
            data_colors = null;
            BarChartUpdate( );
        }

        /// <summary>
        /// 使用原生的方式，设置一个数据信息，动态改变数据<br />
        /// Use the original way, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="texts"></param>
        public void SetDataSource( double[] data, string[] texts )
        {
            dict_datas = new Dictionary<string, double[]>( ) { { "", data } };
            data_texts = texts;
            data_colors = null;
            BarChartUpdate( );
        }

        /// <summary>
        /// 使用原生的方式，设置一个数据信息，动态改变数据<br />
        /// Use the original way, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="texts"></param>
        /// <param name="colors"></param>
        public void SetDataSource( int[] data, string[] texts, Color[] colors )
        {
            dict_datas = new Dictionary<string, double[]>( ) { { "", LanneliaHelper.TranlateArrayToDouble( data ) } };
            data_texts = texts;
            data_colors = colors;
            BarChartUpdate( );
        }

        /// <summary>
        /// 使用原生的方式，设置一个数据信息，动态改变数据<br />
        /// Use the original way, set a data information, dynamically change the data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="texts"></param>
        /// <param name="colors"></param>
        public void SetDataSource( double[] data, string[] texts, Color[] colors )
        {
            dict_datas = new Dictionary<string, double[]>( ) { { "", data } };
            data_texts = texts;
            data_colors = colors;
            BarChartUpdate( );
        }

        /// <summary>
        /// 使用原生的方式，设置一个数据信息，动态改变数据<br />
        /// Use the original way, set a data information, dynamically change the data
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="texts"></param>
        /// <param name="colors"></param>
        public void SetDataSource( Dictionary<string, double[]> datas, string[] texts, Color[] colors )
        {
            // The dictionary is kept by reference. Its enumeration order decides the bar order
            // within each group and the colour index used for each series.
            dict_datas = datas;
            data_texts = texts;
            data_colors = colors;
            BarChartUpdate( );
        }


        #endregion

    }
}
