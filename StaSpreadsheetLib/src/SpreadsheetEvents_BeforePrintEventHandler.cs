/*
 * BeforePrint handler; it can set Cancel, passed by reference, for the caller.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforePrintEventHandler([In][Out] ref bool Cancel);
}
