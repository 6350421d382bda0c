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

        /// <summary>
        /// 无模板时 ItemsControl 显示的文字：该位的字符
        /// </summary>
        public override string ToString()
        {
            return Char.ToString();
        }
    }
}
