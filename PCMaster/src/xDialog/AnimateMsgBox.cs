/*
 * Pairs a form size with an animation style in public fields set once by the constructor.
 */
using System.Drawing;

namespace xDialog
{
    internal class AnimateMsgBox
    {
        public Size FormSize;

        public MsgBox.AnimateStyle Style;

        public AnimateMsgBox(Size formSize, MsgBox.AnimateStyle style)
        {
            FormSize = formSize;
            Style = style;
        }
    }
}
