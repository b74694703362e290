/*
 * Parameterless handler signature for the OnClose event, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OnCloseEventHandler();
}
