namespace WelreTix.WPF.Segments
{
    /// <summary>
    /// Numbers 0 to 7 run clockwise around the outer frame starting at the top left, 8 to 15 cover
    /// the inner diagonals, verticals and middle bars, so the values also serve as indices 0 to 15.
    /// </summary>
    public enum SixteenSegmentsNumbers
    {
        /// <summary>
        /// 左上水平线段
        /// </summary>
        LeftHorizTop = 0,

        /// <summary>
        /// 右上水平线段
        /// </summary>
        RightHorizTop = 1,

        /// <summary>
        /// 右上垂直线段
        /// </summary>
        RightVertTop = 2,

        /// <summary>
        /// 右下垂直线段
        /// </summary>
        RightVertBottom = 3,

        /// <summary>
        /// 右下水平线段
        /// </summary>
        RightHorizBottom = 4,

        /// <summary>
        /// 左下水平线段
        /// </summary>
        LeftHorizBottom = 5,

        /// <summary>
        /// 左下垂直线段
        /// </summary>
        LeftVertBottom = 6,

        /// <summary>
        /// 左上垂直线段
        /// </summary>
        LeftVertTop = 7,

        /// <summary>
        /// 左上方斜线段
        /// </summary>
        LeftTopDiagonal = 8,

        /// <summary>
        /// 中上垂直线段
        /// </summary>
        TopVertical = 9,

        /// <summary>
        /// 右上方斜线段
        /// </summary>
        RightTopDiagonal = 10,

        /// <summary>
        /// 左侧中间水平线段
        /// </summary>
        LeftMiddle = 11,

        /// <summary>
        /// 右侧中间水平线段
        /// </summary>
        RightMiddle = 12,

        /// <summary>
        /// 左下方斜线段
        /// </summary>
        LeftBottomDiagonal = 13,

        /// <summary>
        /// 中下垂直线段
        /// </summary>
        BottomVertical = 14,

        /// <summary>
        /// 右下方斜线段
        /// </summary>
        RightBottomDiagonal = 15
    }
}
