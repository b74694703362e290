/*
 * Defines two integer enumerations, one for area fill styles and one for chart kinds. Every member
 * has an explicit hex value, so reordering members does not change the numbers stored or passed.
 */
namespace STAQuality
{
    #region Enums

    /// <summary>
    /// Values run without a gap from 0x0 to 0x20, which gives 33 names, and scgNoArea holds the
    /// highest value.
    /// </summary>
    public enum AreaTypes
    {
        scgSolidArea = 0x0,
        scgEmptyHatch = 0x1,
        scgHorizontalHatch = 0x2,
        scgVerticalHatch = 0x3,
        scgForwardHatch = 0x4,
        scgBackwardHatch = 0x5,
        scgCrossHatch = 0x6,
        scgDoubleCrossHatch = 0x7,
        scgHorizontalDown = 0x8,
        scgVerticalDown = 0x9,
        scgForwardDown = 0xA,
        scgBackwardDown = 0xB,
        scgCrossDown = 0xC,
        scgDoubleCrossDown = 0xD,
        scgHorizontalVDown = 0xE,
        scgVerticalVDown = 0xF,
        scgHorizontalThick = 0x10,
        scgVerticalThick = 0x11,
        scgForwardThick = 0x12,
        scgBackwardThick = 0x13,
        scgDots1 = 0x14,
        scgDots2 = 0x15,
        scgDense = 0x16,
        scgGeneric = 0x17,
        scgChessboard = 0x18,
        scgSpecialPattern2 = 0x19,
        scgSpecialPattern1 = 0x1A,
        scgBricks = 0x1B,
        scgBricksVertical = 0x1C,
        scgBalls = 0x1D,
        scgHorizontalThin = 0x1E,
        scgVerticalThin = 0x1F,
        scgNoArea = 0x20,
    }

    public enum ChartType
    {
        scQCXBar = 0x0,
        scQCR = 0x1,
    }

    #endregion
}
