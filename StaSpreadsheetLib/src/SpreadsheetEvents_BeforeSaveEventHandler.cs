/*
 * BeforeSave handler: takes a SaveAsUI flag and may set Cancel by reference.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In][Out] ref bool Cancel);
}
