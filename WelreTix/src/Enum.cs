namespace WelreTix
{

    /// <summary>
    /// 辅助文本的枚举类型
    /// </summary>
    public enum AuxiliaryTextLocation
    {
        /// <summary>
        /// 默认处置，根据坐标的变化自动调整
        /// </summary>
        Default = 0,
        /// <summary>
        /// 在坐标的左边
        /// </summary>
        Left = 1,
        /// <summary>
        /// 在坐标的左上角
        /// </summary>
        LeftUp = 2,
        /// <summary>
        /// 在坐标的左下角
        /// </summary>
        LeftDown = 3,
        /// <summary>
        /// 在坐标的右边
        /// </summary>
        Right = 4,
        /// <summary>
        /// 在坐标的右上角
        /// </summary>
        RightUp = 5,
        /// <summary>
        /// 在坐标的右下角
        /// </summary>
        RightDown = 6,
        /// <summary>
        /// 在坐标的正上方
        /// </summary>
        CenterUp = 7,
        /// <summary>
        /// 在坐标的正下方
        /// </summary>
        CenterDown = 8,
        /// <summary>
        /// 在坐标的中间位置
        /// </summary>
        Center = 9
    }

    /// <summary>
    /// 数据曲线的样式类型
    /// </summary>
    public enum CurveStyle
    {
        /// <summary>
        /// 原始的线段模式，将原始数据以不经过变换的方式显示,非曲线类型
        /// </summary>
        LineSegment = 0,
        /// <summary>
        /// 针对每4个点进行一次贝塞尔曲线的计算
        /// </summary>
        Curve = 1,
        /// <summary>
        /// 将点状数据通过局部线性变换的方法体现出来，非平滑曲线
        /// </summary>
        Section = 2,
        /// <summary>
        /// 阶梯状的非平滑曲线，针对临近的两个点进行处理
        /// </summary>
        StepLine = 3,
        /// <summary>
        /// 无垂直线的阶梯状的非平滑曲线，针对临近的两个点进行处理
        /// </summary>
        StepLineWithoutVertical = 4,
        /// <summary>
        /// 原始点的点状的非平滑曲线，仅仅连接给定的点
        /// </summary>
        LineDot = 5,
        /// <summary>
        /// 原始点的点状的平滑曲线，根据贝塞尔曲线连接给定的点
        /// </summary>
        CurveDot = 6,
        /// <summary>
        /// 虚线状态的非平滑曲线，根据给定的点进行线性变换
        /// </summary>
        LineDash = 7,
        /// <summary>
        /// 虚线状态的平滑的曲线
        /// </summary>
        CurveDash = 8,
        /// <summary>
        /// 虚线状态的非平滑曲线，根据给定的点进行线性变换
        /// </summary>
        LineLongDath = 9,
        /// <summary>
        /// 虚线状态的平滑的曲线
        /// </summary>
        CurveLongDath = 10,
        /// <summary>
        /// 显示的数据点为圆形点
        /// </summary>
        PointCircle = 11,
        /// <summary>
        /// 显示的数据点为三角形点
        /// </summary>
        PointTriangle = 12,
        /// <summary>
        /// 显示的数据点为矩形点
        /// </summary>
        PointSquare = 13,
        /// <summary>
        /// 用X来进行标记显示的点，多用于散点图
        /// </summary>
        PointMark = 14,
    }

    /// <summary>
    /// 进度条样式的枚举
    /// </summary>
    public enum ProgressStyle
    {
        /// <summary>
        /// 不显示任何进度信息
        /// </summary>
        None = 0,
        /// <summary>
        /// 显示数值信息
        /// </summary>
        Number = 1,
        /// <summary>
        /// 显示百分比信息
        /// </summary>
        Percent = 2,
        /// <summary>
        /// 显示单位信息，如：空间空间，内存大小
        /// </summary>
        Size = 3,
        /// <summary>
        /// 自定义的模式
        /// </summary>
        Customer = 4,
    }


    /// <summary>
    /// 水平渐变的方向
    /// </summary>
    public enum GraphDirection
    {
        /// <summary>
        /// 方向向上
        /// </summary>
        Upward = 1,
        /// <summary>
        /// 方向向下
        /// </summary>
        Downward = 2,
        /// <summary>
        /// 方向向左
        /// </summary>
        Leftward = 3,
        /// <summary>
        /// 方向向右
        /// </summary>
        Rightward = 4
    }

    /// <summary>
    /// 曲线旋转的方向
    /// </summary>
    public enum RotateDirection
    {
        /// <summary>
        /// 顺时针
        /// </summary>
        ClockWise = 0,
        /// <summary>
        /// 逆时针
        /// </summary>
        AntiClockWise = 1,
    }

    /// <summary>
    /// 表示绘制的缩放模式
    /// </summary>
    public enum ScaleMode
    {
        /// <summary>
        /// 不缩放
        /// </summary>
        None = 0,
        /// <summary>
        /// 仅仅X缩放
        /// </summary>
        OnlyX = 1,
        /// <summary>
        /// X和Y同时缩放
        /// </summary>
        Both = 2,
        /// <summary>
        /// 先X后Y，即X达到最大，Y也达到了最大
        /// </summary>
        XThenY = 3
    }

    /// <summary>
    /// 主题的类型，支持浅色和深色
    /// </summary>
    public enum LanneliaThemeStyle
    {
        /// <summary>
        /// 浅色样式
        /// </summary>
        Light = 1,
        /// <summary>
        /// 深色样式
        /// </summary>
        Dark = 2
    }


    /// <summary>
    /// 设备数据显示样式，控件的显示风格
    /// </summary>
    public enum LanneliaRenderStyle
    {
        /// <summary>
        /// 椭圆形风格，显示图片时，设备的位置正中心
        /// </summary>
        Ellipse = 1,
        /// <summary>
        /// 矩形风格，显示图片时，设备的位置为左下角
        /// </summary>
        Rectangle = 2,
        /// <summary>
        /// 菱形风格
        /// </summary>
        Rhombus = 3
    }

    /// <summary>
    /// 传送带控件的样式
    /// </summary>
    public enum LanneliaConveyerStyle
    {
        /// <summary>
        /// 水平样式
        /// </summary>
        Horizontal = 1,
        /// <summary>
        /// 下坡样式
        /// </summary>
        Downslope = 2,
        /// <summary>
        /// 上坡样式
        /// </summary>
        Upslope = 3,
        /// <summary>
        /// 垂直方向
        /// </summary>
        Vertical = 4,
    }


    /// <summary>
    /// 水管控件的转弯方向
    /// </summary>
    public enum LanneliaPipeTurnDirection
    {
        /// <summary>
        /// 向上的方向
        /// </summary>
        Up = 1,
        /// <summary>
        /// 向下的方向
        /// </summary>
        Down = 2,
        /// <summary>
        /// 向左的方向
        /// </summary>
        Left = 3,
        /// <summary>
        /// 向右的方向
        /// </summary>
        Right = 4,
        /// <summary>
        /// 垂直或是水平日期间的水管
        /// </summary>
        None = 5
    }

    /// <summary>
    /// 水平的垂直的方向样式
    /// </summary>
    public enum LanneliaDirectionStyle
    {
        /// <summary>
        /// 控件是水平显示，默认动画效果函右移动
        /// </summary>
        Horizontal = 1,
        /// <summary>
        /// 控件是垂直显示，默认动画效果为向上移动
        /// </summary>
        Vertical = 2
    }


    /// <summary>
    /// 进度条的样式
    /// </summary>
    public enum LanneliaProgressStyle
    {
        /// <summary>
        /// 水平样式
        /// </summary>
        Horizontal = 1,
        /// <summary>
        /// 垂直样式
        /// </summary>
        Vertical = 2,
        /// <summary>
        /// 圆形样式
        /// </summary>
        Circular = 3,
    }

    /// <summary>
    /// 页码控件输入页码的情况
    /// </summary>
    public enum MarkTextPositionStyle
    {
        /// <summary>
        /// 配置在网格的上边区域
        /// </summary>
        Up = 1,
        /// <summary>
        /// 配置在网格的右边区域
        /// </summary>
        Right = 2,
        /// <summary>
        /// 配置在网格的下边区域
        /// </summary>
        Down = 3,
        /// <summary>
        /// 配置在网格左边区域
        /// </summary>
        Left = 4,
        /// <summary>
        /// 配置在中心区域
        /// </summary>
        Center = 5,
        /// <summary>
        /// 根据实际情况动态调整
        /// </summary>
        Auto = 10,
    }


    /// <summary>
    /// 五子棋游戏中用来表示每一个点的状态
    /// </summary>
    public enum GobangPlayer
    {
        /// <summary>
        /// 未放置任何棋子
        /// </summary>
        NonePlayer = 1,
        /// <summary>
        /// 有玩家A放置的棋子
        /// </summary>
        Player1 = 2,
        /// <summary>
        /// 有玩家B放置的棋子
        /// </summary>
        Player2 = 3,
    } 
}
