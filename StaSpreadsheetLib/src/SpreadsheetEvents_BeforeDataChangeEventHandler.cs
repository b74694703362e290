/*
 * BeforeDataChange handler: takes flags, first and last case and variable numbers, and a Last
 * flag.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeDataChangeEventHandler([In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);
}
