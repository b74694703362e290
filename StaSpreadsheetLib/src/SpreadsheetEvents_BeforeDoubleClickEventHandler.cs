/*
 * BeforeDoubleClick handler: takes flags, a case number and a variable number, and may set Cancel
 * by reference.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeDoubleClickEventHandler([In] int flags, [In] int CaseNo, [In] int VarNo, [In][Out] ref bool Cancel);
}
