/*
 * Detects a design-time host by checking the current process's name.
 */
using System.Diagnostics;

namespace WelreTix.WPF
{
    /// <summary>
    /// 当前组件的授权许可
    /// </summary>
    public static class LanneliaLicenseManager
    {
        /// <summary>
        /// 是否处于设计模式
        /// </summary>
        public static bool IsInDesignMode
        {
            get
            {
                // Returns true only for an exact, case-sensitive match with one of the four listed
                // process names, and false for any other host.
                if (Process.GetCurrentProcess( ).ProcessName == "devenv"
                      || Process.GetCurrentProcess( ).ProcessName == "VCSExpress"
                      || Process.GetCurrentProcess( ).ProcessName == "vbexpress"
                      || Process.GetCurrentProcess( ).ProcessName == "WDExpress") return true;
                else return false;
            }
        }
    }
}
