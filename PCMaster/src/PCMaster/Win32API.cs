using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Window messages from the protocol code to the main window. There is no user32 under Mono,
    /// so PostMessage goes the managed way: the message is queued for the window and reaches its
    /// WndProc on the window's UI thread through BeginInvoke, asynchronously and in the order posted.
    /// </summary>
    public static partial class Win32API
    {
        private static readonly ConditionalWeakTable<Control, ConcurrentQueue<Message>> queues =
            new ConditionalWeakTable<Control, ConcurrentQueue<Message>>();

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
            ConcurrentQueue<Message> queue = queues.GetValue(c, k => new ConcurrentQueue<Message>());
            queue.Enqueue(Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam));
            // Mono may run pending BeginInvoke calls out of order, so each call delivers the
            // oldest message still queued for the window.
            c.BeginInvoke(new Action(() =>
            {
                Message m;
                if (queue.TryDequeue(out m))
                    c.WindowTarget.OnMessage(ref m);
            }));
            return true;
        }
    }
}
