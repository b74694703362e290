/*
 * Declares the creatable COM log object: new DbgLogClass() creates it by its class GUID, and
 * LogEntry and FlushQueuedEvents go to the native object. OnLogEntry subscribes a handler through
 * the _IDbgLogEvents source interface named in ComSourceInterfaces, whose trailing \0 ends that
 * list of names.
 */
namespace DebugLog {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("CB7E2307-A548-47C5-BCD6-F64CF39E7B03")]
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("DebugLog._IDbgLogEvents\0")]
    public class DbgLogClass : IDbgLog, 
        DbgLog, 
        _IDbgLogEvents_Event 
    {
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LogEntry(
            [In()] int ProcessId, 
            [In()] int ThreadId, 
            [In()] LogLevel Level, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Entry
        );
        
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FlushQueuedEvents();

        /// <summary>
        /// Handlers get Level as an int, not a LogLevel; cast it, as (LogLevel)Level, before
        /// comparing it with the values LogEntry takes.
        /// </summary>
        public virtual extern event _IDbgLogEvents_OnLogEntryEventHandler OnLogEntry;
    }
}
