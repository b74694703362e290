/*
 * Handler for OnActiveDataSet; it receives the application and must assign the Spreadsheet out
 * parameter.
 */
using System.Runtime.InteropServices;

namespace STATISTICA;

[ComVisible(false)]
public delegate void ApplicationEventHelperEvents_OnActiveDataSetEventHandler([In][MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet Spreadsheet);
