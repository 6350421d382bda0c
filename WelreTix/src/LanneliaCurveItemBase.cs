using System.Drawing;

namespace WelreTix
{
    /// <summary>
    /// 曲线数据对象的公共部分，数据本身由子类以各自的类型声明
    /// </summary>
    public class LanneliaCurveItemBase
    {
        /// <summary>
        /// 曲线的样式，默认为线段
        /// </summary>
        public CurveStyle Style { get; set; }

        /// <summary>
        /// 曲线的颜色
        /// </summary>
        public Color LineColor { get; set; }

        /// <summary>
        /// 曲线的粗细
        /// </summary>
        public float LineThickness { get; set; }

        /// <summary>
        /// 曲线是否可见（不可见时也不出现在图例中）
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// 是否绘制曲线的线条，为 false 时图例淡化显示
        /// </summary>
        public bool LineRenderVisiable { get; set; } = true;

        /// <summary>
        /// 参考的坐标轴，0为左轴，1为右轴
        /// </summary>
        public int ReferenceAxisIndex { get; set; }

        /// <summary>
        /// 每个数据点的标记文本，与数据同步增减
        /// </summary>
        public string[] MarkText = null;
    }
}
