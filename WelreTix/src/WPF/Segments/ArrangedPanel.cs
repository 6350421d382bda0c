/*
 * Lays out its children in one row, each with an equal share of the width and the full height.
 */
using System.ComponentModel;
using System.Windows;

namespace WelreTix.WPF.Segments
{
    [DesignTimeVisible(false)]
    class ArrangedPanel : System.Windows.Controls.Panel
    {
        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0;
            double y = 0;

            // For example, 300 wide with 3 children gives each 100, placed at x = 0, 100 and 200.
            double elementWidth = finalSize.Width / this.InternalChildren.Count;
            double elementHeight = finalSize.Height;

            foreach (UIElement element in this.InternalChildren)
            {
                element.Arrange(new Rect(new Point(x, y), new Size(elementWidth, elementHeight)));
                x += elementWidth;
            }

            return (finalSize);
        }
    }
}
