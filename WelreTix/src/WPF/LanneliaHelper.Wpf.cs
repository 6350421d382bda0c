using System.Windows.Media;

namespace WelreTix
{
    /// <summary>
    /// The helper member whose signature names a WPF type: nothing under Mono may call it.
    /// </summary>
    public static partial class LanneliaHelper
    {
        /// <summary>
        /// 获取一个更亮的颜色（向白色靠近一半），透明度不变
        /// </summary>
        public static Color GetColorLight( Color color )
        {
            return Color.FromArgb( color.A, (byte)((color.R + 255) / 2), (byte)((color.G + 255) / 2), (byte)((color.B + 255) / 2) );
        }
    }
}
