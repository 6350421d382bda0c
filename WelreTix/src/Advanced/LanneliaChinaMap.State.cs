using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTix.Advanced
{
    /// <summary>
    /// The map's state, its painting in canvas coordinates, the province highlight and the city
    /// table. The province outlines are missing art, so no province is drawn.
    /// </summary>
    public partial class LanneliaChinaMap
    {
        /// <summary>
        /// 实例化一个中国地图控件
        /// </summary>
        public LanneliaChinaMap( )
        {
            InitializeComponent( );
            // NoBoundaryControl raises Paint after clearing and transforming, so this draws in
            // canvas coordinates, under the caller's own Paint handlers.
            Paint += ( sender, e ) => PaintMap( e.Graphics );
        }

        /// <summary>
        /// Layers are drawn in this order, so rivers cover provinces and city names and marks cover
        /// both.
        /// </summary>
        private void PaintMap( Graphics g )
        {
            foreach (LanneliaPathFigure figure in lanneliaFigures)
                figure.DrawCadFigure( g, ForeColor, BackColor, Font, GetScales( ) );
            if (showRiversAndLakes) DrawRiversLakes( g );
            // Turning cities off also hides the marks from DrawCitiesMark, which are drawn after
            // this return.
            if (!showCities) return;
            // Names keep their screen size at any zoom.
            using (Font font = new Font( Font.FontFamily, Font.Size / GetScales( ) ))
            using (Pen pen = new Pen( ForeColor, 1f / GetScales( ) ))
            using (Brush brush = new SolidBrush( ForeColor ))
            {
                // Font and pen are divided by the scale. At scale 2 a 9-point font becomes 4.5
                // canvas units and the pen 0.5, which the transform turns back into 9 and 1 on
                // screen.
                DrawCities( g, font, pen, brush );
                DrawCitiesMark( g, font, pen, brush );
            }
        }

        /// <inheritdoc/>
        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );
            if (!canMouseMoveHighlight) return;
            // Figures hold canvas coordinates, so the mouse position is mapped back before the hit
            // test.
            Point point = ControlToActualPoint( e.Location );
            foreach (LanneliaPathFigure figure in lanneliaFigures)
            {
                bool inside = figure.IsMouseIn( point );
                // Only a change of state repaints, so moving within one province costs nothing.
                if (inside == figure.Selected) continue;
                figure.Selected = inside;
                // Leaving one province and entering another invalidates twice in one move, and
                // Windows merges both into one paint.
                Invalidate( );
            }
        }

        /// <inheritdoc/>
        protected override void Dispose( bool disposing )
        {
            // The map disposes every figure and city brush and pen, so one handed to it must not
            // be used elsewhere afterwards.
            if (disposing)
            {
                dashPen?.Dispose( );
                foreach (LanneliaPathFigure figure in lanneliaFigures)
                {
                    figure.FigureBackBrush?.Dispose( );
                    figure.FigureSelectdBrush?.Dispose( );
                    figure.PenBorder?.Dispose( );
                }
                foreach (LanneliaCity city in lanneliaCities) city.MarkBrush?.Dispose( );
            }
            base.Dispose( disposing );
        }

        private static LanneliaCity City( string name, int x, int y ) => new LanneliaCity { Name = name, Degree = 1, Location = new Point( x, y ) };

        private bool showRiversAndLakes = true;
        private bool showCities = true;
        private bool canMouseMoveHighlight = true;
        private Color provinceColor = Color.Lavender;
        private Color provinceMoveColor = Color.LightSkyBlue;
        private Pen dashPen = null;
        private readonly List<LanneliaPathFigure> lanneliaFigures = new List<LanneliaPathFigure>( );

        /// <summary>
        /// The provincial capitals, in the pixel space of DrawRiversLakes.
        /// </summary>
        private readonly List<LanneliaCity> lanneliaCities = new List<LanneliaCity>
            {
                City( "北京", 1051, 480 ),
                City( "天津", 1072, 502 ),
                City( "上海", 1207, 728 ),
                City( "重庆", 813, 804 ),
                City( "石家庄", 1010, 540 ),
                City( "太原", 963, 548 ),
                City( "呼和浩特", 940, 458 ),
                City( "沈阳", 1207, 402 ),
                City( "长春", 1239, 334 ),
                City( "哈尔滨", 1254, 269 ),
                City( "南京", 1134, 712 ),
                City( "杭州", 1176, 762 ),
                City( "合肥", 1094, 723 ),
                City( "福州", 1168, 893 ),
                City( "南昌", 1066, 822 ),
                City( "济南", 1074, 577 ),
                City( "郑州", 994, 641 ),
                City( "武汉", 1020, 767 ),
                City( "长沙", 987, 841 ),
                City( "广州", 1004, 999 ),
                City( "南宁", 862, 1012 ),
                City( "海口", 922, 1100 ),
                City( "成都", 747, 768 ),
                City( "贵阳", 814, 893 ),
                City( "昆明", 705, 944 ),
                City( "拉萨", 399, 762 ),
                City( "西安", 876, 658 ),
                City( "兰州", 748, 603 ),
                City( "西宁", 699, 583 ),
                City( "银川", 810, 531 ),
                City( "乌鲁木齐", 399, 320 ),
                City( "台北", 1236, 917 ),
                City( "香港", 1032, 1022 ),
                City( "澳门", 1014, 1027 ),
            };
    }
}
