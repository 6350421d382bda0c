using System;

namespace WelreTix.Charts
{
    /// <summary>
    /// 点的单击事件的信息
    /// </summary>
    public class ChartPointEventArgs : EventArgs
    {
    }
}
