using System.Windows.Media;

namespace WelreTix.WPF
{
    /// <summary>
    /// 曲线控件顶部的辅助标签，一个指向位置的小旗及其文本
    /// </summary>
    public class WpfAuxiliaryLable
    {
        /// <summary>
        /// 标签的文本，为空时不显示
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 标签的横向位置，大于1时为像素，否则为控件宽度的比例
        /// </summary>
        public double LocationX { get; set; }

        /// <summary>
        /// 标签的背景色
        /// </summary>
        public Color TextBack { get; set; } = Colors.DodgerBlue;

        /// <summary>
        /// 标签文本的颜色
        /// </summary>
        public Color TextBrush { get; set; } = Colors.White;
    }
}
