/*
 * Declares the dual logging interface that callers write entries through; its DispIds 5 and 9
 * match those DbgLogClass gives LogEntry and FlushQueuedEvents.
 */
namespace DebugLog {
    using System.Runtime.InteropServices;
    
   
    [GuidAttribute("6E0ECE24-43AC-4C97-B038-8F14A523C806")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)))]
    public interface IDbgLog {
        
        [DispId(5)]
        void LogEntry(
            [In()] int ProcessId, 
            [In()] int ThreadId, 
            [In()] LogLevel Level, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Entry);
        
        [DispId(9)]
        void FlushQueuedEvents();
    }
}
