using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace WelreTix
{
    /// <summary>
    /// Dial geometry for one control size, computed by GetCenterPoint; PaintWelreTix draws nothing
    /// when it is null.
    /// </summary>
    internal class CenterPoint
    {
        public Point Point { get; set; }

        public int Radius { get; set; }

        /// <summary>
        /// In degrees. The sweep is 180 - 2 * Angle, so 0 gives a half circle and a negative value
        /// gives more than half.
        /// </summary>
        public double Angle { get; set; }
    }
}
