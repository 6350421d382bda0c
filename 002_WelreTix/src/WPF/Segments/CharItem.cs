namespace WelreTix.WPF.Segments
{
    /// <summary>
    /// 数码管组中一个字符位的数据
    /// </summary>
    public class CharItem
    {
        /// <summary>
        /// 该位显示的字符
        /// </summary>
        public char Char { get; set; }
    }
}
