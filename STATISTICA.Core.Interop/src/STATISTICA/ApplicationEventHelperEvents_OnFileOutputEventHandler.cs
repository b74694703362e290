/*
 * Handler for OnFileOutput; like any out parameter, tookOwnership must be assigned before the
 * handler returns.
 */
using System.Runtime.InteropServices;

namespace STATISTICA;

[ComVisible(false)]
public delegate void ApplicationEventHelperEvents_OnFileOutputEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Pathname, [In][MarshalAs(UnmanagedType.BStr)] string targetName, out bool tookOwnership);
