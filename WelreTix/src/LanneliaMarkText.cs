using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTix
{
    /// <summary>
    /// 一个可视化的文本提示类，用于包含在曲线图上一个点的文本<br />
    /// A visual text prompt class that contains the text for a point on the graph
    /// </summary>
    public class LanneliaMarkText
    {
        /// <summary>
        /// 实例化一个默认的对象
        /// </summary>
        public LanneliaMarkText( )
        {
            // The static Brushes instances are shared system objects, so a default mark owns no
            // brush that needs disposing.
            this.CircleBrush = Brushes.DodgerBlue;
            this.TextBrush = Brushes.Black;
            // This repeats the property initializer below, which already sets 5; removing either
            // one leaves the default unchanged.
            this.MarkTextOffect = 5;
        }

        /// <summary>
        /// 获取或设置当前标记文本所在的 LanneliaCurveItem 曲线的 Key 信息
        /// </summary>
        public string CurveKey { get; set; }

        /// <summary>
        /// 获取或设置当前标记文本所在的索引<br />
        /// Gets or sets the current index of the tag text
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 获取或设置标记的文本提示信息<br />
        /// Get or set the text prompt for the tag
        /// </summary>
        public string MarkText { get; set; }

        /// <summary>
        /// 获取或设定标记文本的中心点偏移量，默认偏移量为5个像素<br />
        /// Gets or sets the center point offset of the tag text. The default offset is 5 pixels
        /// </summary>
        public int MarkTextOffect { get; set; } = 5;

        /// <summary>
        /// 获取或设置标记的图形<br />
        /// Gets or sets a graphical representation of the tag
        /// </summary>
        public Image MarkImage { get; set; }

        /// <summary>
        /// 获取或设置点显示的半径大小，默认为3，单位为像素<br />
        /// To get or set the radius of the point display, the default is 3, and the unit is pixels
        /// </summary>
        public int CenterPointSize { get; set; } = 3;

        /// <summary>
        /// 获取或设置文本字体大小，单位为像素<br />
        /// Gets or sets the text font size in pixels
        /// </summary>
        public float FontSize { get; set; } = -1;

        /// <summary>
        /// 获取或设置标记文本位置<br />
        /// Gets or sets the tag text position
        /// </summary>
        public MarkTextPositionStyle PositionStyle { get; set; } = MarkTextPositionStyle.Auto;

        /// <summary>
        /// 获取或设置标记文本的字体画刷
        /// </summary>
        public Brush TextBrush { get; set; }

        /// <summary>
        /// 获取或设置标记的小圆圈的画刷
        /// </summary>
        public Brush CircleBrush { get; set; }

        /// <summary>
        /// Internal link back to the owning curve, kept next to CurveKey so the curve object itself
        /// is reachable inside the library.
        /// </summary>
        internal LanneliaCurveItem CurveItem { get; set; }

        /// <summary>
        /// 通过假设分析的方法计算出Index索引处的数据点的应该绘制的位置<br />
        /// Calculates where the data point at the Index index should be drawn by the hypothesis analysis
        /// </summary>
        /// <param name="data">要绘制的点的Y轴数据</param>
        /// <param name="Index">当前点的索引</param>
        /// <returns></returns>
        public static MarkTextPositionStyle CalculateDirectionFromDataIndex( float[] data, int Index )
        {
            // At the first index the point itself stands in for the missing left neighbour, and
            // likewise at the last index for the right, so a single-element array yields Up. An
            // empty array or an out-of-range Index throws.
            float left  = ( Index == 0 ) ? data[Index] : data[Index - 1];
            float right = ( Index == data.Length - 1 ) ? data[Index] : data[Index + 1];

            // Rising slope puts the text Left and falling slope puts it Right, so the label sits
            // away from the line. A peak or flat run gives Up and a valley gives Down. Example:
            // 1,3,2 gives Up; 3,1,2 gives Down.
            if      ( left < data[Index] && data[Index] < right ) return MarkTextPositionStyle.Left;
            else if ( left > data[Index] && data[Index] > right ) return MarkTextPositionStyle.Right;
            else if ( left <= data[Index] && data[Index] >= right ) return MarkTextPositionStyle.Up;
            else if ( left >= data[Index] && data[Index] <= right ) return MarkTextPositionStyle.Down;
            else return MarkTextPositionStyle.Up;
        }

        /// <summary>
        /// 通过假设分析的方法计算出Index索引处的数据点的应该绘制的位置<br />
        /// Calculates where the data point at the Index index should be drawn by the hypothesis analysis
        /// </summary>
        /// <param name="data">要绘制的点的Y轴数据</param>
        /// <param name="Index">当前点的索引</param>
        /// <returns></returns>
        public static MarkTextPositionStyle CalculateDirectionFromDataIndex( PointF[] data, int Index )
        {
            // Same rule as the float overload, but it reads PointF.Y. These are screen coordinates
            // if the points are already mapped, where Y grows downward, so Up and Down apply to
            // the drawn shape rather than the data values.
            float left  = ( Index == 0 ) ? data[Index].Y : data[Index - 1].Y;
            float right = ( Index == data.Length - 1 ) ? data[Index].Y : data[Index + 1].Y;

            if      ( left < data[Index].Y && data[Index].Y < right ) return MarkTextPositionStyle.Left;
            else if ( left > data[Index].Y && data[Index].Y > right ) return MarkTextPositionStyle.Right;
            else if ( left <= data[Index].Y && data[Index].Y >= right ) return MarkTextPositionStyle.Up;
            else if ( left >= data[Index].Y && data[Index].Y <= right ) return MarkTextPositionStyle.Down;
            else return MarkTextPositionStyle.Up;
        }

        /// <summary>
        /// 创建一个十字标记的样式
        /// </summary>
        /// <param name="color">笔刷颜色</param>
        /// <param name="size">尺寸</param>
        /// <param name="penWidth">笔宽</param>
        /// <returns></returns>
        public static Image CreateAddSign( Color color, int size = 6, int penWidth = 2 )
        {
            // A side of size*2+1 pixels gives the glyph an exact centre pixel at (size, size); the
            // default size 6 makes a 13x13 bitmap.
            Bitmap map = new Bitmap( size * 2 + 1, size * 2 + 1 );
            // The Graphics object is never disposed here, and the caller owns the returned bitmap.
            Graphics g = Graphics.FromImage( map );
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using ( Pen pen = new Pen( color, penWidth ) )
            {
                g.DrawLine( pen, 0, size, size * 2, size );
                g.DrawLine( pen, size, 0, size, size * 2 );
            }
            return map;
        }

        /// <summary>
        /// 创建一个三角形的标记样式
        /// </summary>
        /// <param name="brush">笔刷</param>
        /// <param name="direction">箭头的方向</param>
        /// <param name="size">尺寸</param>
        /// <returns></returns>
        public static Image CreateTriangleSign( Brush brush, ArrowDirection direction, int size = 6 )
        {
            Bitmap map = new Bitmap( size * 2 + 1, size * 2 + 1 );
            Graphics g = Graphics.FromImage( map );
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Each polygon repeats its first vertex to close the outline. Any direction other than
            // Up, Down or Left is drawn pointing right.
            if (direction == ArrowDirection.Up   ) g.FillPolygon( brush, new Point[] { new Point( size , 0 ), new Point( size * 2, size * 2 ), new Point( 0, size * 2 ), new Point( size, 0 ) } );
            else if ( direction == ArrowDirection.Down ) g.FillPolygon( brush, new Point[] { new Point( 0,0 ), new Point( size * 2, 0 ), new Point( size,size * 2 ), new Point( 0, 0 ) } );
            else if ( direction == ArrowDirection.Left ) g.FillPolygon( brush, new Point[] { new Point( 0,size ), new Point( size * 2, 0 ), new Point( size * 2, size * 2 ),new Point( 0,size ) } );
            else g.FillPolygon( brush, new Point[] { new Point( 0,0 ), new Point( size * 2, size ), new Point( 0,size * 2 ),new Point( 0,0 ) } );
            return map;
        }

        /// <summary>
        /// 创建一个圆形的标记样式
        /// </summary>
        /// <param name="brush">笔刷信息</param>
        /// <param name="size">尺寸</param>
        /// <returns></returns>
        public static Image CreateCircleSign( Brush brush, int size = 6 )
        {
            Bitmap map = new Bitmap( size * 2 + 1, size * 2 + 1 );
            Graphics g = Graphics.FromImage( map );
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The ellipse spans 0..size*2, leaving the extra pixel column and row empty so the
            // circle stays centred on (size, size).
            g.FillEllipse( brush, new Rectangle( 0,0,size*2,size*2 ) );
            return map;
        }
    }
}
