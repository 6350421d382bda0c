using System.Drawing.Drawing2D;

namespace WelreTix.Charts
{
    /// <summary>
    /// 点的单击事件
    /// </summary>
    /// <param name="sender">触发的对象</param>
    /// <param name="e">信息</param>
    public delegate void ChartPointEventHandler(object sender, ChartPointEventArgs e);
}
