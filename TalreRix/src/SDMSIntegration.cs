/*
 * Declares a COM dual interface through which .NET code reads and writes flags, strings and
 * authentication settings on a native object, and calls its Save, Refresh, CheckLogin and SaveEx
 * members. No logic runs here: every member is InternalCall, so the runtime turns each call into a
 * COM call on the interface named by the Guid. A property's getter and setter share one DispId,
 * and the ids rise by two per property and by one per method. What each setting means, and when a
 * setter takes effect relative to a save, is decided by the COM object.
 */
namespace TalreRix
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Generated from typelib Interop.TalreRix (1.0)

    #pragma warning disable 1591

    [ComImport(), Guid("86C68CF1-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SDMSIntegration
    {
        /// <summary>
        /// Declaration order of members and accessors fixes the vtable slots of this dual
        /// interface, so inserting, removing or reordering members breaks early-bound calls even
        /// when every DispId is kept.
        /// </summary>
        [DispId(1610743808)]
        bool Enabled
        {
            // Each accessor repeats its property's DispId; late-bound IDispatch calls find the
            // member by this number, so the two must match.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            get;
            // The In attribute marks the value as passed only from caller to object; for COM the
            // runtime marshals a bool as a VARIANT_BOOL by default.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        String DocumentRootFolderID
        {
            // The getter's return and the setter's argument both cross the COM boundary as BSTRs.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        AuthenticationMethod MainAuthenticationMethod
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            [param: In()]
            set;
        }

        [DispId(1610743814)]
        String MainAuthenticationID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The password is marshaled as a plain BSTR like the other strings; this interface adds no
        /// handling of its own.
        /// </summary>
        [DispId(1610743816)]
        String MainAuthenticationPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The fallback group mirrors the main group's method, ID and password with the same types
        /// and marshaling, and each id is six above its main counterpart.
        /// </summary>
        [DispId(1610743818)]
        AuthenticationMethod FallbackAuthenticationMethod
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            [param: In()]
            set;
        }

        [DispId(1610743820)]
        String FallbackAuthenticationID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743822)]
        String FallbackAuthenticationPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743824)]
        bool ProfileVersioning
        {
            // FHidden only marks these accessors as hidden in the type library so object browsers
            // omit them; callers can still get and set the value.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        [DispId(1610743826)]
        bool MonitorVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A method takes a single DispId, so from here the ids step by one instead of two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
        void Save();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
        void Refresh();

        /// <summary>
        /// CheckLogin is also FHidden and takes the window handle as a 32-bit int; since it returns
        /// void and PreserveSig is not set, a failing HRESULT surfaces only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CheckLogin([In()] int hwnd);

        /// <summary>
        /// SaveEx also takes the window handle as an int but returns a bool; a failing HRESULT
        /// raises an exception instead, so a false result and an exception are separate outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
        bool SaveEx([In()] int hwnd);

        /// <summary>
        /// ServerURL is declared after the methods, so its accessors take the vtable slots that
        /// follow SaveEx and the two-per-property id pattern resumes.
        /// </summary>
        [DispId(1610743832)]
        String ServerURL
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743834)]
        bool BinaryDocumentVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            [param: In()]
            set;
        }

        [DispId(1610743836)]
        bool ExternalProfileVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            [param: In()]
            set;
        }

        [DispId(1610743838)]
        bool SVBProfileVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            [param: In()]
            set;
        }

        [DispId(1610743840)]
        bool UsersCanApproveOwnChanges
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            [param: In()]
            set;
        }

        [DispId(1610743842)]
        bool LabelVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
            [param: In()]
            set;
        }

        [DispId(1610743844)]
        bool CharacteristicVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
            [param: In()]
            set;
        }

        [DispId(1610743846)]
        bool StandardProfileVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
            [param: In()]
            set;
        }

        [DispId(1610743848)]
        bool StandardProfileSequenceVersioning
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
            [param: In()]
            set;
        }

        /// <summary>
        /// SaveEx2 takes a COM interface pointer for the update info instead of a window handle;
        /// its single id sits right after StandardProfileSequenceVersioning's pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
        bool SaveEx2([In(), MarshalAs(UnmanagedType.Interface)] SystemOptionUpdateInfo UpdateInfo);

        /// <summary>
        /// The flags after SaveEx2 resume two ids per property, starting one above SaveEx2's id.
        /// </summary>
        [DispId(1610743851)]
        bool CheckOutWhenObjectModified
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)]
            [param: In()]
            set;
        }

        [DispId(1610743853)]
        bool BumpVersionOnApproval
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)]
            [param: In()]
            set;
        }

        [DispId(1610743855)]
        bool BumpVersionOnReversion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)]
            [param: In()]
            set;
        }

        [DispId(1610743857)]
        bool UseCache
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)]
            [param: In()]
            set;
        }

        /// <summary>
        /// This is the last member; anything new must be appended after it so existing vtable slots
        /// stay unchanged.
        /// </summary>
        [DispId(1610743859)]
        bool EnforceUseOfLatestApprovedDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)]
            [param: In()]
            set;
        }
    }
}
