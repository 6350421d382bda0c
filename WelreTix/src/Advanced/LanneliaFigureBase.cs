using System;
using System.Drawing;

namespace WelreTix.Advanced
{
    /// <summary>
    /// 专业绘图组件设计的图形基础
    /// </summary>
    public interface ILanneliaFigure
    {
        /// <summary>
        /// 图形的自定义Id信息
        /// </summary>
        string FigureId { get; set; }

        /// <summary>
        /// 获取或设置图形的类型信息
        /// </summary>
        string FigureType { get; set; }


        /// <summary>
        /// 获取或设置该图形的名称信息
        /// </summary>
        string Name { get; set; }


        /// <summary>
        /// 图形的左上角原点的坐标位置信息
        /// </summary>
        PointF Location { get; set; }


        /// <summary>
        /// 图形的宽度信息
        /// </summary>
        float Width { get; set; }


        /// <summary>
        /// 图形的高度信息
        /// </summary>
        float Height { get; set; }


        /// <summary>
        /// 获取或设置是否被选择
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// 判断当前的坐标是否处于该控件上方
        /// </summary>
        /// <param name="cursor"></param>
        /// <returns></returns>
        bool IsMouseIn(PointF cursor);

        /// <summary>
        /// 获取中间基准面的宽度信息
        /// </summary>
        /// <returns></returns>
        int GetMiddleDatum();

        /// <summary>
        /// 绘制一个专业的插块图形
        /// </summary>
        /// <param name="g">GDI+对象</param>
        /// <param name="themeColor">主题颜色</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="font">字体信息</param>
        /// <param name="scale">显示的比例</param>
        void DrawCadFigure(Graphics g, Color themeColor, Color backColor, System.Drawing.Font font, float scale);
    }

    /// <summary>
    /// 基础绘图对象
    /// </summary>
    public class LanneliaFigureBase : ILanneliaFigure
    {
        #region Constructor

        /// <summary>
        /// 实例化绘图对象
        /// </summary>
        public LanneliaFigureBase()
        {
            // Every figure gets an id when it is created.
            FigureId = GetFigureUniqueId();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 图形的自定义Id信息
        /// </summary>
        public string FigureId { get; set; }


        /// <summary>
        /// 获取或设置图形的类型信息
        /// </summary>
        public string FigureType { get; set; } = "LanneliaFigureBase";

        /// <summary>
        /// 获取或设置该图形的名称信息
        /// </summary>
        public string Name { get; set; } = "LanneliaFigureBase";


        /// <summary>
        /// 图形的左上角原点的坐标位置信息
        /// </summary>
        public PointF Location { get; set; }


        /// <summary>
        /// 图形的宽度信息
        /// </summary>
        public float Width { get; set; }


        /// <summary>
        /// 图形的高度信息
        /// </summary>
        public float Height { get; set; }


        /// <summary>
        /// 获取或设置是否被选择
        /// </summary>
        public bool Selected { get; set; }

        #endregion

        #region Public Method

        /// <summary>
        /// 获取中间面板的尺寸大小
        /// </summary>
        /// <returns></returns>
        public virtual int GetMiddleDatum()
        {
            // Integer truncation applies here. For example, a Height of 15 gives 7.
            return (int)(Height / 2);
        }


        /// <summary>
        /// 判断当前的坐标是否处于该控件上方
        /// </summary>
        /// <param name="cursor"></param>
        /// <returns></returns>
        public virtual bool IsMouseIn(PointF cursor)
        {
            // The base figure has no shape, so it never reports a hit. Subclasses override this to
            // do hit testing.
            return false;
        }


        /// <summary>
        /// 绘制一个专业的插块图形
        /// </summary>
        /// <param name="g">GDI+对象</param>
        /// <param name="themeColor">主题颜色</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="font">字体信息</param>
        /// <param name="scale">显示的比例</param>
        public virtual void DrawCadFigure(Graphics g, Color themeColor, Color backColor, System.Drawing.Font font, float scale)
        { }

        #endregion

        #region Private Member

        /// <summary>
        /// A single shared Random is used. Creating several Random objects close together in time
        /// can yield the same sequence.
        /// </summary>
        private static Random random = new Random();

        #endregion

        #region Static Method

        //图形的专属ID操作
        private static string GetFigureUniqueId()
        {
            // The id is a 32-character hex GUID followed by a 4-digit number from 1000 to 9999,
            // giving 36 characters in total.
            return Guid.NewGuid().ToString("N") + random.Next(1000, 10000);
        }

        #endregion

    }


    /// <summary>
    /// 绘图对象提示信息，一个宽度和一个起始坐标
    /// </summary>
    public class LanneliaFigureTip
    {
        /// <summary>
        /// 获取或设置提示的宽度信息
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 开始绘制的坐标
        /// </summary>
        public Point Location { get; set; }
    }
}
