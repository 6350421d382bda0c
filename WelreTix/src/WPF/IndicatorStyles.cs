namespace WelreTix.WPF
{
    /// <summary>
    /// 指示灯的样式类型
    /// </summary>
    public enum IndicatorStyles
    {
        /// <summary>
        /// 圆圈类型的指示灯
        /// </summary>
        Ellipse,

        /// <summary>
        /// 四边形指示灯
        /// </summary>
        RoundedSides,

        /// <summary>
        /// 矩形样式
        /// </summary>
        Rectangle,

        /// <summary>
        /// 箭头类型样式
        /// </summary>
        Arrow2,

        /// <summary>
        /// 上的指示灯样式
        /// </summary>
        ArrowUP,

        /// <summary>
        /// 菱形样式
        /// </summary>
        Diamond,

        /// <summary>
        /// 三角形样式
        /// </summary>
        Triangle
    }
}
