/*
 * Enumerates four format kinds numbered 1 to 4; no member is 0, so a default-initialized value
 * matches none.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;


    public enum ActualFormatType
    {
        scgActNumberFormat = 1,
        scgActPercentFormat = 2,
        scgActCountsFormat = 3,
        scgActCategoryFormat = 4
    }
}
