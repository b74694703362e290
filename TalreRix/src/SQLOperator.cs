/*
 * Lists the comparison operators as integer codes 0 through 19 for use across COM; every member
 * has an explicit value, so the codes stay fixed.
 */
namespace TalreRix
{
    using System.Diagnostics.CodeAnalysis;

    // Generated from typelib Interop.TalreRix (1.0)
    public enum SQLOperator
    {
        swcSQLOperator_Equal = 0,
        swcSQLOperator_NotEqual = 1,
        swcSQLOperator_GreaterThan = 2,
        swcSQLOperator_GreaterThanOrEqual = 3,
        swcSQLOperator_LessThan = 4,
        swcSQLOperator_LessThanOrEqual = 5,
        /// <summary>
        /// From OneOf on, each even value is an operator and the next odd value its negation; 0 and
        /// 1 pair the same way, but 2 through 5 are four separate comparisons.
        /// </summary>
        swcSQLOperator_OneOf = 6,
        swcSQLOperator_NotOneOf = 7,
        swcSQLOperator_Between = 8,
        swcSQLOperator_NotBetween = 9,
        swcSQLOperator_BeginWith = 10,
        swcSQLOperator_NotBeginWith = 11,
        swcSQLOperator_EndWith = 12,
        swcSQLOperator_NotEndWith = 13,
        swcSQLOperator_Contain = 14,
        swcSQLOperator_NotContain = 15,
        swcSQLOperator_Like = 16,
        swcSQLOperator_NotLike = 17,
        swcSQLOperator_IsNull = 18,
        swcSQLOperator_IsNotNull = 19,
    }
}
