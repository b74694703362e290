/*
 * Declares a dual COM interface for one stored database connection object. Every member is
 * implemented by the COM server and reached through the runtime's COM wrapper. Strings cross as
 * BSTRs, object values as VARIANTs and related objects as interface pointers. Callers read and set
 * text and flag properties, then persist with Save or SaveEx or delete with Remove or RemoveEx.
 * Member order matters, because for a ComImport interface the declaration order fixes the vtable
 * slots the server expects.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID identifies the COM interface, and FDual with FDispatchable lets members be called
    /// through the vtable or late-bound by DispId. So both the member order below and each DispId
    /// must match the server's type library.
    /// </summary>
    [ComImport()]
    [Guid("86C68D9F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface ADONETDatabaseConnection {

        /// <summary>
        /// DispId 0 is the COM default-value member, so late-bound callers that read or assign the
        /// object itself reach Name.
        /// </summary>
        [DispId(0)]
        string Name {
            // The getter and setter share the property's DispId, and InternalCall means there is
            // no managed body, so the call goes to the COM object.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// DispIds of read-write properties here advance by two, as Provider 1610743810 to
        /// ConnectString 1610743812, while read-only properties and methods advance by one.
        /// </summary>
        [DispId(1610743810)]
        string Provider {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743812)]
        string ConnectString {
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The four Quote flags and AutoSave are bool with no MarshalAs attribute, so the interop
        /// default for COM interfaces, VARIANT_BOOL, applies.
        /// </summary>
        [DispId(1610743814)]
        bool QuoteCatalog {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743816)]
        bool QuoteSchema {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743816)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743818)]
        bool QuoteTable {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743818)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743820)]
        bool QuoteColumn {
            [DispId(1610743820)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743820)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743822)]
        bool AutoSave {
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743822)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();

        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// ReadOnly and ID declare only a getter, so C# code cannot assign them through this
        /// interface.
        /// </summary>
        [DispId(1610743826)]
        bool ReadOnly {
            [DispId(1610743826)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The argument is passed in as an interface pointer, so it must be a COM-visible object
        /// implementing ADONETDatabaseConnectionUpdateInfo.
        /// </summary>
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In()][MarshalAs(UnmanagedType.Interface)] ADONETDatabaseConnectionUpdateInfo UpdateInfo);

        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([In()][MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        [DispId(1610743829)]
        int ID {
            [DispId(1610743829)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The value is returned as a VARIANT and surfaced as object, so callers must inspect its
        /// runtime type before use.
        /// </summary>
        [DispId(1610743830)]
        object DependentProfiles {
            [DispId(1610743830)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743831)]
        string Description {
            [DispId(1610743831)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743831)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// IndexerName renames the C# indexer to Content, so COM and reflection see a parameterized
        /// property named Content rather than Item; omitting Format sends 0 in its VARIANT.
        /// </summary>
        [IndexerName("Content")]
        [DispId(1610743833)]
        object this[
        [In()]
        [Optional()]
        [DefaultParameterValue(0)]
        [MarshalAs(UnmanagedType.Struct)] object Format] {
            [DispId(1610743833)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743833)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RefreshResult RefreshEx();

        /// <summary>
        /// Clone returns another ADONETDatabaseConnection as an interface pointer, taking its
        /// options from the CloneInfo argument.
        /// </summary>
        [DispId(1610743836)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection Clone([In()][MarshalAs(UnmanagedType.Interface)] CloneInfo CloneInfo);

        [DispId(1610743837)]
        AccessControlList AccessControlList {
            [DispId(1610743837)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// obj goes in as a VARIANT, so any value the VARIANT marshaller accepts can be passed;
        /// OpenDataObjectEx adds an IDispatch Application argument and returns a bool.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenDataObject([In, MarshalAs(UnmanagedType.Struct)] object obj);

        [DispId(1610743839)]
        object Source {
            [DispId(1610743839)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DefaultCommandTimeOut is a read-write 32-bit integer, and the interface sets no range or
        /// unit on it.
        /// </summary>
        [DispId(1610743840)]
        int DefaultCommandTimeOut {
            [DispId(1610743840)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743840)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnterpriseDatabase([In] int hwnd, [In][MarshalAs(UnmanagedType.Struct)] object ConnectionHelper);

        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenDataObjectEx([In][MarshalAs(UnmanagedType.Struct)] object obj, [In][MarshalAs(UnmanagedType.IDispatch)] object Application);

        /// <summary>
        /// This read-only accessor returns another COM interface pointer and takes the last vtable
        /// slot of this interface.
        /// </summary>
        [DispId(1610743844)]
        SQLSyntaxInfo SQLSyntaxInfo {
            [DispId(1610743844)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
