/*
 * Parameterless handler signature for the Activate event, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_ActivateEventHandler();
}
