namespace xDialog
{
    /// <summary>Animated message box; the animation styles that AnimateMsgBox keeps.</summary>
    public partial class MsgBox
    {
        public enum AnimateStyle
        {
            SlideDown,
            FadeIn,
            ZoomIn
        }
    }
}
