/*
 * Declares the dual COM interface of a factory that returns MonitorService objects in three ways:
 * from a connect string and session ID, from a connect string with station and credentials, or as
 * the current service for an App object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SWLMonitorService
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("86C68C81-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _MonitorServiceCreator
    {
        /// <summary>
        /// When omitted, App is passed as a VARIANT holding 0 and CreateNewAppInstance as a VARIANT
        /// holding -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorService CreateBySession([In][MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID, [Optional][DefaultParameterValue(0)][In][MarshalAs(UnmanagedType.Struct)] object App, [Optional][DefaultParameterValue(-1)][MarshalAs(UnmanagedType.Struct)] [In] object CreateNewAppInstance);
        /// <summary>
        /// Unlike in CreateBySession, App is required here and is marshaled as an IDispatch
        /// pointer.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorService Create([In][MarshalAs(UnmanagedType.BStr)] string ConnectString, [In][MarshalAs(UnmanagedType.BStr)] string Station, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password, [In][MarshalAs(UnmanagedType.IDispatch)] object App);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743811)]
        MonitorService get_CurrentServiceEx([In][MarshalAs(UnmanagedType.IDispatch)] object App);
    }
}
