using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    /// <summary>
    /// Type of ordering.
    /// </summary>
    public enum StaSpreadsheetSortOrder
    {
        /// <summary>
        /// Ascending order
        /// </summary>
        staSortAscending,
        /// <summary>
        /// Descending Order
        /// </summary>
        staSortDescending,
        /// <summary>
        /// Undefined order
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        staSortIndeterminate,
    }
}
