/*
 * Sort directions, numbered from zero: ascending 0, descending 1, indeterminate 2.
 */
namespace StaSpreadsheetLib
{
    using System.Runtime.InteropServices;

    public enum StaSpreadsheetSortOrder
    {
        staSortAscending,
        staSortDescending,
        [TypeLibVar((short) 0x40)]
        staSortIndeterminate
    }
}
