/*
 * Handler signature for AnalysisBeforeOutput; Response is an out parameter, so the handler must
 * assign it before returning.
 */
using System.Runtime.InteropServices;

namespace STATISTICA;

[ComVisible(false)]
public delegate void ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler([In][MarshalAs(UnmanagedType.Interface)] Analysis an, [In][MarshalAs(UnmanagedType.IDispatch)] object Doc, out AnalysisOutputResponse Response);
