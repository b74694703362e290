/*
 * BeforeAddToWorkbook handler; it can change the insert mode passed by reference.
 */
using System.Runtime.InteropServices;
using STATISTICA;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeAddToWorkbookEventHandler([In][Out] ref WorkbookInsertOption Mode);
}
