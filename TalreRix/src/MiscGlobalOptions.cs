/*
 * Declares a managed view of a COM object implemented outside this code, which exposes global
 * settings as read/write properties plus two save operations. No managed code runs here. Every
 * accessor and method is an InternalCall stub that the runtime forwards to the COM object behind a
 * runtime callable wrapper, either through its vtable or through IDispatch using the listed
 * DispIds. Callers get an instance from elsewhere, read or assign properties, and call Save or
 * SaveEx; any checking of values happens inside the COM server.
 */
namespace TalreRix
{
    /// <summary>
    /// FDual plus FDispatchable lets callers bind early through vtable slots or late through
    /// IDispatch::Invoke, so both the member order and the DispId numbers must keep matching the
    /// server's type library.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("86C68D0D-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.ComImport()]
    public interface MiscGlobalOptions
    {
        /// <summary>
        /// Both accessors share one DispId because IDispatch tells get from put by the invoke
        /// flags. The IDs step by two after a property and by one after a method: this one is
        /// 0x60020000, the next property is 0x60020002, and Save is 0x60020004.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000)]
        int AutoShutdownTimeOut {
            // InternalCall with no body means the runtime supplies the call and marshals the
            // 32-bit int returned by the COM getter.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020000)]
            get;
            // In on the value parameter means it is marshalled to the server only, and nothing is
            // copied back after the call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020000)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// On a COM interface a bool is marshalled by default as VARIANT_BOOL, where true is -1 and
        /// false is 0, not as a one-byte value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020002)]
        bool AutoAppendNoDataWhereClause {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020002)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020002)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Save takes no arguments and returns nothing; a failing HRESULT from the server surfaces
        /// as a COMException or a mapped exception, not as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020004)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// The int is exchanged unchanged, and the interface sets no range on it, so any range
        /// check lies in the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020005)]
        int WeekStartDay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020005)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020005)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The enum crosses the boundary as its underlying integral value, so a value outside the
        /// declared members is passed through as is rather than rejected here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020007)]
        TalreRix.OuterJoinSyntax OuterJoinSyntax {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020007)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020007)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Unlike Save, this takes an update-info object, marshalled as an interface pointer. A
        /// null reference goes across as a null pointer, and the server alone decides how to handle
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020009)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveEx([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TalreRix.SystemOptionUpdateInfo UpdateInfo);

        /// <summary>
        /// The enum is marshalled the same way as OuterJoinSyntax: its integral value is passed as
        /// is.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6002000A)]
        TalreRix.LicenseOption LicenseOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000A)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000A)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(0x6002000C)]
        bool SortSystemViewByDefault {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000C)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000C)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The value is a raw 32-bit int. The interface does not fix the unit it counts, and it
        /// cannot express anything above int.MaxValue.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6002000E)]
        int BinaryDocumentMaxSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000E)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002000E)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// UnmanagedType.Struct marshals object as a VARIANT, so the getter returns whatever boxed
        /// type the server puts in it, for example a boxed Int32 for a four-byte integer. Callers
        /// should check the runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020010)]
        object BackgroundColor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020010)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020010)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This property is also marshalled as a VARIANT, so a caller expecting a string should
        /// test for one; assigning null sends an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020012)]
        object TemplateFolder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020012)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020012)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// With BStr, the marshaller allocates a BSTR for a set value and converts and frees the
        /// BSTR returned by get; a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020014)]
        string MASWebSTATUrl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020014)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020014)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Like the other bool properties, this is read and written as a VARIANT_BOOL, and both
        /// accessors share DispId 0x60020016.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020016)]
        bool AllowCopyReadOnlyObject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020016)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020016)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(0x60020018)]
        bool ReduceDatabaseSpaceWhenDeletingObjects {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020018)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x60020018)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Uses the same BSTR marshalling as MASWebSTATUrl, so the runtime handles all string
        /// allocation and freeing across the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6002001A)]
        string TitleBarText {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002001A)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002001A)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This member holds the last vtable slot; any member added anywhere but after it shifts
        /// the slots of the members that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6002001C)]
        bool AllowDDLInExternalProfile {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002001C)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6002001C)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
