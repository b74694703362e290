/*
 * Declares the COM cursor over audit log entries. NextRecord returns AuditLogRecord objects, IsEOF
 * is a flag read from the COM side, and RetrieveNew reports its outcome through the
 * AuditLogRecordsRetrieveResult enum declared alongside.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("86C68D12-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AuditLogRecords {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AuditLogRecord NextRecord();
        
        [DispId(1610743809)]
        bool IsEOF {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        AuditLogRecordsRetrieveResult RetrieveNew();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Close();
    }
    
    
    /// <summary>
    /// The enum is marshalled as its integer value, so 0, 1 and 2 must stay equal to the numbers
    /// the COM server returns from RetrieveNew.
    /// </summary>
    public enum AuditLogRecordsRetrieveResult {
        
        swcAuditLogRecords_NoNewRecord = 0,
        
        swcAuditLogRecords_HasNewRecord = 1,
        
        swcAuditLogRecords_DataChanged = 2,
    }
}
