using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTix
{
    /// <summary>
    /// 表示一个指定坐标位置的图片对象<br />
    /// Represents an image object of the specified coordinate position
    /// </summary>
    public class LanneliaMarkImage
    {
        /// <summary>
        /// 实例化一个默认的对象
        /// </summary>
        public LanneliaMarkImage( )
        {
            // Defaults are set here rather than in property initializers, so a new mark is
            // anchored at the top-left corner and scales with the chart unless the caller changes
            // it.
            this.ReferencePoint = ContentAlignment.TopLeft;
            // Scaling is on by default; set this to false to keep the image at its own pixel size
            // whatever the zoom.
            this.ScaleEnable = true;
        }

        /// <summary>
        /// 获取或设置当前标记文本所在的索引<br />
        /// Gets or sets the current index of the tag text
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 获取或设置标记图形需要偏移的坐标高度，可以为负数<br />
        /// Gets or sets a coordinate height to which the marker figure needs to be offset. It can be a negative number
        /// </summary>
        public float OffsetY { get; set; }

        /// <summary>
        /// 获取或设置标记的图形<br />
        /// Gets or sets a graphical representation of the tag
        /// </summary>
        public Image MarkImage { get; set; }

        /// <summary>
        /// 获取或设置当图片放大的时候需要参考图片的哪个点，默认为左上角<br />
        /// Gets or sets which point of the picture needs to be referenced when the picture is enlarged. The default position is the top left corner
        /// </summary>
        public ContentAlignment ReferencePoint { get; set; }

        /// <summary>
        /// 获取或设置绘制图片时是否进行放大缩小，默认为true<br />
        /// Sets whether to zoom in and out when drawing an image, default is true
        /// </summary>
        public bool ScaleEnable { get; set; }
    }
}
