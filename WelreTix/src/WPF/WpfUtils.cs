/*
 * Static helpers that convert colours and points between System.Drawing and WPF types, and draw
 * lines, shapes and text by creating WPF elements and adding them to a Canvas. Most overloads only
 * reshape their arguments and forward: colour overloads wrap the colour in a new SolidColorBrush,
 * and RectangleF overloads unpack X, Y, Width and Height. Lines, polylines and polygons carry
 * their own coordinates, while ellipses, rectangles and labels are placed through Canvas.Left and
 * Canvas.Top. Drawing calls add new children to the canvas rather than replacing earlier ones, so
 * clearing old drawings is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Ink;
using RectangleF = System.Drawing.RectangleF;

namespace WelreTix.WPF
{
    /// <summary>
    /// WPF 绘图相关的辅助方法，用于在画布上绘制线条，图形及文本
    /// </summary>
    public class WpfUtils
    {
        #region Media Object Translate

        /// <summary>
        /// 将 System.Drawing.Color 转换为 System.Windows.Media.Color<br />
        /// Convert System.Drawing.Color to System.Windows.Media.Color
        /// </summary>
        /// <param name="color">颜色值信息</param>
        /// <returns>Media类型的颜色值信息</returns>
        public static System.Windows.Media.Color TransMediaColor( System.Drawing.Color color )
        {
            // The four bytes are copied one to one, so alpha is kept; for example a Drawing colour
            // with A = 128 gives a half-transparent Media colour.
            return System.Windows.Media.Color.FromArgb( color.A, color.R, color.G, color.B );
        }

        /// <summary>
        /// 将点的数组转换为GDI点的数组<br />
        /// </summary>
        /// <param name="points">WPF点数组信息</param>
        /// <returns>GDI点的信息</returns>
        public static System.Drawing.PointF[] TransMediaPoints( System.Windows.Point[] points )
        {
            // Each double is narrowed to float, which can lose precision on large values; for
            // example 123456789.0 becomes 123456792. An empty array gives an empty result.
            System.Drawing.PointF[] gdpoints = new System.Drawing.PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                gdpoints[i] = new System.Drawing.PointF( (float)points[i].X, (float)points[i].Y );
            }
            return gdpoints;
        }

        /// <summary>
        /// 将点的数组转换为WPF点的数组<br />
        /// </summary>
        /// <param name="points">GDI点数组信息</param>
        /// <returns>WPF点的信息</returns>
        public static System.Windows.Point[] TransMediaPoints( System.Drawing.Point[] points )
        {
            // Integer GDI coordinates widen to double exactly, so this direction loses nothing.
            Point[] wpfpoints = new Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                wpfpoints[i] = new Point( points[i].X, points[i].Y );
            }
            return wpfpoints;
        }

        /// <summary>
        /// 将点的数组转换为GDI点的数组<br />
        /// </summary>
        /// <param name="points">WPF点数组信息</param>
        /// <returns>GDI点的信息</returns>
        public static System.Drawing.PointF[] TransMediaPoints( System.Collections.Generic.List<System.Windows.Point> points )
        {
            // ToArray copies the list and the call goes to the Point[] overload, so later changes
            // to the list do not affect the returned array.
            return TransMediaPoints( points.ToArray( ) );
        }

        /// <summary>
        /// 将 System.Windows.Media.Color 转换为 System.Drawing.Color<br />
        /// Convert System.Windows.Media.Color to System.Drawing.Color
        /// </summary>
        /// <param name="color">颜色值信息</param>
        /// <returns>GDI类型的颜色值信息</returns>
        public static System.Drawing.Color TransDrawingColor( System.Windows.Media.Color color )
        {
            // Inverse of TransMediaColor: the same four bytes carry over, so a round trip gives
            // back the same ARGB values.
            return System.Drawing.Color.FromArgb( color.A, color.R, color.G, color.B );
        }
        #endregion

        #region DrawLine

        /// <summary>
        /// 在两个点之间绘制直线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="point1">起始点</param>
        /// <param name="point2">终止点</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        public static System.Windows.Shapes.Line DrawLine( System.Windows.Controls.Canvas canvas, Point point1, Point point2, Color color, double thickness )
        {
            // Unpacks both points and forwards to the coordinate overload, which wraps the colour
            // in a brush and draws a solid line.
            return DrawLine( canvas, point1.X, point1.Y, point2.X, point2.Y, color, thickness );
        }

        /// <summary>
        /// 在两个点之间绘制直线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="point1">起始点</param>
        /// <param name="point2">终止点</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        /// <param name="dashArray">断线数组</param>
        public static System.Windows.Shapes.Line DrawLine( System.Windows.Controls.Canvas canvas, Point point1, Point point2, Color color, double thickness, double[] dashArray )
        {
            // Same forwarding as above, but to the overload that also applies the dash pattern.
            return DrawLine( canvas, point1.X, point1.Y, point2.X, point2.Y, color, thickness, dashArray );
        }

        /// <summary>
        /// 在两个点之间绘制直线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x1">X1</param>
        /// <param name="y1">Y1</param>
        /// <param name="x2">X2</param>
        /// <param name="y2">Y2</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        public static System.Windows.Shapes.Line DrawLine( System.Windows.Controls.Canvas canvas, double x1, double y1, double x2, double y2, Color color, double thickness )
        {
            // A new SolidColorBrush is made on each call, so lines of the same colour never share
            // a brush object.
            return DrawLine( canvas, x1, y1, x2, y2, new SolidColorBrush( color ), thickness );
        }

        /// <summary>
        /// 在两个点之间绘制直线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x1">X1</param>
        /// <param name="y1">Y1</param>
        /// <param name="x2">X2</param>
        /// <param name="y2">Y2</param>
        /// <param name="brush">画刷</param>
        /// <param name="thickness">厚度信息</param>
        public static System.Windows.Shapes.Line DrawLine( System.Windows.Controls.Canvas canvas, double x1, double y1, double x2, double y2, Brush brush, double thickness )
        {
            // Line keeps its end points in canvas coordinates, so no Canvas.SetLeft or SetTop is
            // needed; the line is returned so the caller can restyle or remove it.
            Line line = new Line( );
            line.X1 = x1; line.Y1 = y1;
            line.X2 = x2; line.Y2 = y2;
            line.StrokeThickness = thickness;
            line.Stroke = brush;
            canvas.Children.Add( line );
            return line;
        }

        /// <summary>
        /// 在两个点之间绘制直线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x1">X1</param>
        /// <param name="y1">Y1</param>
        /// <param name="x2">X2</param>
        /// <param name="y2">Y2</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        /// <param name="dashArray">断线数组</param>
        public static System.Windows.Shapes.Line DrawLine( System.Windows.Controls.Canvas canvas, double x1, double y1, double x2, double y2, Color color, double thickness, double[] dashArray )
        {
            Line line = new Line( );
            line.X1 = x1; line.Y1 = y1;
            line.X2 = x2; line.Y2 = y2;
            // WPF reads dash values as multiples of the stroke thickness, so { 2, 2 } with
            // thickness 3 draws 6-unit dashes with 6-unit gaps. The array is copied into a new
            // DoubleCollection.
            line.StrokeDashArray = new DoubleCollection( dashArray );
            line.StrokeThickness = thickness;
            line.Stroke = new SolidColorBrush( color );
            canvas.Children.Add( line );
            return line;
        }
        #endregion

        #region DrawEllipse

        /// <summary>
        /// 画椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">起始点坐标X</param>
        /// <param name="y">起始点坐标Y</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="color">颜色</param>
        /// <param name="thickness">厚度</param>
        public static System.Windows.Shapes.Ellipse DrawEllipse( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Color color, double thickness )
        {
            // (x, y) is the top-left corner of the bounding box, not the centre; an ellipse of
            // width and height 2r around (cx, cy) needs x = cx - r and y = cy - r. Only the
            // outline is drawn, with no fill.
            Ellipse ellipse = new Ellipse( );
            ellipse.Width = width; ellipse.Height = height;
            canvas.Children.Add( ellipse );
            Canvas.SetLeft( ellipse, x );
            Canvas.SetTop( ellipse, y );
            ellipse.StrokeThickness = thickness;
            ellipse.Stroke = new SolidColorBrush( color );
            return ellipse;
        }

        /// <summary>
        /// 画椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="color">颜色</param>
        /// <param name="thickness">厚度</param>
        public static System.Windows.Shapes.Ellipse DrawEllipse( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Color color, double thickness )
        {
            // The RectangleF's float fields widen to double for the coordinate overload.
            return DrawEllipse( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, color, thickness );
        }

        #endregion

        #region FillRectangle

        /// <summary>
        /// 填充矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">X坐标信息</param>
        /// <param name="y">Y坐标信息</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="color">颜色</param>
        public static System.Windows.Shapes.Rectangle FillRectangle( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Color color )
        {
            // Wraps the colour in a new brush and defers to the brush overload, which holds the
            // size check.
            return FillRectangle( canvas, x, y, width, height, new SolidColorBrush( color ) );
        }

        /// <summary>
        /// 填充矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">X坐标信息</param>
        /// <param name="y">Y坐标信息</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="brush">画刷</param>
        public static System.Windows.Shapes.Rectangle FillRectangle( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Brush brush )
        {
            // A negative width or height returns null before any element is created, so nothing is
            // added and callers must allow for null; a zero size still adds an element.
            if (width < 0 || height < 0) return null;

            Rectangle rect = new Rectangle( );
            rect.Width = width; rect.Height = height;
            canvas.Children.Add( rect );
            Canvas.SetLeft( rect, x );
            Canvas.SetTop( rect, y );
            rect.Fill = brush;
            return rect;
        }

        /// <summary>
        /// 填充矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="color">颜色</param>
        public static System.Windows.Shapes.Rectangle FillRectangle( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Color color )
        {
            // Unpacks the rectangle into the colour overload, so the negative-size check and null
            // result apply here too.
            return FillRectangle( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, color );
        }

        /// <summary>
        /// 填充矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="brush">画刷</param>
        public static System.Windows.Shapes.Rectangle FillRectangle( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Brush brush )
        {
            // Unpacks the rectangle into the brush overload; the same negative-size check applies.
            return FillRectangle( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, brush );
        }

        #endregion

        #region DrawRectangle

        /// <summary>
        /// 绘制矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">X坐标信息</param>
        /// <param name="y">Y坐标信息</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="color">颜色</param>
        /// <param name="penWidth">厚度</param>
        public static System.Windows.Shapes.Rectangle DrawRectangle( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Color color, float penWidth )
        {
            // As in FillRectangle, a negative width or height returns null and adds nothing.
            if (width < 0 || height < 0) return null;

            Rectangle rect = new Rectangle( );
            rect.Width = width; rect.Height = height;
            // The float pen width widens to double. WPF draws a Rectangle's stroke inside its
            // Width and Height, so a thicker pen narrows the inner space rather than enlarging the
            // box.
            rect.StrokeThickness = penWidth;
            rect.Stroke = new SolidColorBrush( color );
            canvas.Children.Add( rect );
            Canvas.SetLeft( rect, x );
            Canvas.SetTop( rect, y );
            return rect;
        }

        /// <summary>
        /// 绘制矩形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="color">颜色</param>
        /// <param name="penWidth">厚度</param>
        public static System.Windows.Shapes.Rectangle DrawRectangle( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Color color, float penWidth )
        {
            // Forwards the rectangle's fields; a negative width or height gives null.
            return DrawRectangle( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, color, penWidth );
        }

        #endregion

        #region FillEllipse

        /// <summary>
        /// 填充椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">X坐标信息</param>
        /// <param name="y">Y坐标信息</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="color">颜色</param>
        public static System.Windows.Shapes.Ellipse FillEllipse( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Color color )
        {
            // Wraps the colour in a new brush and forwards to the brush overload.
            return FillEllipse( canvas, x, y, width, height, new SolidColorBrush( color ) );
        }

        /// <summary>
        /// 填充椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="x">X坐标信息</param>
        /// <param name="y">Y坐标信息</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="brush">画刷</param>
        public static System.Windows.Shapes.Ellipse FillEllipse( System.Windows.Controls.Canvas canvas, double x, double y, double width, double height, Brush brush )
        {
            // (x, y) is the top-left of the bounding box; the curve-style DrawLines below uses
            // this for its point markers by passing the point minus the radius and a size of twice
            // the radius.
            Ellipse ellipse = new Ellipse( );
            ellipse.Width = width; ellipse.Height = height;
            canvas.Children.Add( ellipse );
            Canvas.SetLeft( ellipse, x );
            Canvas.SetTop( ellipse, y );
            ellipse.Fill = brush;
            return ellipse;
        }

        /// <summary>
        /// 填充椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="color">颜色</param>
        public static System.Windows.Shapes.Ellipse FillEllipse( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Color color )
        {
            // Unpacks the rectangle into the colour overload.
            return FillEllipse( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, color );
        }

        /// <summary>
        /// 填充椭圆<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="brush">画刷</param>
        public static System.Windows.Shapes.Ellipse FillEllipse( System.Windows.Controls.Canvas canvas, RectangleF rectangle, Brush brush )
        {
            // Unpacks the rectangle into the brush overload.
            return FillEllipse( canvas, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, brush );
        }

        #endregion

        #region DrawLines

        /// <summary>
        /// 将几个点连成折线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点数组</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        /// <param name="dashArray">断线数组</param>
        public static System.Windows.Shapes.Polyline DrawLines( System.Windows.Controls.Canvas canvas, Point[] points, Color color, double thickness, double[] dashArray = null )
        {
            // All points go into one Polyline element, so n points give n - 1 joined segments; the
            // dash pattern is set only when one is passed, leaving a solid stroke otherwise.
            var pline = new System.Windows.Shapes.Polyline( );
            pline.Points = new PointCollection( points );
            pline.StrokeThickness = thickness;
            pline.Stroke = new SolidColorBrush( color );
            if (dashArray != null) pline.StrokeDashArray = new DoubleCollection( dashArray );
            canvas.Children.Add( pline );
            return pline;
        }

        /// <summary>
        /// 将几个点画贝塞尔曲线<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点数组</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        /// <param name="dashArray">断线数组</param>
        public static System.Windows.Shapes.Path DrawBezier( System.Windows.Controls.Canvas canvas, Point[] points, Color color, double thickness, double[] dashArray = null )
        {
            // Stroke, thickness and optional dashes are set as in DrawLines; no Fill is set, so
            // only the curve's outline shows.
            var path = new System.Windows.Shapes.Path( );
            path.StrokeThickness = thickness;
            path.Stroke = new SolidColorBrush( color );
            if (dashArray != null) path.StrokeDashArray = new DoubleCollection( dashArray );

            PathGeometry opacityGeometry = new PathGeometry( );

            // 定义曲线
            PolyBezierSegment polyBezierSegment = new PolyBezierSegment( );
            // A poly-Bezier segment reads its points in threes (two control points, then an end
            // point), so a start point plus 3k further points draws k cubic curves; for example 7
            // points draw 2 curves.
            polyBezierSegment.Points = new PointCollection( points.Skip( 1 ) );
            // points[0] is the figure start, so the array must hold at least one point. The
            // false argument leaves the figure open.
            opacityGeometry.Figures.Add( new PathFigure( points[0], new PathSegment[] { polyBezierSegment }, false ) );

            // The geometry becomes the Path's Data, and the Path is added to the canvas and
            // returned.
            path.Data = opacityGeometry;
            canvas.Children.Add( path );
            return path;
        }

        /// <summary>
        /// 按照曲线的样式将几个点画成线条<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点数组</param>
        /// <param name="line">曲线信息</param>
        /// <param name="pointsRadius">数据点的半径</param>
        public static void DrawLines( System.Windows.Controls.Canvas canvas, Point[] points, LanneliaCurveItem line, int pointsRadius )
        {
            // Fewer than two points draw nothing at all, not even the point markers.
            if (points.Length < 2) return;
            // Curve styles are drawn the same as their line counterparts here, as straight
            // polylines; the dotted, dashed and long-dashed styles differ only in dash arrays { 1,
            // 1 }, { 2, 2 } and { 5, 5 }, which WPF scales by the line thickness, so { 5, 5 } at
            // thickness 2 gives 10-unit dashes.
            if (line.Style == CurveStyle.LineSegment || line.Style == CurveStyle.Curve)
            {
                DrawLines( canvas, points, TransMediaColor( line.LineColor ), line.LineThickness );
            }
            else if (line.Style == CurveStyle.LineDot || line.Style == CurveStyle.CurveDot)
            {
                DrawLines( canvas, points, TransMediaColor( line.LineColor ), line.LineThickness, new double[] { 1, 1 } );
            }
            else if (line.Style == CurveStyle.CurveDash || line.Style == CurveStyle.LineDash)
            {
                DrawLines( canvas, points, TransMediaColor( line.LineColor ), line.LineThickness, new double[] { 2, 2 } );
            }
            else if (line.Style == CurveStyle.CurveLongDath || line.Style == CurveStyle.LineLongDath)
            {
                DrawLines( canvas, points, TransMediaColor( line.LineColor ), line.LineThickness, new double[] { 5, 5 } );
            }
            else if (line.Style == CurveStyle.StepLine)
            {
                // Builds a staircase: for each pair it adds the current point and a corner at the
                // next point's X and the current point's Y, then ends with the last point. For
                // example (0,0), (10,5), (20,2) becomes (0,0), (10,0), (10,5), (20,5), (20,2).
                PointCollection points2 = new PointCollection( );
                for (int i = 0; i < points.Length - 1; i++)
                {
                    Point point1 = new Point( points[i + 1].X, points[i].Y );

                    points2.Add( points[i] );
                    points2.Add( point1 );
                }
                points2.Add( points[points.Length - 1] );

                // n input points give 2n - 1 staircase points, all drawn as one solid polyline.
                DrawLines( canvas, points2.ToArray( ), TransMediaColor( line.LineColor ), line.LineThickness );
            }
            else
            {
                // Any other style draws only the horizontal run of each step, from each point to
                // the next point's X at the same Y, as separate Line elements with no vertical
                // joins; (0,0), (10,5) gives one line from (0,0) to (10,0).
                for (int i = 0; i < points.Length - 1; i++)
                {
                    var point1 = new Point( points[i + 1].X, points[i].Y );
                    var line1 = new System.Windows.Shapes.Line( );
                    line1.X1 = points[i].X; line1.Y1 = points[i].Y;
                    line1.X2 = point1.X; line1.Y2 = point1.Y;
                    line1.StrokeThickness = line.LineThickness;
                    // Each segment gets its own brush built from the curve colour.
                    line1.Stroke = new SolidColorBrush( TransMediaColor( line.LineColor ) );

                    canvas.Children.Add( line1 );
                }
            }

            // Markers are drawn only for radii 1 through 19, and they are added after the lines,
            // so they render above them. Radius 3 at (10,10) fills the box from (7,7), 6 wide and
            // 6 high.
            if (pointsRadius > 0 && pointsRadius < 20)
            {
                for (int i = 0; i < points.Length; i++)
                {
                    FillEllipse( canvas, points[i].X - pointsRadius, points[i].Y - pointsRadius, pointsRadius * 2, pointsRadius * 2, TransMediaColor( line.LineColor ) );
                }
            }
        }

        #endregion

        #region DrawCurve

        /// <summary>
        /// 创建一个空的曲线路径并加入画布<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点数组</param>
        /// <param name="color">颜色信息</param>
        /// <param name="thickness">厚度信息</param>
        public static System.Windows.Shapes.Path DrawCurve( System.Windows.Controls.Canvas canvas, Point[] points, Color color, double thickness )
        {
            // Only stroke colour and thickness are set. The Path has no Data, so it shows nothing
            // until the caller gives the returned element a geometry.
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path( );
            path.StrokeThickness = thickness;
            path.Stroke = new SolidColorBrush( color );
            canvas.Children.Add( path );

            return path;
        }

        #endregion

        #region FillPolygon

        /// <summary>
        /// 填充多个点的图形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点信息</param>
        /// <param name="color">背景色</param>
        public static System.Windows.Shapes.Polygon FillPolygon( System.Windows.Controls.Canvas canvas, Point[] points, Color color )
        {
            // Wraps the colour in a new brush and forwards to the brush overload.
            return FillPolygon( canvas, points, new SolidColorBrush( color ) );
        }

        /// <summary>
        /// 填充多个点的图形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点信息</param>
        /// <param name="brush">画刷</param>
        public static System.Windows.Shapes.Polygon FillPolygon( System.Windows.Controls.Canvas canvas, Point[] points, Brush brush )
        {
            // A Polygon closes itself from its last point back to its first, so callers need not
            // repeat the first point. The shape is filled with no outline.
            System.Windows.Shapes.Polygon polygon = new System.Windows.Shapes.Polygon( );
            polygon.Points = new PointCollection( points );
            polygon.Fill = brush;
            canvas.Children.Add( polygon );
            return polygon;
        }

        #endregion

        #region DrawPolygon

        /// <summary>
        /// 绘制多个点的图形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="points">点信息</param>
        /// <param name="color">画笔颜色</param>
        /// <param name="penWidth">笔刷宽度</param>
        public static System.Windows.Shapes.Polygon DrawPolygon( System.Windows.Controls.Canvas canvas, Point[] points, Color color, float penWidth )
        {
            // Outline only, with no Fill; the stroke closes from the last point back to the first.
            System.Windows.Shapes.Polygon polygon = new System.Windows.Shapes.Polygon( );
            polygon.Points = new PointCollection( points );
            polygon.StrokeThickness = penWidth;
            polygon.Stroke = new SolidColorBrush( color );
            canvas.Children.Add( polygon );
            return polygon;
        }

        #endregion

        #region FillTriangle

        /// <summary>
        /// 填充三角形<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="point">顶点</param>
        /// <param name="color">颜色</param>
        /// <param name="size">尺寸</param>
        /// <param name="direction">方向</param>
        public static System.Windows.Shapes.Polygon FillTriangle( System.Windows.Controls.Canvas canvas, Point point, Color color, int size, GraphDirection direction )
        {
            // point is the middle of the triangle's base, not its tip: the base runs size to each
            // side and the tip lies 2 * size away in the given direction. Canvas Y grows downward,
            // so Upward at (50,50) with size 5 gives base (45,50)-(55,50) and tip (50,40).
            System.Windows.Point[] points = new System.Windows.Point[4];
            if (direction == GraphDirection.Leftward)
            {
                points[0] = new Point( point.X, point.Y - size );
                points[1] = new Point( point.X, point.Y + size );
                points[2] = new Point( point.X - 2 * size, point.Y );
            }
            else if (direction == GraphDirection.Rightward)
            {
                points[0] = new Point( point.X, point.Y - size );
                points[1] = new Point( point.X, point.Y + size );
                points[2] = new Point( point.X + 2 * size, point.Y );
            }
            else if (direction == GraphDirection.Upward)
            {
                points[0] = new Point( point.X - size, point.Y );
                points[1] = new Point( point.X + size, point.Y );
                points[2] = new Point( point.X, point.Y - 2 * size );
            }
            else
            {
                // Every direction other than Leftward, Rightward and Upward lands here and points
                // the tip downward.
                points[0] = new Point( point.X - size, point.Y );
                points[1] = new Point( point.X + size, point.Y );
                points[2] = new Point( point.X, point.Y + 2 * size );
            }
            // The fourth point repeats the first, so the point list ends where it began.
            points[3] = points[0];
            return FillPolygon( canvas, points, color );
        }
        #endregion

        #region DrawString

        /// <summary>
        /// 显示文本信息<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="text">文本数据</param>
        /// <param name="color">颜色值</param>
        /// <param name="rectangle">绘制的矩形</param>
        /// <param name="horizontal">横向对齐方式</param>
        /// <param name="vertical">纵向对齐方式</param>
        public static Label DrawString( System.Windows.Controls.Canvas canvas, string text, Color color, RectangleF rectangle, System.Windows.HorizontalAlignment horizontal, System.Windows.VerticalAlignment vertical )
        {
            // Unpacks the rectangle and forwards through the colour overload, which turns the
            // colour into a brush.
            return DrawString( canvas, text, color, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, horizontal, vertical );
        }

        /// <summary>
        /// 显示文本信息<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="text">文本数据</param>
        /// <param name="brush">颜色值</param>
        /// <param name="rectangle">绘制的矩形</param>
        /// <param name="horizontal">横向对齐方式</param>
        /// <param name="vertical">纵向对齐方式</param>
        public static Label DrawString( System.Windows.Controls.Canvas canvas, string text, Brush brush, RectangleF rectangle, System.Windows.HorizontalAlignment horizontal, System.Windows.VerticalAlignment vertical )
        {
            // Unpacks the rectangle into the brush overload that builds the Label.
            return DrawString( canvas, text, brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, horizontal, vertical );
        }

        /// <summary>
        /// 显示文本信息<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="text">文本数据</param>
        /// <param name="color">颜色值</param>
        /// <param name="x">X轴坐标</param>
        /// <param name="y">Y轴坐标</param>
        /// <param name="width">绘制的宽度</param>
        /// <param name="height">绘制的高度</param>
        /// <param name="horizontal">横向对齐方式</param>
        /// <param name="vertical">纵向对齐方式</param>
        public static Label DrawString( System.Windows.Controls.Canvas canvas, string text, Color color, double x, double y, double width, double height, System.Windows.HorizontalAlignment horizontal, System.Windows.VerticalAlignment vertical )
        {
            // Wraps the colour in a new brush and forwards to the brush overload.
            return DrawString( canvas, text, new SolidColorBrush( color ), x, y, width, height, horizontal, vertical );
        }

        /// <summary>
        /// 显示文本信息<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="text">文本数据</param>
        /// <param name="foreground">颜色值</param>
        /// <param name="x">X轴坐标</param>
        /// <param name="y">Y轴坐标</param>
        /// <param name="width">绘制的宽度</param>
        /// <param name="height">绘制的高度</param>
        /// <param name="horizontal">横向对齐方式</param>
        /// <param name="vertical">纵向对齐方式</param>
        public static Label DrawString( System.Windows.Controls.Canvas canvas, string text, Brush foreground, double x, double y, double width, double height, System.Windows.HorizontalAlignment horizontal, System.Windows.VerticalAlignment vertical )
        {
            // The text sits in a Label of fixed width and height whose top-left is (x, y); the
            // alignment arguments place the text inside that box, so centring text on a point
            // needs a box around the point.
            Label label = new Label( );
            label.Width = width; label.Height = height;
            label.Foreground = foreground;
            label.HorizontalContentAlignment = horizontal;
            label.VerticalContentAlignment = vertical;
            label.Content = text;
            canvas.Children.Add( label );
            // Setting Style to null opts this label out of any implicit Label style in the
            // application's resources, so those styles do not change it.
            label.Style = null;
            Canvas.SetLeft( label, x );
            Canvas.SetTop( label, y );
            return label;
        }

        /// <summary>
        /// 显示文本信息<br />
        /// </summary>
        /// <param name="canvas">画布</param>
        /// <param name="text">文本数据</param>
        /// <param name="foreground">颜色值</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="x">X轴坐标</param>
        /// <param name="y">Y轴坐标</param>
        /// <param name="width">绘制的宽度</param>
        /// <param name="height">绘制的高度</param>
        /// <param name="horizontal">横向对齐方式</param>
        /// <param name="vertical">纵向对齐方式</param>
        public static void DrawString( System.Windows.Controls.Canvas canvas, string text, Brush foreground, double fontSize, double x, double y, double width, double height, System.Windows.HorizontalAlignment horizontal, System.Windows.VerticalAlignment vertical )
        {
            // Like the overload above but also sets FontSize, leaves Style as it is and returns
            // nothing, so the caller cannot reach the label afterwards.
            Label label = new Label( );
            label.Width = width; label.Height = height;
            label.FontSize = fontSize;
            label.Foreground = foreground;
            label.HorizontalContentAlignment = horizontal;
            label.VerticalContentAlignment = vertical;
            label.Content = text;
            canvas.Children.Add( label );
            Canvas.SetLeft( label, x );
            Canvas.SetTop( label, y );
        }
        #endregion
    }
}
