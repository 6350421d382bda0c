/*
 * Represents a map region made of one or more closed polygons, each stored as a GraphicsPath. It
 * can hit-test a cursor and paint itself with a normal or selected fill and a border. The
 * constructor builds the paths once from point arrays. IsMouseIn reports a hit if any path
 * contains the cursor. DrawCadFigure chooses the fill brush from Selected, then outlines every
 * path with PenBorder, rebuilding that pen whenever its width drifts from 1/scale.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelreTix.Advanced
{
    /// <summary>
    /// 一个路径的图形图像信息
    /// </summary>
    public class LanneliaPathFigure : LanneliaFigureBase
    {
        #region Constructors

        /// <summary>
        /// 实例化路径图形信息，需要提供一组或多组的点信息，并设置默认的画刷和画笔。<br />
        /// After instantiating the path graphics information, it is need to provide one or more sets of points.
        /// </summary>
        /// <param name="points">一组或多组的点信息</param>
        public LanneliaPathFigure(params Point[][] points)
        {
            FigureBackBrush = new SolidBrush(Color.Lavender);
            FigureSelectdBrush = new SolidBrush(Color.LightSkyBlue);
            PenBorder = new Pen(Color.DimGray, 1f);


            // Each point array becomes its own path, so a region can consist of several separate
            // polygons.
            pathes = new GraphicsPath[points.Length];

            for (int i = 0; i < pathes.Length; i++)
            {
                // Alternate is the even-odd rule, so nested or overlapping loops leave holes in
                // both fills and hit tests.
                pathes[i] = new GraphicsPath(FillMode.Alternate);

                // Consecutive points are joined by lines. An array with fewer than two points adds
                // no line.
                for (int j = 0; j < points[i].Length - 1; j++)
                {
                    pathes[i].AddLine(points[i][j], points[i][j + 1]);
                }

                // CloseFigure joins the last point back to the first, so the polygon closes even
                // when the first point isn't repeated at the end.
                pathes[i].CloseFigure();
            }
        }

        #endregion

        #region Overrite CAD Method

        /// <summary>
        /// 判断是否处于鼠标下方
        /// </summary>
        /// <param name="cursor">鼠标位置</param>
        public override bool IsMouseIn(PointF cursor)
        {
            for (int i = 0; i < pathes.Length; i++)
            {
                // IsVisible tests the path interior under its fill mode, and the first path that
                // contains the cursor ends the search.
                if (pathes[i].IsVisible(cursor)) return true;
            }
            return false;
        }

        public override void DrawCadFigure(Graphics g, Color themeColor, Color backColor, System.Drawing.Font font, float scale)
        {
            base.DrawCadFigure(g, themeColor, backColor, font, scale);

            if (Selected)
            {
                for (int i = 0; i < pathes.Length; i++)
                {
                    if (FigureSelectdBrush!=null)
                        g.FillPath(FigureSelectdBrush, pathes[i]);
                }
            }
            else
            {
                for (int i = 0; i < pathes.Length; i++)
                {
                    if (FigureBackBrush!=null)
                    g.FillPath(FigureBackBrush, pathes[i]);
                }
            }

            for (int i = 0; i < pathes.Length; i++)
            {
                if (PenBorder != null)
                {
                    // The border is kept near 1/scale in width, and the pen is rebuilt in the same
                    // colour. At scale 2 the target is 0.5, so a width of 1 is replaced. At scale
                    // 4 a width of 0.4 is within 0.2 of 0.25 and is kept.
                    if (Math.Abs(PenBorder.Width - 1f / scale) > 0.2)
                    {
                        Color backColor1 = PenBorder.Color;
                        PenBorder.Dispose();
                        PenBorder = new Pen(backColor1, 1f / scale);
                    }
                }
                

                if (PenBorder!=null)
                g.DrawPath(PenBorder, pathes[i]);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取或设置背景画刷信息
        /// </summary>
        public Brush FigureBackBrush { get; set; }

        /// <summary>
        /// 被选中的时候背景画刷信息
        /// </summary>
        public Brush FigureSelectdBrush { get; set; }

        /// <summary>
        /// 获取或设置图形的边界画笔
        /// </summary>
        public Pen PenBorder { get; set; }

        #endregion

        #region Private Member

        /// <summary>
        /// Built only in the constructor and read by IsMouseIn and DrawCadFigure.
        /// </summary>
        private GraphicsPath[] pathes;

        #endregion
    }
}
