/*
 * Paints curve series and point annotations onto a GDI+ Graphics. DrawLineCore strokes a point
 * list in the style chosen by the curve item, optionally fills the area down to a reference Y, and
 * then stamps markers at each point. DrawLanneliaMarkTextPoint draws one annotation: a dot or
 * image at the point, plus text placed through DrawTextByPoint, which turns a
 * MarkTextPositionStyle into a rectangle around the point. The pens, brushes and temporary fonts
 * created here are scoped with using.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace WelreTix
{
    /// <summary>
    /// Helper for painting.
    /// </summary>
    public class LanneliaCurveHelper
    {
        /// <summary>
        /// Draw text by point.
        /// </summary>
        /// <param name="g">Graphics.</param>
        /// <param name="text">String.</param>
        /// <param name="center">Point for draw</param>
        /// <param name="font">Font.</param>
        /// <param name="brush">Brush.</param>
        /// <param name="markTextPosition">Text position style.</param>
        /// <param name="markTextOffect">Text offect.</param>
        public static void DrawTextByPoint(
            Graphics g,
            string text, PointF center,
            Font font, Brush brush,
            MarkTextPositionStyle markTextPosition,
            int markTextOffect )
        {
            // Null or empty text draws nothing. A position outside the five cases, such as Auto,
            // also draws nothing, so Auto has to be resolved to a concrete side first.
            if ( !String.IsNullOrEmpty( text ) )
            {
                switch ( markTextPosition )
                {
                    // The Left box ends markTextOffect pixels before the point, its bottom sits on
                    // the point's Y, and the text is right-aligned toward the point; with center
                    // (200,100), font height 12 and offset 5 it spans x 100–195, y 83–100.
                    case MarkTextPositionStyle.Left:
                        g.DrawString( text, font, brush,
                            new RectangleF( center.X - 100f, center.Y - font.Height - markTextOffect,
                                100 - markTextOffect, font.Height + markTextOffect ),
                            LanneliaHelper.StringFormatRight );
                        break;
                    // Up and Down use a 200-wide box centred on X; in the same example Up covers y
                    // 83–97 and Down y 105–119.
                    case MarkTextPositionStyle.Up:
                        g.DrawString( text, font, brush,
                            new RectangleF( center.X - 100f, center.Y - font.Height - markTextOffect,
                                200, font.Height + 2 ), LanneliaHelper.StringFormatCenter );
                        break;
                    // Right mirrors Left, with the box starting markTextOffect pixels after X: x
                    // 205–305, y 83–100 in the example.
                    case MarkTextPositionStyle.Right:
                        g.DrawString( text, font, brush,
                            new RectangleF( center.X + markTextOffect, center.Y - font.Height - markTextOffect,
                                100, font.Height + markTextOffect ),
                            LanneliaHelper.StringFormatLeft );
                        break;
                    case MarkTextPositionStyle.Down:
                        g.DrawString( text, font, brush,
                            new RectangleF( center.X - 100f, center.Y + markTextOffect,
                                200, font.Height + 2 ), LanneliaHelper.StringFormatCenter );
                        break;
                    // Center ignores the offset and straddles the point vertically, y 88–112 in
                    // the example.
                    case MarkTextPositionStyle.Center:
                        g.DrawString( text, font, brush,
                            new RectangleF( center.X - 100f, center.Y - font.Height,
                                200, font.Height * 2 ), LanneliaHelper.StringFormatCenter );
                        break;
                }
            }
        }

        /// <summary>
        /// 绘制指定的坐标位置的可视化值
        /// </summary>
        /// <param name="g">绘图的画布</param>
        /// <param name="markText">标记文本信息</param>
        /// <param name="center">绘制的中心坐标</param>
        /// <param name="font">字体</param>
        /// <param name="markTextPosition">文本大致</param>
        public static void DrawLanneliaMarkTextPoint( Graphics g, LanneliaMarkText markText, PointF center, Font font, MarkTextPositionStyle markTextPosition )
        {
            if ( markText == null ) return;

            // An image shown at Center replaces the dot; in every other case the dot of radius
            // CenterPointSize is drawn under the text and image.
            if ( markText.MarkImage != null && markTextPosition == MarkTextPositionStyle.Center )
            {

            }
            else
                g.FillEllipse( markText.CircleBrush,new RectangleF( center.X - markText.CenterPointSize, center.Y - markText.CenterPointSize,
                    markText.CenterPointSize * 2, markText.CenterPointSize * 2 ) );
            
            if (!string.IsNullOrEmpty( markText.MarkText ))
            {
                // A positive FontSize builds a temporary font of that size in the passed font's
                // family and disposes it after drawing; the default -1 reuses the passed font.
                if (markText.FontSize > 0)
                {
                    using (Font newFont = new Font( font.FontFamily, markText.FontSize ))
                    {
                        DrawTextByPoint( g, markText.MarkText, center, newFont, markText.TextBrush, markTextPosition, markText.MarkTextOffect );
                    }
                }
                else
                    DrawTextByPoint( g, markText.MarkText, center, font, markText.TextBrush, markTextPosition, markText.MarkTextOffect );
            }


            // Images are drawn last, on top of the dot and text.
            if ( markText.MarkImage != null )
            {
                switch (markTextPosition)
                {
                    // Left puts the image's bottom-right corner offset pixels up and left of the
                    // point; Right puts its bottom-left corner offset pixels up and right of it.
                    case MarkTextPositionStyle.Left:
                        g.DrawImage( markText.MarkImage, new PointF( center.X - markText.MarkImage.Width - markText.MarkTextOffect, center.Y - markText.MarkImage.Height - markText.MarkTextOffect ) );
                        break;
                    case MarkTextPositionStyle.Up:
                        // Up and Down centre the image on X using integer halving of its width, so
                        // a 7-pixel-wide image shifts left by 3.
                        g.DrawImage( markText.MarkImage, new PointF( center.X - markText.MarkImage.Width / 2, center.Y - markText.MarkImage.Height - markText.MarkTextOffect ) );
                        break;
                    case MarkTextPositionStyle.Right:
                        g.DrawImage( markText.MarkImage, new PointF( center.X + markText.MarkTextOffect, center.Y - markText.MarkImage.Height - markText.MarkTextOffect ) );
                        break;
                    case MarkTextPositionStyle.Down:
                        g.DrawImage( markText.MarkImage, new PointF( center.X - markText.MarkImage.Width / 2, center.Y + markText.MarkTextOffect ) );
                        break;
                    case MarkTextPositionStyle.Center:
                        // Centres the image on the point in both axes; this is the case where the
                        // dot was skipped.
                        g.DrawImage( markText.MarkImage, new PointF( center.X - markText.MarkImage.Width / 2, center.Y - markText.MarkImage.Height / 2 ) );
                        break;
                }
            }
        }

        /// <summary>
        /// 绘制线条内核，主要绘制点与点之间的连接线<br />
        /// Draw the line core, mainly draw the connecting line between the points
        /// </summary>
        /// <param name="g">Graphics对象</param>
        /// <param name="line">曲线对象</param>
        /// <param name="listPoints">点集合</param>
        /// <param name="pointsRadius">线宽，用于绘制点时表征大小</param>
        /// <param name="referenceY">区域绘制时Y轴的基准值</param>
        public static void DrawLineCore( Graphics g, LanneliaCurveItem line, List<PointF> listPoints, int pointsRadius, float referenceY = -1f )
        {
            // Fewer than two points returns before anything is drawn, so a lone point gets no
            // marker either.
            if ( !( listPoints.Count > 1 ) ) return;
            // One pen built from the curve's colour and thickness serves every stroke style; point
            // styles match no branch here, so they get markers only and no connecting line.
            using ( Pen pen = new Pen( line.LineColor, line.LineThickness ) )
            {
                if ( line.Style == CurveStyle.LineSegment ) g.DrawLines( pen, listPoints.ToArray( ) );
                else if ( line.Style == CurveStyle.Curve ) g.DrawCurve( pen, listPoints.ToArray( ) );
                else if ( line.Style == CurveStyle.LineDot )
                {
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawLines( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.CurveDot )
                {
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawCurve( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.LineDash )
                {
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawLines( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.CurveDash )
                {
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawCurve( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.LineLongDath )
                {
                    // The custom pattern {5,5} gives dashes and gaps five pen widths long each, so
                    // thicker lines get longer dashes.
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 5, 5 };
                    g.DrawLines( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.CurveLongDath )
                {
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 5, 5 };
                    g.DrawCurve( pen, listPoints.ToArray( ) );
                }
                else if ( line.Style == CurveStyle.Section )
                {
                    // Section strokes the curve, then fills the region between the curve and
                    // referenceY with the line colour at alpha 64.
                    g.DrawCurve( pen, listPoints.ToArray( ) );
                    if ( listPoints.Count > 0 )
                    {
                        GraphicsPath path = new GraphicsPath( );
                        path.AddCurve( listPoints.ToArray( ) );
                        // Closes the path from the last point straight to referenceY, across to
                        // the first point's X and back up; for points (10,40) and (50,20) with
                        // referenceY 100, the corners added are (50,100) and (10,100).
                        path.AddLines( new PointF[] { listPoints[listPoints.Count - 1], new PointF( listPoints[listPoints.Count - 1].X, referenceY ), new PointF( listPoints[0].X, referenceY ), new PointF( listPoints[0].X, listPoints[0].Y ) } );
                        using ( Brush brush = new SolidBrush( System.Drawing.Color.FromArgb( 64, pen.Color ) ) )
                        {
                            g.FillPath( brush, path );
                        }
                    }
                }
                else if ( line.Style == CurveStyle.StepLine || line.Style == CurveStyle.StepLineWithoutVertical )
                {
                    // Each step runs horizontally at the current point's Y to the next point's X,
                    // then vertically to the next point; for (0,10) followed by (5,20) the corner
                    // is (5,10).
                    for ( int i = 0; i < listPoints.Count - 1; i++ )
                    {
                        PointF midpoint = new PointF( listPoints[i + 1].X, listPoints[i].Y );
                        g.DrawLine( pen, listPoints[i], midpoint );
                        // StepLineWithoutVertical skips the vertical riser and leaves separate
                        // horizontal treads.
                        if ( line.Style == CurveStyle.StepLine ) g.DrawLine( pen, midpoint, listPoints[i + 1] );
                    }
                }
            }
            if ( line.Style == CurveStyle.PointCircle || line.Style == CurveStyle.PointTriangle || line.Style == CurveStyle.PointSquare )
            {
                // Point styles turn a negative radius into 1 so that markers still appear; a
                // radius of exactly 0 stays 0 and draws none.
                if ( pointsRadius < 0 ) pointsRadius = 1;
            }
            // Any positive radius stamps a marker on every point whatever the style; styles other
            // than the three point styles get circles.
            if ( pointsRadius > 0 )
            {
                using ( Brush brush = new SolidBrush( line.LineColor ) )
                {
                    for ( int i = 0; i < listPoints.Count; i++ )
                    {
                        // The triangle marker points up, with its apex r above the point and a
                        // base 2r wide lying r below it.
                        if ( line.Style == CurveStyle.PointCircle ) g.FillEllipse( brush, listPoints[i].X - pointsRadius, listPoints[i].Y - pointsRadius, pointsRadius * 2, pointsRadius * 2 );
                        else if ( line.Style == CurveStyle.PointTriangle ) g.FillPolygon( brush, new PointF[] { new PointF( listPoints[i].X, listPoints[i].Y - pointsRadius ), new PointF( listPoints[i].X - pointsRadius, listPoints[i].Y + pointsRadius ), new PointF( listPoints[i].X + pointsRadius, listPoints[i].Y + pointsRadius ) } );
                        else if ( line.Style == CurveStyle.PointSquare ) g.FillRectangle( brush, listPoints[i].X - pointsRadius, listPoints[i].Y - pointsRadius, pointsRadius * 2, pointsRadius * 2 );
                        else g.FillEllipse( brush, listPoints[i].X - pointsRadius, listPoints[i].Y - pointsRadius, pointsRadius * 2, pointsRadius * 2 );
                    }
                }
            }
        }
    }
}
