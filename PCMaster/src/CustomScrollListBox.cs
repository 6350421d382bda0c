/*
 * Paints a flat two-colour vertical scroll bar over a list box's native one, while items are drawn
 * as plain text. Every item draw and every non-client paint calls DrawScrollBarOnWindow. A
 * vertical scroll invalidates the client so items redraw, and the bar is painted again with them.
 * DrawScrollBarOnWindow gets the window DC, and DrawCustomScrollBar reads the live vertical scroll
 * info and fills a track plus a proportional thumb. The colour setters invalidate so the next
 * paint uses the new colours.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class CustomScrollListBox : ListBox
{
    /// <summary>
    /// Matches the Win32 SCROLLINFO layout field for field, and sequential layout keeps that order
    /// when passed by ref to user32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SCROLLINFO
    {
        public int cbSize;
        public int fMask;
        public int nMin;
        public int nMax;
        public int nPage;
        public int nPos;
        public int nTrackPos;
    }

    [DllImport("user32.dll")]
    private static extern int GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);
    [DllImport("user32.dll")]
    private static extern int SetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi, bool fRedraw);
    [DllImport("user32.dll")]
    private static extern IntPtr GetWindowDC(IntPtr hWnd);
    [DllImport("user32.dll")]
    private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    private const int SB_VERT = 1;
    private const int WM_VSCROLL = 0x115;
    private const int WM_NCPAINT = 0x85;
    /// <summary>
    /// SIF_ALL makes GetScrollInfo fill range, page, position and track position in one call.
    /// </summary>
    private const int SIF_ALL = 0x17;

    /// <summary>
    /// Lower bound in pixels for the thumb, so a tiny page ratio still yields a visible thumb.
    /// </summary>
    private int _scrollThumbHeight = 30;
    private Color _scrollTrackColor = Color.LightGray;
    private Color _scrollThumbColor = Color.DarkGray;

    public CustomScrollListBox()
    {
        // Owner drawing sends item painting through OnDrawItem, which also repaints the custom
        // bar.
        DrawMode = DrawMode.OwnerDrawVariable;
        // Keeps the bar area present even when few items are shown, so the custom bar always has
        // space to cover.
        ScrollAlwaysVisible = true;
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // Skips the -1 index sent for an empty list, indices past a shrunken Items collection, and
        // design-time drawing.
        if (e.Index < 0 || DesignMode || e.Index >= Items.Count)
            return;

        e.DrawBackground();
        using (var brush = new SolidBrush(e.ForeColor))
        {
            e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, e.Bounds);
        }
        // Redrawn after every item so the custom bar is restored whenever items repaint.
        DrawScrollBarOnWindow();
    }

    // The scroll bar lies outside the client area, so it is drawn through the window DC.
    private void DrawScrollBarOnWindow()
    {
        IntPtr hdc = GetWindowDC(Handle);
        // No DC was obtained, so nothing is drawn.
        if (hdc == IntPtr.Zero) return;
        try
        {
            using (var g = Graphics.FromHdc(hdc))
            {
                DrawCustomScrollBar(g);
            }
        }
        finally
        {
            // Inside finally so the DC is released even when drawing throws.
            ReleaseDC(Handle, hdc);
        }
    }

    private void DrawCustomScrollBar(Graphics g)
    {
        var scrollInfo = GetScrollInfo();
        // No range means nothing to show, and this return also keeps nMax from being a zero
        // divisor below.
        if (scrollInfo.nMax <= 0) return;

        int trackHeight = ClientSize.Height - 2;
        // Example: trackHeight 198, nPage 10, nMax 100 gives 19, raised to the 30 minimum.
        int thumbHeight = Math.Max(_scrollThumbHeight, (int)(trackHeight * ((float)scrollInfo.nPage / scrollInfo.nMax)));

        Rectangle trackRect = new Rectangle(
            Width - SystemInformation.VerticalScrollBarWidth - 1, 1,
            SystemInformation.VerticalScrollBarWidth,
            trackHeight
        );

        Rectangle thumbRect = new Rectangle(
            trackRect.X,
            trackRect.Y + (int)((float)scrollInfo.nPos / scrollInfo.nMax * (trackHeight - thumbHeight)),
            trackRect.Width,
            thumbHeight
        );

        using (var brush = new SolidBrush(_scrollTrackColor))
        using (var thumbBrush = new SolidBrush(_scrollThumbColor))
        {
            g.FillRectangle(brush, trackRect);
            g.FillRectangle(thumbBrush, thumbRect);
        }
    }

    private SCROLLINFO GetScrollInfo()
    {
        var scrollInfo = new SCROLLINFO
        {
            cbSize = Marshal.SizeOf(typeof(SCROLLINFO)),
            fMask = SIF_ALL
        };

        // cbSize must equal the struct size for the call to accept the buffer.
        GetScrollInfo(Handle, SB_VERT, ref scrollInfo);
        return scrollInfo;
    }

    protected override void WndProc(ref Message m)
    {
        // Base runs first so native scrolling and non-client painting finish before the custom bar
        // is drawn over them.
        base.WndProc(ref m);
        if (m.Msg == WM_VSCROLL)
        {
            Invalidate();
        }
        else if (m.Msg == WM_NCPAINT)
        {
            DrawScrollBarOnWindow();
        }
    }

    public Color ScrollTrackColor
    {
        get => _scrollTrackColor;
        set
        {
            _scrollTrackColor = value;
            Invalidate();
        }
    }

    public Color ScrollThumbColor
    {
        get => _scrollThumbColor;
        set
        {
            _scrollThumbColor = value;
            Invalidate();
        }
    }
}
