/*
 * Declares a read-only COM view of one audit log entry. Each property is only a getter, and the
 * runtime forwards it to the underlying COM object, so no managed code here computes a value.
 * Records reach callers from AuditLogRecords.NextRecord. Every member carries the DispId from the
 * type library, and late-bound callers look members up by that DispId.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid means instances only come from the COM server. Casting a COM object
    /// to this interface queries for this IID, so changing the Guid makes that cast fail. FDual and
    /// FDispatchable allow both vtable and IDispatch calls, so member order and DispIds must both
    /// stay in step with the type library.
    /// </summary>
    [ComImport()]
    [Guid("86C68D11-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AuditLogRecord {
        
        [DispId(1610743808)]
        int ID {
            // InternalCall marks the getter as having no managed body, so the call is routed
            // through the runtime's COM wrapper.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }
        
        /// <summary>
        /// A DateTime with no MarshalAs is carried as the COM DATE type under default interop
        /// marshalling.
        /// </summary>
        [DispId(1610743809)]
        DateTime Time {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        string User {
            // BStr return marshalling converts the COM BSTR into a managed string. The same
            // attribute is repeated on every string getter in this record.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743811)]
        string Station {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743812)]
        string Action {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743813)]
        string SubAction {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743814)]
        string ObjectType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743815)]
        string ObjectValue {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743815)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743816)]
        string ItemType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743817)]
        string ItemValue {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743818)]
        string OldValue {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743819)]
        string NewValue {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743820)]
        string ID1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743821)]
        string ID2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743822)]
        string MiscellaneousData {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743822)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743823)]
        string Reason {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743823)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
