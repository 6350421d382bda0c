/*
 * Declares the enumerations that pick drawing variants for HMI controls (basic shape outlines,
 * level-gauge vessel shapes, progress image styles, segment-display styles, text and ticker
 * placement, and tank artwork sets), each a plain set of named choices with no logic of its own.
 */
using System.Drawing;

namespace WelreTix.HMI
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so SS_Rect is 0 and
    /// SS_Bottom_Arrow is 11; inserting or reordering members changes the number behind any value
    /// kept as an integer.
    /// </summary>
    public enum DAS_ShapeStyle
    {
        SS_Rect,
        SS_RoundRect,
        SS_Diamond,
        SS_Circle,
        SS_Left_Triangle,
        SS_Right_Triangle,
        SS_Top_Triangle,
        SS_Bottom_Triangle,
        SS_Left_Arrow,
        SS_Right_Arrow,
        SS_Top_Arrow,
        SS_Bottom_Arrow,
    }

    /// <summary>
    /// Values are written out from 0 to 14, so a new member needs its own unused number, while
    /// existing members keep theirs whatever their order.
    /// </summary>
    public enum DAS_ProgressLevelShape
    {
        PLS_Tube = 0,
        PLS_Tube2 = 1,
        PLS_Tube3 = 2,
        PLS_Funnel = 3,
        PLS_Funnel2 = 4,
        PLS_Tank = 5,
        PLS_Tank2 = 6,
        PLS_Tank3 = 7,
        PLS_Tank4 = 8,
        PLS_Tank5 = 9,
        PLS_Tank6 = 10,
        PLS_Boiler = 11,
        PLS_Boiler2 = 12,
        PLS_Cyclinder = 13,
        PLS_Image = 14,
    }

    public enum DAS_ProgressImageStyle
    {
        PIS_Img1,
        PIS_Img1_Moving1,
        PIS_Img1_Moving2,
        PIS_Img1_Img2,
        PIS_Img1_Img2_Moving1,
        PIS_Img1_Img2_Moving2,
        PIS_Img1_Img2_Switching1,
        PIS_Img1_Img2_Switching2,
        PIS_Img1_Img2_Img3,
        PIS_Img1_Img2_Img3_Moving1,
        PIS_Img1_Img2_Img3_Moving2,
        PIS_Img1_Img2_Img3_Switching1,
        PIS_Img1_Img2_Img3_Switching2,
    }

    /// <summary>
    /// Also numbered implicitly from 0, so SS_Ladder is 0 and SS_Rhomb is 2.
    /// </summary>
    public enum DAS_SegmentStyle
    {
        SS_Ladder,
        SS_TShape,
        SS_Rhomb
    }

    public enum DAS_Segment16Style
    {
        S16S_Ladder,
        S16S_Rhomb
    }

    public enum DAS_TextPosStyle
    {
        TPS_Left,
        TPS_Right,
        TPS_Top,
        TPS_Bottom,
        TPS_Center
    }

    public enum DAS_TickerShapeStyle
    {
        Line,
        Rectangle,
        Solid_Rectangle,
        Triangle,
        Solid_Triangle,
        Circle,
        Solid_Circle,
        Trapezoid,
        Solid_Trapezoid
    }

    public enum DAS_TickerAlignmentStyle
    {
        TAS_Text_Left,
        TAS_Text_Right,
        TAS_Text_LeftRight,
        TAS_Center
    }

    #region Tank

    /// <summary>
    /// Like the other unnumbered enums here, values count from 0 in declaration order, so
    /// TankComp001 is 0 and TankWater02 is 22.
    /// </summary>
    public enum HMITankTypeOne
    {
        TankComp001,
        TankComp002,
        TankComp003,
        TankComp004,
        TankBase001,
        TankBase002,
        TankSmall001,
        TankSmall002,
        TankSmall003,
        TankSmall004Gas,
        TankGas01,
        TankBig002,
        TankBig002a,
        TankBig03sphere,
        TankFunnel001,
        TankFunnel002,
        TankFunnel003,
        TankSewage01,
        TankSewage02,
        TankSewage03,
        TankSewage04,
        TankWater01,
        TankWater02
    }

    public enum HMITankTypeTwo
    {
        TankLibraryListing_Blue,
        TankLibraryListing_Yellow,
        TankLibraryListingWhile
    }

    public enum HMITankTypeFour
    {
        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6,
        Type7
    }

    public enum HMITankColorFour
    {
        Blue,
        Green,
        Gray,
        Red,
        Yellow
    }

    #endregion
}
