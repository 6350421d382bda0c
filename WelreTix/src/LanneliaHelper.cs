using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace WelreTix
{
    /// <summary>
    /// 控件库共用的绘图辅助方法
    /// </summary>
    public static partial class LanneliaHelper
    {
        /// <summary>
        /// 左对齐，垂直居中
        /// </summary>
        public static StringFormat StringFormatLeft { get; } = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// 右对齐，垂直居中
        /// </summary>
        public static StringFormat StringFormatRight { get; } = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// 水平垂直均居中
        /// </summary>
        public static StringFormat StringFormatCenter { get; } = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// 获取一个圆角矩形的路径，四个标志依次为左上，右上，右下，左下的角是否为圆角，调用者负责释放
        /// </summary>
        public static GraphicsPath GetRoundRectange( Rectangle rect, int radius, bool topLeft, bool topRight, bool bottomRight, bool bottomLeft )
        {
            GraphicsPath path = new GraphicsPath( );
            // d is the corner diameter. A radius of 0 or less leaves every corner square.
            int d = radius * 2;
            // Corners go clockwise from top-left with start angles 180, 270, 0 and 90, so each
            // corner meets the next edge, and the path joins them with straight lines.
            AddCorner( path, topLeft, d, rect.X, rect.Y, 180 );
            AddCorner( path, topRight, d, rect.Right - d, rect.Y, 270 );
            AddCorner( path, bottomRight, d, rect.Right - d, rect.Bottom - d, 0 );
            AddCorner( path, bottomLeft, d, rect.X, rect.Bottom - d, 90 );
            path.CloseFigure( );
            return path;
        }

        private static void AddCorner( GraphicsPath path, bool round, int d, int x, int y, float startAngle )
        {
            if (round && d > 0)
            {
                path.AddArc( x, y, d, d, startAngle, 90 );
                return;
            }
            // A square corner is the corner point of the arc's bounding box.
            int cx = startAngle == 180 || startAngle == 90 ? x : x + d;
            int cy = startAngle == 180 || startAngle == 270 ? y : y + d;
            // A zero-length line adds just that point, so the neighbouring edges meet there.
            path.AddLine( cx, cy, cx, cy );
        }

        /// <summary>
        /// 将颜色的每个分量加上偏移值（限制在0到255之间），透明度不变
        /// </summary>
        public static Color GetColorOffset( Color color, int offset )
        {
            // R 250 with offset 10 gives 255, and negative offsets darken.
            return Color.FromArgb( color.A, Clamp( color.R + offset ), Clamp( color.G + offset ), Clamp( color.B + offset ) );
        }

        private static int Clamp( int value ) => Math.Max( 0, Math.Min( 255, value ) );

        /// <summary>
        /// 按格式化字符串显示数值；最后一个参数所有调用方都传 false，这里不使用
        /// </summary>
        public static string GetFormatString( string format, float value, bool flag )
        {
            return string.Format( format, value );
        }

        /// <summary>
        /// 计算数值在高度为 height 的区域内的绘制纵坐标，max 在顶部(0)，min 在底部(height)
        /// </summary>
        public static float ComputePaintLocationY( float max, float min, float height, float value )
        {
            // max 100, min 0, height 200 and value 25 give 150. max must differ from min, and
            // values outside the range land outside 0..height.
            return height - (value - min) / (max - min) * height;
        }

        /// <summary>
        /// 将 data 追加到 array 的末尾，只保留最新的 max 个元素
        /// </summary>
        public static void AddArrayData<T>( ref T[] array, T[] data, int max )
        {
            // Null or empty data leaves array untouched, even when array is null.
            if (data == null || data.Length == 0) return;
            T[] all = (array ?? new T[0]).Concat( data ).ToArray( );
            // Eight old and four new values with max 10 keep the last ten, dropping the two
            // oldest.
            array = all.Length > max ? all.Skip( all.Length - max ).ToArray( ) : all;
        }

        /// <summary>
        /// 根据全部数据的最大值计算纵轴的最大刻度：向上取整到最高位，至少为5
        /// </summary>
        public static int CalculateMaxSectionFrom( Dictionary<string, double[]> data )
        {
            double max = data.Values.Where( m => m != null && m.Length > 0 ).Select( m => m.Max( ) ).DefaultIfEmpty( 0 ).Max( );
            // This also covers no data at all and negative maxima.
            if (max <= 5) return 5;
            double unit = Math.Pow( 10, Math.Floor( Math.Log10( max ) ) );
            // A max of 347 gives unit 100 and 400, and 5.5 gives unit 1 and 6.
            return (int)(Math.Ceiling( max / unit ) * unit);
        }

        /// <summary>
        /// 将整数数组转换为双精度数组
        /// </summary>
        public static double[] TranlateArrayToDouble( int[] data )
        {
            return data?.Select( m => (double)m ).ToArray( );
        }
    }
}
