/*
 * Names the seven segments of one digit, with explicit indices 0 through 6.
 */
namespace WelreTix.WPF.Segments
{
    public enum SevenSegmentsNumbers
    {
        Top = 0,

        RightTop = 1,

        RightBottom = 2,

        Bottom = 3,

        LeftBottom = 4,

        LeftTop = 5,

        Middle = 6
    }
}
