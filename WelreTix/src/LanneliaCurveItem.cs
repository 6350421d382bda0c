namespace WelreTix
{
    /// <summary>
    /// 浮点数曲线数据对象
    /// </summary>
    public class LanneliaCurveItem : LanneliaCurveItemBase
    {
        /// <summary>
        /// 数据值
        /// </summary>
        public float[] Data = null;
    }

    /// <summary>
    /// 字符串曲线数据对象
    /// </summary>
    public class LanneliaCurveItemString : LanneliaCurveItemBase
    {
        /// <summary>
        /// 数据值
        /// </summary>
        public string[] Data = null;
    }
}
