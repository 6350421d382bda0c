using System;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Window messages from the protocol code to the main window. There is no user32 under Mono,
    /// so PostMessage goes the managed way: the message is queued on the window's UI thread with
    /// BeginInvoke (asynchronous, in order) and reaches its WndProc there.
    /// </summary>
    public static partial class Win32API
    {
        public const int WM_CHANGE400MSG = 0x2400;
        public const int WM_CHANGE401MSG = 0x2401;
        public const int WM_CHANGE402MSG = 0x2402;
        public const int WM_CHANGE403MSG = 0x2403;
        public const int WM_CHANGE404MSG = 0x2404;
        public const int WM_CHANGE405MSG = 0x2405;
        public const int WM_CHANGE406MSG = 0x2406;
        public const int WM_CHANGE407MSG = 0x2407;
        public const int WM_CHANGE408MSG = 0x2408;
        public const int WM_CHANGE409MSG = 0x2409;
        public const int WM_CHANGE40AMSG = 0x240A;
        public const int WM_CHANGE40BMSG = 0x240B;
        public const int WM_CHANGE40CMSG = 0x240C;
        public const int WM_CHANGE40DMSG = 0x240D;
        public const int WM_CHANGE40EMSG = 0x240E;
        public const int WM_CHANGE40FMSG = 0x240F;

        /// <summary>
        /// Returns false, posting nothing, when hWnd is not the handle of a created control.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control c = hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
            if (c == null)
                return false;
            Message m = Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam);
            c.BeginInvoke(new Action(() => c.WindowTarget.OnMessage(ref m)));
            return true;
        }
    }
}
