using System.Windows.Media;

namespace WelreTix.WPF
{
    /// <summary>
    /// 曲线控件上一个数据点的备注文本
    /// </summary>
    public class LanneliaWpfMarkText
    {
        /// <summary>
        /// 所在曲线的关键字
        /// </summary>
        public string CurveKey { get; set; }

        /// <summary>
        /// 所在数据点的索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 备注的文本
        /// </summary>
        public string MarkText { get; set; }

        /// <summary>
        /// 文本的位置，Auto 时根据相邻数据计算
        /// </summary>
        public MarkTextPositionStyle PositionStyle { get; set; } = MarkTextPositionStyle.Auto;

        /// <summary>
        /// 数据点小圆圈的颜色
        /// </summary>
        public Color CircleColor { get; set; } = Colors.DodgerBlue;

        /// <summary>
        /// 文本的颜色
        /// </summary>
        public Color TextColor { get; set; } = Colors.Black;

        /// <summary>
        /// 文本离数据点的偏移量，所有备注共用，默认为5个像素
        /// </summary>
        public static int MarkTextOffect { get; set; } = 5;
    }
}
