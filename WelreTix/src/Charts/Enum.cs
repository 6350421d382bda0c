namespace WelreTix.Charts
{


    /// <summary>
    /// 坐标轴的类型
    /// </summary>
    public enum AxisType
    {
        /// <summary>
        /// x轴的信息
        /// </summary>
        X = 0,

        /// <summary>
        /// Y方向的坐标轴
        /// </summary>
        Y,
    }


    /// <summary>
    /// 坐标轴的显示位置
    /// </summary>
    public enum AxisPosition
    {
        /// <summary>
        /// 左下角的坐标轴
        /// </summary>
        LeftBottom = 0,

        /// <summary>
        /// 右上角的坐标轴
        /// </summary>
        RightTop,
    }

    /// <summary>
    /// 放大模式
    /// </summary>
    public enum ZoomType
    {
        /// <summary>
        /// 未知的情况
        /// </summary>
        None = 0,
        /// <summary>
        /// 表示控件已经被放大
        /// </summary>
        Enlarge = 1,
        /// <summary>
        /// 表示控件已经被缩小
        /// </summary>
        Reduce = 2,
    }


    /// <summary>
    /// 缩放的类型
    /// </summary>
    public enum SelectMode
    {
        /// <summary>
        /// 缩放 快捷键组合为 CTRL
        /// </summary>
        Both = 0,

        /// <summary>
        /// 仅仅X缩放 快捷键组合为 alt
        /// </summary>
        X = 1,

        /// <summary>
        /// 仅仅Y轴缩放 快捷键组合为 shift
        /// </summary>
        Y = 2,
    }
}
