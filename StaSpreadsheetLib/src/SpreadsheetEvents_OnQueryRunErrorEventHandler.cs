using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OnQueryRunErrorEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);
}
