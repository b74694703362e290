/*
 * Declares the IDispatch-only source interface that carries OnLogEntry to subscribers, and a
 * delegate with the same five parameters, which the OnLogEntry event of DbgLogClass uses.
 */
namespace DebugLog {
    using System.Runtime.InteropServices;
    
    
    
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("FAF769EF-A94D-40F9-8C24-AB59A9055C13")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDispatchable)))]
    [ComImportAttribute()]
    public interface _IDbgLogEvents {
        
        /// <summary>
        /// A dispinterface dispatches by DispId, so DispId 1, not the member's position, must stay
        /// fixed.
        /// </summary>
        [DispId(1)]
        void OnLogEntry(
            [In] int ProcessId, 
            [In] int ThreadId, 
            [In] double Time, 
            [In] int Level, 
            [In] [MarshalAs(UnmanagedType.BStr)] string Entry);
    }

    [ComVisible(false)]
    public delegate void _IDbgLogEvents_OnLogEntryEventHandler([In] int ProcessId, [In] int ThreadId, [In] double Time, [In] int Level, [In] [MarshalAs(UnmanagedType.BStr)] string Entry);
}
