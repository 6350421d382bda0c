/*
 * Describes one horizontal reference line on a chart: the data value it marks, the pixel Y it is
 * painted at, its dash or solid pen, and a lazily created text brush, all released together
 * through Dispose. DrawText writes Value through LanneliaHelper.GetFormatString into a box chosen
 * by TextLocation. Left boxes start at x 0 and right boxes at width - 100, both 100 wide, while
 * center boxes span the full width. Up boxes end on the line, Down boxes start one pixel below it,
 * and plain ones straddle it; for PaintValue 50 these are y 30–50, 51–71 and 31–70. A TextLocation
 * that matches none of the nine cases, including Default, draws no text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTix
{
    /// <summary>
    /// 提供水平方向的辅助参考线定义
    /// </summary>
    public class AuxiliaryLine : IDisposable
    {
        /// <summary>
        /// 参考值
        /// </summary>
        public float Value { get; set; }

        /// <summary>
        /// 实际要绘制的坐标
        /// </summary>
        public float PaintValue { get; set; }

        /// <summary>
        /// 实际要绘制的坐标，此坐标为原始坐标，不通过计算，且指定了画布大小
        /// </summary>
        public float PaintValueBackUp { get; set; }

        /// <summary>
        /// 线的颜色
        /// </summary>
        public Color LineColor { get; set; }

        /// <summary>
        /// 虚线的画笔
        /// </summary>
        public Pen PenDash { get; set; }

        /// <summary>
        /// 实线的画笔
        /// </summary>
        public Pen PenSolid { get; set; }

        /// <summary>
        /// 线的粗细
        /// </summary>
        public float LineThickness { get; set; }

        /// <summary>
        /// 是否是虚线
        /// </summary>
        public bool IsDashStyle { get; set; } = true;

        /// <summary>
        /// 提示文本的画刷
        /// </summary>
        public Brush LineTextBrush {
            // Creates a SolidBrush from LineColor on first read and keeps it, so changing
            // LineColor afterwards does not recolour the text unless a new brush is assigned.
            get
            {
                if (lineTextBrush == null)
                {
                    lineTextBrush = new SolidBrush( LineColor );
                }
                return lineTextBrush;
            }
            set
            {
                // An assigned brush replaces the cached one without disposing it; Dispose later
                // releases whichever brush is current.
                lineTextBrush = value;
            }
        }

        /// <summary>
        /// 表示辅助文本显示的位置 -> location where the auxiliary text is displayed
        /// </summary>
        public AuxiliaryTextLocation TextLocation { get; set; } = AuxiliaryTextLocation.Default;

        /// <summary>
        /// 指示是否是靠左的辅助说明 -> Indicates whether it is a left auxiliary description
        /// </summary>
        public bool IsLeftFrame { get; set; }

        #region Pen And Brush

        /// <summary>
        /// 获取当前线的画笔
        /// </summary>
        public Pen GetPen( )
        {
            // Returns PenDash while IsDashStyle is true, which is the default, otherwise PenSolid;
            // either may be null if it was never assigned.
            return IsDashStyle ? PenDash : PenSolid;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// 释放线和文本的画刷
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            // The flag means repeated Dispose calls release the pens and the brush at most once.
            if ( !disposedValue )
            {
                // The pens and brush are released only when disposing is true.
                if ( disposing )
                {
                    PenDash?.Dispose( );
                    PenSolid?.Dispose( );
                    LineTextBrush?.Dispose( );
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// 释放线和文本的画刷
        /// </summary>
        public void Dispose( )
        {
            // Always passes true, so the pens and text brush are released on this path.
            Dispose( true );
        }
        #endregion

        #region Draw Public
        /// <summary>
        /// 通过绘图类进行绘图提示参考文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="font"></param>
        /// <param name="width"></param>
        public void DrawText(Graphics g, Font font, int width)
        {
            // 绘制边界的值
            if (TextLocation == AuxiliaryTextLocation.LeftUp)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue - 20, 100, 20), LanneliaHelper.StringFormatLeft);
            else if (TextLocation == AuxiliaryTextLocation.LeftDown)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue + 1, 100, 20), LanneliaHelper.StringFormatLeft);
            else if (TextLocation == AuxiliaryTextLocation.Left)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue - 19, 100, 39), LanneliaHelper.StringFormatLeft);
            else if (TextLocation == AuxiliaryTextLocation.RightUp)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(width - 100, (int)PaintValue - 20, 100, 20), LanneliaHelper.StringFormatRight);
            else if (TextLocation == AuxiliaryTextLocation.RightDown)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(width - 100, (int)PaintValue + 1, 100, 20), LanneliaHelper.StringFormatRight);
            else if (TextLocation == AuxiliaryTextLocation.Right)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(width - 100, (int)PaintValue - 19, 100, 39), LanneliaHelper.StringFormatRight);
            else if (TextLocation == AuxiliaryTextLocation.CenterUp)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue - 20, width, 20), LanneliaHelper.StringFormatCenter);
            else if (TextLocation == AuxiliaryTextLocation.CenterDown)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue + 1, width, 20), LanneliaHelper.StringFormatCenter);
            else if (TextLocation == AuxiliaryTextLocation.Center)
                g.DrawString(LanneliaHelper.GetFormatString("{0}", Value, false), font, LineTextBrush, new Rectangle(0, (int)PaintValue - 19, width, 39), LanneliaHelper.StringFormatCenter);
        }
        #endregion

        #region Private Member

        private bool disposedValue = false;
        /// <summary>
        /// Backing field for LineTextBrush; it stays null until the property is first read or
        /// assigned.
        /// </summary>
        private Brush lineTextBrush = null;

        #endregion
    }
}
