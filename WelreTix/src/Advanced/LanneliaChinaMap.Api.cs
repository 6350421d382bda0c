/*
 * Draws city dots, labels and marks, restyles province figures, marks cities by name, and draws
 * dashed lines with an optional image between two points or cities. Province figures live in
 * lanneliaFigures and cities in lanneliaCities. Every property setter and public mutating method
 * ends with Invalidate(), so changes show on the next repaint. Each brush replacement disposes the
 * old brush before making a new SolidBrush. Name lookups use substring Contains, but in opposite
 * directions for provinces and cities.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace WelreTix.Advanced
{
    /// <summary>
    /// 中国的区块信息图<br />
    /// China map control, include showing provinces, cities
    /// </summary>
    public partial class LanneliaChinaMap : NoBoundaryControl
    {
        #region Private Method

        /// <summary>
        /// Fills a circle of radius MarkSize centred on each city's Location. A city is drawn only
        /// when MarkSize is above zero and MarkBrush is set, so the -1 default and a random 0 both
        /// draw nothing.
        /// </summary>
        private void DrawCitiesMark(Graphics g, Font font, Pen pen, Brush fontBrush)
        {
            for (int i = 0; i < lanneliaCities.Count; i++)
            {
                if (lanneliaCities[i].MarkSize>0)
                {
                    if (lanneliaCities[i].MarkBrush!=null)
                    {
                        g.FillEllipse(lanneliaCities[i].MarkBrush, lanneliaCities[i].Location.X - lanneliaCities[i].MarkSize, lanneliaCities[i].Location.Y - lanneliaCities[i].MarkSize, lanneliaCities[i].MarkSize * 2, lanneliaCities[i].MarkSize * 2);
                    }
                }
            }
        }

        private void DrawCities(Graphics g, Font font, Pen pen, Brush fontBrush)
        {
            // Below 0.4 no city dot or label is drawn at all, whatever its Degree.
            if (GetScales() < 0.4) return;

            for (int i = 0;i<lanneliaCities.Count;i++)
            {
                // Offsets are divided by GetScales(), so they shrink as that value grows. With
                // Size 2 and scale 0.5 the label starts 4 units right of and below the city.
                PointF location = new PointF(lanneliaCities[i].Location.X + lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Location.Y + lanneliaCities[i].Size / GetScales());
                // ShowLocation 1 lifts the label above the city by one font height plus the same
                // offset. Any other value keeps it below.
                if (lanneliaCities[i].ShowLocation == 1)
                {
                    location = new PointF(lanneliaCities[i].Location.X + lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Location.Y - font.Height - lanneliaCities[i].Size / GetScales());
                }
                // Degree 1 cities always get a dot, but their name only above 0.6. Degree 2 cities
                // appear only above 2. Degree 3 is never drawn. Any other Degree shows just its
                // name from 0.4 up.
                if (lanneliaCities[i].Degree == 1)
                {
                    // A marked city skips the default dot, so DrawCitiesMark's circle replaces it
                    // rather than stacking on it.
                    if (!((lanneliaCities[i].MarkSize > 0)))
                    {
                        g.FillEllipse(fontBrush, lanneliaCities[i].Location.X - lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Location.Y - lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Size / GetScales() * 2, lanneliaCities[i].Size / GetScales() * 2);
                        // The outline ring sits 2/scale outside the filled dot. With Size 2 and
                        // scale 0.5, the dot is 8 wide and the ring spans from 8 left of the city,
                        // 16 wide.
                        g.DrawEllipse(pen, lanneliaCities[i].Location.X - lanneliaCities[i].Size / GetScales() - 2f / GetScales(), lanneliaCities[i].Location.Y - lanneliaCities[i].Size / GetScales() - 2f / GetScales(), lanneliaCities[i].Size / GetScales() * 2 + 4f / GetScales(), lanneliaCities[i].Size / GetScales() * 2 + 4f / GetScales());

                    }
                 

                    if (GetScales() > 0.6f)
                    {
                        g.DrawString(lanneliaCities[i].Name, font, fontBrush, location);
                    }


                }
                else if (lanneliaCities[i].Degree == 2)
                {
                    if (GetScales() > 2f)
                    {

                        // A marked Degree 2 city gets no ring, but its name is still drawn.
                        if (!((lanneliaCities[i].MarkSize > 0)))
                        g.DrawEllipse(pen, lanneliaCities[i].Location.X - lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Location.Y - lanneliaCities[i].Size / GetScales(), lanneliaCities[i].Size / GetScales() * 2, lanneliaCities[i].Size / GetScales() * 2);

                        g.DrawString(lanneliaCities[i].Name, font, fontBrush, location);
                    }
                }
                else if (lanneliaCities[i].Degree != 3)
                {
                    // Reached for any Degree other than 1, 2 and 3. These cities get a name but no
                    // dot.
                    g.DrawString(lanneliaCities[i].Name, font, fontBrush, location);
                }
            }
        }

        #endregion

        #region Public Property

        /// <summary>
        /// 获取或设置是否显示河流及湖泊
        /// </summary>
        [Description("获取或设置是否显示河流及湖泊"), Category("WelreTix"), DefaultValue(true)]
        public bool ShowRiversAndLakes
        {
            get { return showRiversAndLakes; }
            set
            {
                showRiversAndLakes = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置是否城市的信息
        /// </summary>
        [Description("获取或设置是否城市的信息"), Category("WelreTix"), DefaultValue(true)]
        public bool ShowCities
        {
            get { return showCities; }
            set
            {
                showCities = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置背景是否可以高亮显示
        /// </summary>
        [Description("获取或设置鼠标移动到省时进行背景高亮显示"), Category("WelreTix"), DefaultValue(true)]
        public bool CanMouseMoveHighlight
        {
            get => canMouseMoveHighlight;
            set
            {
                canMouseMoveHighlight = value;
                // Clearing Selected on every figure stops a province from staying highlighted
                // after highlighting is switched off.
                for (int i = 0; i < lanneliaFigures.Count; i++)
                {
                    lanneliaFigures[i].Selected = false;
                }

                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置全部省份的背景颜色
        /// </summary>
        [Description("获取或设置全部省份的背景颜色信息"), Category("WelreTix"), DefaultValue(typeof(Color),"Lavender")]
        public Color ProvinceColor
        {
            get => provinceColor;
            set
            {
                provinceColor = value;
                // Replaces every province's back brush, so this also overwrites colours set
                // earlier by SetProvinceBackColor.
                for (int i = 0; i < lanneliaFigures.Count; i++)
                {
                    lanneliaFigures[i].FigureBackBrush?.Dispose();
                    lanneliaFigures[i].FigureBackBrush = new SolidBrush(value);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置省份的移动背景颜色值
        /// </summary>
        [Description("获取或设置省份的移动背景颜色信息"), Category("WelreTix"), DefaultValue(typeof(Color), "LightSkyBlue")]
        public Color ProvinceMoveColor
        {
            get => provinceMoveColor;
            set
            {
                provinceMoveColor = value;
                // Same pattern for the brush used when a figure is Selected.
                for (int i = 0; i < lanneliaFigures.Count; i++)
                {
                    lanneliaFigures[i].FigureSelectdBrush?.Dispose();
                    lanneliaFigures[i].FigureSelectdBrush = new SolidBrush(value);
                }
                Invalidate();
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// 设置指定省份的背景色
        /// </summary>
        /// <param name="name">省份名称</param>
        /// <param name="color">颜色值</param>
        public void SetProvinceBackColor(string name, Color color)
        {
            for (int i = 0; i < lanneliaFigures.Count; i++)
            {
                // Matches when the given name contains the figure's Name, so a longer name still
                // finds the shorter figure name. Only the first match is recoloured. A null name
                // throws here.
                if (name.Contains(lanneliaFigures[i].Name))
                {
                    lanneliaFigures[i].FigureBackBrush?.Dispose();
                    lanneliaFigures[i].FigureBackBrush = new SolidBrush(color);
                    break;
                }
            }

            Invalidate();
        }

        /// <summary>
        /// 对一个或多个城市进行标记，传入对应的标记值，大小，颜色
        /// </summary>
        /// <param name="city">城市名数组</param>
        /// <param name="markSize">标记的大小</param>
        /// <param name="markColor">标记的颜色</param>
        public void MarkCity(string[] city, int[] markSize, Color[] markColor)
        {
            // Null arrays or arrays of unequal length throw before any city changes.
            if (city == null || markSize == null || (markColor == null)) throw new Exception("Parameter can not be NULL");
            if (city.Length != markSize.Length || (city.Length != markColor.Length)) throw new Exception("Array Size Must be same");


            for (int i = 0; i < lanneliaCities.Count; i++)
            {
                for (int j = 0; j < city.Length; j++)
                {
                    // This is the reverse of SetProvinceBackColor: the city's Name must contain
                    // the given string. One short entry can therefore mark several cities. Each
                    // city takes only the first entry that matches.
                    if (lanneliaCities[i].Name.Contains(city[j]))
                    {
                        lanneliaCities[i].MarkSize = markSize[j];
                        lanneliaCities[i].MarkBrush?.Dispose();
                        lanneliaCities[i].MarkBrush = new SolidBrush(markColor[j]);
                        break;
                    }
                }
            }

            Invalidate();
        }

        /// <summary>
        /// 清理所有城市标记
        /// </summary>
        public void MarkCityClear()
        {
            for (int i = 0; i < lanneliaCities.Count; i++)
            {
                // Setting -1 hides the mark and brings back the default dot and ring in
                // DrawCities. MarkBrush is left in place until the next MarkCity or MarkRandomTest
                // replaces it.
                lanneliaCities[i].MarkSize = -1;
            }
            Invalidate();
        }

        /// <summary>
        /// 随机对部分城市进行标记，主要是用来测试效果的
        /// </summary>
        public void MarkRandomTest()
        {
            Random random = new Random();
            for (int i = 0; i < lanneliaCities.Count; i++)
            {
                // Next(8) gives 0 to 7, and 0 draws no mark.
                lanneliaCities[i].MarkSize = random.Next(8);
                lanneliaCities[i].MarkBrush?.Dispose();
                lanneliaCities[i].MarkBrush = new SolidBrush(Color.Tomato);
            }

            Invalidate();
        }

        /// <summary>
        /// 从城市绘制一条虚线，起点和终点分别对应的城市，百分比为虚线的长度，不支持跨城市的绘制。<br />
        /// Draw a dotted line from the city. The start point and end point correspond to the corresponding cities.
        /// the percentage is the length of the dashed line. It does not support cross-city drawing.
        /// </summary>
        /// <param name="g">Gdi绘图图形对象</param>
        /// <param name="start">起点城市的点</param>
        /// <param name="finish">终点城市的点</param>
        /// <param name="percent">虚线长度</param>
        /// <param name="image">不为空时，绘制一张图片</param>
        /// <param name="noScale">返回比例被缩放的图像</param>
        public void DrawLineAndImage(Graphics g, Point start, Point finish, float percent, Bitmap image,bool noScale = true)
        {
            // The straight distance between the points. For (0,0) to (30,40) it is 50.
            double length = Math.Sqrt((finish.X - start.X) * (finish.X - start.X) + (finish.Y - start.Y) * (finish.Y - start.Y));

            // The dash pen is created lazily with width 1/GetScales(). It is rebuilt only when
            // that target width drifts by more than 0.1, so repeated calls reuse one pen.
            if (dashPen == null)
            {
                dashPen = new Pen(Color.Gray, 1f / GetScales());
                dashPen.DashStyle = DashStyle.Custom;
                // GDI+ multiplies dash pattern entries by the pen width, so dashes and gaps are
                // each 8 pen widths long.
                dashPen.DashPattern = new float[] { 8, 8 };
            }
            else
            {
                if (Math.Abs(dashPen.Width - 1f / GetScales()) > 0.1f)
                {
                    dashPen?.Dispose();
                    dashPen = new Pen(Color.Gray, 1f / GetScales());
                    dashPen.DashStyle = DashStyle.Custom;
                    dashPen.DashPattern = new float[] { 8, 8 };
                }
            }

            g.DrawLine(dashPen, start, finish);

            //绘制图片的情况下
            double k = Math.Atan2(finish.Y - start.Y, finish.X - start.X);
            // The origin moves to start, then the axes turn by the line's angle plus 90 degrees.
            // After that, local negative Y points from start toward finish.
            g.TranslateTransform(start.X, start.Y);

            float angle = (float)(k * 180 / Math.PI + 90);
            g.RotateTransform(angle);




            if (image != null)
            {
                if (noScale)
                {
                    int width = Convert.ToInt32(image.Width / GetScales());
                    int height = Convert.ToInt32(image.Height / GetScales());
                    // The image's top edge sits percent of the length along the line, centred
                    // across it, and the image extends back toward start. For length 50 and
                    // percent 40 it begins 20 units out. With noScale, a 32-pixel image at scale 2
                    // is drawn 16 wide.
                    g.DrawImage(image, new RectangleF(-width / 2, -Convert.ToInt32(length * percent / 100d), width, height));
                }
                else
                {
                    g.DrawImage(image, new RectangleF(-image.Width / 2, -Convert.ToInt32(length * percent / 100d), image.Width, image.Height));
                }
            }

            // The rotation and translation are undone in reverse order, so later drawing on g uses
            // the transform it had before. This runs even when image is null.
            g.RotateTransform(-angle);
            g.TranslateTransform(-start.X, -start.Y);
        }

        /// <summary>
        /// 从城市绘制一条虚线，起点和终点分别对应的城市，百分比为虚线的长度，不支持跨城市的绘制。<br />
        /// Draw a dotted line from the city. The start point and end point correspond to the corresponding cities.
        /// the percentage is the length of the dashed line. It does not support cross-city drawing.
        /// </summary>
        /// <param name="g">Gdi绘图图形对象</param>
        /// <param name="startCity">开始的城市</param>
        /// <param name="finishCity">终点的城市</param>
        /// <param name="percent">虚线长度</param>
        /// <param name="image">不为空时，绘制一张图片</param>
        /// <param name="noScale">返回比例被缩放的图像</param>
        public void DrawLineAndImage(Graphics g, string startCity, string finishCity, float percent, Bitmap image, bool noScale = true)
        {
            // Each overload takes the first city whose Name contains the given text. If either
            // city is missing the method returns without drawing anything.
            var startItem = lanneliaCities.Find(m => m.Name.Contains(startCity));
            var finishItem = lanneliaCities.Find(m => m.Name.Contains(finishCity));
            if (startItem == null || finishItem == null) return;
            Point start = startItem.Location;
            Point finish = finishItem.Location;

            DrawLineAndImage(g, start, finish, percent, image,noScale);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// ResumeLayout(false) applies the Font and Name without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Font = new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,134);
            this.Name = "LanneliaChinaMap";

            this.ResumeLayout(false);
        }
        #endregion
    }
}
