using System.Drawing;

namespace WelreTix
{
    /// <summary>
    /// 表征一段时间的注释说明区域，会颜色覆盖特定的背景画图区域<br />
    /// Characterizes annotated areas of time that cover specific background drawing areas of color
    /// </summary>
    public class LanneliaMarkBackSection : LanneliaMarkSectionBase
    {
        /// <summary>
        /// 实例化一个默认的对象
        /// </summary>
        public LanneliaMarkBackSection( )
        {
            // The default shade is a dark grey, ARGB(255,52,52,52), fully opaque.
            this.BackColor = Color.FromArgb( 52, 52, 52 );
        }

        /// <summary>
        /// 获取或设置后台的颜色
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// 获取或设置显示的文本结果
        /// </summary>
        public string MarkText { get; set; }
    }
}
