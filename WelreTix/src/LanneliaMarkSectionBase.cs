/*
 * Holds the start and end indices of a marked data range.
 */
using System.Windows.Forms;

namespace WelreTix
{
    public class LanneliaMarkSectionBase
    {
        public int StartIndex { get; set; }

        public int EndIndex { get; set; }
    }
}
