/*
 * Defines three enums: comparison operators, comparison modes and join kinds. Each member is
 * pinned to an explicit integer counting up from zero, so reordering members leaves their numeric
 * values unchanged.
 */
namespace StaSpreadsheetLib
{
    public enum StaSpreadsheetCompareOp
    {
        staEqual = 0,
        staNotEqual = 1,
        staLessEqual = 2,
        staLess = 3,
        staGreaterEqual = 4,
        staGreater = 5
    }

    public enum StaSpreadsheetCompareType
    {
        staCompareNumeric = 0,
        staCompareText = 1,
        staCompareAuto = 2
    }

    public enum StaSpreadsheetJoinType
    {
        staInnerJoin = 0,
        staLeftOuterJoin = 1,
        staRightOuterJoin = 2,
        staFullOuterJoin = 3,
        staCrossJoin = 4
    }
}
