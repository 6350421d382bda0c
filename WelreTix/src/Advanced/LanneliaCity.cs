using System.Drawing;

namespace WelreTix.Advanced
{
    /// <summary>
    /// 一个城市的标记
    /// </summary>
    public class LanneliaCity
    {
        /// <summary>
        /// 城市的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 仅仅显示省会级别还是所有级别
        /// </summary>
        public int Degree { get; set; }

        /// <summary>
        /// 显示的城市在地图上的位置
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// 显示的图标的大小
        /// </summary>
        public int Size { get; set; } = 2;

        /// <summary>
        /// 0 底部显示， 1为头部显示
        /// </summary>
        public int ShowLocation { get; set; } = 0;

        /// <summary>
        /// 城市标记的大小
        /// </summary>
        public int MarkSize { get; set; } = -1;

        /// <summary>
        /// 城市标记的底色
        /// </summary>
        public Brush MarkBrush { get; set; }
    }
}
