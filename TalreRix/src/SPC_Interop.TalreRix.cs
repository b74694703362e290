/*
 * Declares managed views of four COM dual interfaces (ApprovalTypes, AttributeData,
 * AttributeDataItem and AuditLog) so .NET code can call a COM server's objects through runtime
 * callable wrappers; no method bodies exist here, and the runtime forwards every call to the COM
 * object. Because the interfaces are dual, early-bound calls go through vtable slots that follow
 * member declaration order, while late-bound IDispatch callers use each DispId. The two collection
 * interfaces each expose a count, a default indexer and an enumerator, and
 * AttributeDataItem.Parent returns an AttributeData, linking an item type back to its collection
 * type. ApprovalTypes and AuditLog both offer Save and a SaveEx variant that takes an update-info
 * object. The CA1060 analyzer warning is suppressed for the whole file and restored after the
 * namespace.
 */
#pragma warning disable CA1060 // Move pinvokes to native methods class

namespace TalreRix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    /// <summary>
    /// ComImport with this Guid binds the interface to the server's IID, so the Guid must match the
    /// server exactly; a mismatch makes the cast or QueryInterface fail at run time. FDual means
    /// the vtable layout matters as much as the DispIds, so members must not be reordered, inserted
    /// or removed.
    /// </summary>
    [ComImport()]
    [Guid("86C68DAC-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface ApprovalTypes : IEnumerable
    {

        /// <summary>
        /// Getter and property share one DispId because IDispatch identifies a property by a single
        /// id and picks get or put through the invoke flags.
        /// </summary>
        [DispId(1610743808)]
        int Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member. The custom marshaler
        /// turns the IEnumVARIANT the server returns into an IEnumerator, which lets foreach work
        /// on the wrapper; "new" hides IEnumerable.GetEnumerator so the marshaled version is the
        /// one called. FRestricted hides it from scripting clients.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 is the standard COM default member, so late-bound callers can index the
        /// collection without naming a property. Index bounds and base are decided by the server,
        /// not checked here.
        /// </summary>
        [DispId(0)]
        ApprovalType this[[In()] int Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared as an ordinary method, so C# callers look an approval type up by its ID with a
        /// method call rather than indexer syntax; what happens for an unknown ID is up to the
        /// server.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApprovalType get_ItemByID([In()] int ID);

        /// <summary>
        /// Both strings are marshaled as BSTRs; the int result comes straight from the server.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.BStr)] string Description);

        /// <summary>
        /// Takes an approval type ID, not a position, unlike the Index parameter of the default
        /// indexer.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int ApprovalTypeID);

        /// <summary>
        /// Updates name and description together for the given ID; both strings are sent as BSTRs.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In()] int ApprovalTypeID, [In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.BStr)] string Description);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// Like Save but passes a SystemOptionUpdateInfo object to the server as a COM interface
        /// pointer.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In(), MarshalAs(UnmanagedType.Interface)] SystemOptionUpdateInfo UpdateInfo);

        /// <summary>
        /// The server returns a SAFEARRAY of BSTRs, which the marshaler converts into a managed
        /// string array on each get.
        /// </summary>
        [DispId(1610743818)]
        string[] All
        {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
            get;
        }
    }

    /// <summary>
    /// Collection of AttributeDataItem objects tied to a Characteristic; it has the same
    /// dual-interface ordering rule as ApprovalTypes.
    /// </summary>
    [ComImport()]
    [Guid("86C68D65-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface AttributeData : IEnumerable
    {

        /// <summary>
        /// Returned as a COM interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(1610743808)]
        Characteristic Characteristic
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Named ItemCount rather than Count; it occupies the vtable slot after Characteristic.
        /// </summary>
        [DispId(1610743809)]
        int ItemCount
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same enumerator pattern as ApprovalTypes: DispId -4 plus the
        /// EnumeratorToEnumVariantMarshaler make foreach usable from managed code.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Default member by position; for lookup by the item's text use get_ItemByValue instead.
        /// </summary>
        [DispId(0)]
        AttributeDataItem this[[In()] int Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Creates an item from a BSTR value and a defect count and returns it as an interface, so
        /// the caller can change Value or DefectCount afterwards through AttributeDataItem.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AttributeDataItem Add([In(), MarshalAs(UnmanagedType.BStr)] string Value, [In()] int DefectCount);

        /// <summary>
        /// Removes by position, so indexes of later items may shift; removing inside a loop over
        /// ascending indexes can skip items.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int Index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// Looks an item up by its string value; behavior for duplicate or missing values is left
        /// to the server.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AttributeDataItem get_ItemByValue([In(), MarshalAs(UnmanagedType.BStr)] string Value);
    }

    /// <summary>
    /// Single entry of an AttributeData collection: a string value with a defect count, both
    /// readable and writable.
    /// </summary>
    [ComImport()]
    [Guid("86C68D6C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface AttributeDataItem
    {

        /// <summary>
        /// Read-only link from an item to an AttributeData collection.
        /// </summary>
        [DispId(1610743808)]
        AttributeData Parent
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Get and set share DispId 1610743809; the setter takes the new value as an in-only BSTR.
        /// </summary>
        [DispId(1610743809)]
        string Value
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Integer property with a getter and an in-only setter; no range is enforced on the
        /// managed side.
        /// </summary>
        [DispId(1610743811)]
        int DefectCount
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Flag set made of read-write bool properties plus Save and SaveEx. In COM interop a bool on
    /// these members is marshaled by default as VARIANT_BOOL, so the server sees -1 for true and 0
    /// for false.
    /// </summary>
    [ComImport()]
    [Guid("86C68CF2-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface AuditLog
    {

        /// <summary>
        /// Each flag follows the same pattern: one DispId shared by getter and setter, with the
        /// setter value passed in only.
        /// </summary>
        [DispId(1610743808)]
        bool Authentication
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743810)]
        bool Characteristic
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743812)]
        bool Profile
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743814)]
        bool Monitor
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743816)]
        bool MonitorRun
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743818)]
        bool Folder
        {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743820)]
        bool DataEntrySetup
        {
            // FHidden on both accessors keeps DataEntrySetup out of type browsers, but the
            // property can still be called normally from C#.
            [DispId(1610743820)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
            get;
            [DispId(1610743820)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
            [param: In()]
            set;
        }

        [DispId(1610743822)]
        bool ExternalConnection
        {
            // Hidden like DataEntrySetup; the ExternalDatabaseConnection flag further down is a
            // separate property with its own DispId.
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
            get;
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
            [param: In()]
            set;
        }

        [DispId(1610743824)]
        bool Dashboard
        {
            [DispId(1610743824)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743824)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743826)]
        bool Taskset
        {
            [DispId(1610743826)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743826)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743828)]
        bool UserManagement
        {
            [DispId(1610743828)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743828)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743830)]
        bool SDMSIntegration
        {
            [DispId(1610743830)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743830)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743832)]
        bool RequireReason
        {
            [DispId(1610743832)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743832)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743834)]
        bool Frozen
        {
            [DispId(1610743834)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743834)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Save sits between Frozen and ExternalDatabaseConnection in the vtable, so moving it
        /// would shift every later slot and break early-bound calls.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [DispId(1610743837)]
        bool ExternalDatabaseConnection
        {
            [DispId(1610743837)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743837)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Variant of Save that passes an AuditLogUpdateInfo interface to the server.
        /// </summary>
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In(), MarshalAs(UnmanagedType.Interface)] AuditLogUpdateInfo UpdateInfo);

        [DispId(1610743840)]
        bool Station
        {
            [DispId(1610743840)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743840)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743842)]
        bool Label
        {
            [DispId(1610743842)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743842)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743844)]
        bool SystemOption
        {
            [DispId(1610743844)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743844)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743846)]
        bool DataEntryInputMethod
        {
            [DispId(1610743846)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743846)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743848)]
        bool DataEntryOperation
        {
            [DispId(1610743848)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743848)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743850)]
        bool Icon
        {
            [DispId(1610743850)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743850)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743852)]
        bool ColorCode
        {
            [DispId(1610743852)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743852)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743854)]
        bool BinaryDocument
        {
            [DispId(1610743854)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743854)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743856)]
        bool ProductTraceability
        {
            [DispId(1610743856)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743856)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1610743858)]
        bool StandardProfileSequence
        {
            [DispId(1610743858)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743858)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Last member of the interface; any new member has to be appended after it to keep
        /// existing slots stable.
        /// </summary>
        [DispId(1610743860)]
        bool Versioning
        {
            [DispId(1610743860)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743860)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
#pragma warning restore CA1060
