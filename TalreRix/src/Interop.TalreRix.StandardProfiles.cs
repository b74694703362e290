/*
 * Declares managed views of COM dual interfaces so .NET code can reach a COM server's
 * profile-sequence, web display and station objects through runtime-callable wrappers. The members
 * have no bodies: InternalCall tells the runtime to supply them, and each call is routed to the
 * COM object by vtable slot, or by its DispId when bound late. The collection interfaces share one
 * shape: Count, a DispId 0 indexer and a DispId -4 enumerator that lets foreach walk the COM
 * enumeration. Parameters typed object travel as VARIANT, strings as BSTR and interface types as
 * interface pointers. Dual interfaces bind by slot, so member order here must match the type
 * library.
 */
namespace TalreRix
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System;
    using System.Collections;

    /// <summary>
    /// StandardProfileSequenceDocuments Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68D82-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StandardProfileSequenceDocuments
    {
        /// <summary>
        /// IndexerName only renames the indexer in metadata to Exist, so C# callers still write
        /// docs[hwnd, id, rev] and get a bool, while the call goes out under DispId 1610743808.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Exist")]
        [DispId(1610743808)]
        bool this[[In()] int hwnd, [In()] int StandardProfileSequenceID, [In()] int Revision] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }

        /// <summary>
        /// SpecialName marks this as the getter of a parameterized COM property, which C# cannot
        /// declare, so it is called as an ordinary method taking all three keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_ItemByRevision([In()] int hwnd, [In()] int StandardProfileSequenceID, [In()] int Revision);

        /// <summary>
        /// Returns a plain Int32 rather than an interface; a failing HRESULT from the server
        /// surfaces as a COMException instead of a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743810)]
        System.Int32 get_CheckOut([In()] System.Int32 hwnd, [In()] System.Int32 StandardProfileSequenceID);

        /// <summary>
        /// No return value on the managed side; the runtime turns any error HRESULT into an
        /// exception, so callers detect failure with try/catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void UndoCheckOut([In()] System.Int32 hwnd, [In()] System.Int32 StandardProfileSequenceID);
    }

    /// <summary>
    /// StandardProfileSequenceItem Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68D81-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StandardProfileSequenceItem
    {

        /// <summary>
        /// The returned pointer is wrapped as a StandardProfile runtime-callable wrapper, so each
        /// read may cross into the COM server.
        /// </summary>
        [DispId(1610743808)]
        StandardProfile StandardProfile { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743809)]
        System.Int32 Revision { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743809)] get; }

        [DispId(1610743810)]
        System.Int32 StandardProfileID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] get; }
    }

    /// <summary>
    /// StandardProfileSequenceItems Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68D80-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StandardProfileSequenceItems : IEnumerable
    {
        /// <summary>
        /// Read through COM on each access, so a Count taken before Add or Remove can be stale
        /// afterwards.
        /// </summary>
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }

        /// <summary>
        /// DispId -4 is the standard new-enum id; the custom marshaler wraps the server's
        /// enumerator as an IEnumerator, and 'new' hides IEnumerable.GetEnumerator so foreach binds
        /// to this slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so script clients and late-bound callers reach
        /// it without naming it; the index type here is int only.
        /// </summary>
        [DispId(0)]
        StandardProfileSequenceItem this[[In()] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Profile is sent as a VARIANT, so any boxed value the marshaler can convert is accepted
        /// on the managed side, and the server decides how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequenceItem get_ItemEx([In(), MarshalAs(UnmanagedType.Struct)] object Profile, [In()] int Revision);

        /// <summary>
        /// Takes the same Profile and Revision pair as get_ItemEx, so callers can test with this
        /// before fetching and avoid an error from a lookup that misses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743812)]
        bool get_Exist([In(), MarshalAs(UnmanagedType.Struct)] object Profile, [In()] int Revision);

        /// <summary>
        /// Returns the added item's wrapper, so the caller need not fetch it again through the
        /// indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequenceItem Add([In(), MarshalAs(UnmanagedType.Struct)] object Profile, [In()] int Revision);

        /// <summary>
        /// Profile goes out as a VARIANT, matching Add and get_Exist, so one key value can be used
        /// across all three calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Remove([In(), MarshalAs(UnmanagedType.Struct)] object Profile, int Revision);

        /// <summary>
        /// Index is a plain int, unlike Remove, which needs the profile and revision pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveAt([In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void RemoveAll();
    }

    /// <summary>
    /// StandardProfileSequences Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68D7D-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StandardProfileSequences : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Unlike the items collection, this indexer takes a VARIANT, so a boxed int or string can
        /// both be passed; which forms succeed is decided by the server.
        /// </summary>
        [DispId(0)]
        StandardProfileSequence this[[In(), MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Keyed by an int ID, separate from the VARIANT-keyed indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_ItemByID([In()] int ID);

        /// <summary>
        /// Both arguments are marshaled as BSTR; a null string goes out as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence Add([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// AddEx and RemoveEx take info objects as interface pointers, so the caller builds those
        /// objects before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence AddEx([In(), MarshalAs(UnmanagedType.Interface)] StandardProfileSequenceCreateInfo CreateInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Remove([In(), MarshalAs(UnmanagedType.Struct)] object Item);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveEx([In(), MarshalAs(UnmanagedType.Struct)] object Item, [In(), MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        /// <summary>
        /// Note the argument order is Type then Name, the reverse of Add's Name then Type; swapping
        /// them still compiles because both are strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743816)]
        bool get_HasName([In(), MarshalAs(UnmanagedType.BStr)] string Type, [In(), MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// void with no return; failure reaches the caller only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void Refresh();

        /// <summary>
        /// Same VARIANT index as the default indexer but a separate DispId and vtable slot, so the
        /// two are not interchangeable in the slot layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_Item2([In(), MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_ItemByID2([In()] int ID);

        /// <summary>
        /// Takes an ID and a Revision as two ints, so a swapped pair still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_ItemByRevision([In()] int ID, [In()] int Revision);

        /// <summary>
        /// ApprovedLevel goes as a VARIANT while MonitorID is a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence get_ItemByApprovedLevel([In()] int MonitorID, [In(), MarshalAs(UnmanagedType.Struct)] object ApprovedLevel);

        /// <summary>
        /// Optional and DefaultParameterValue fill omitted arguments for COM-aware callers, and the
        /// C# defaults cover the last two. Example: Approve(5) sends ID 5, Revision 0, Reason "",
        /// ApprovalType as a VARIANT holding int 0, BumpVersion false and ApprovedLevel 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence Approve([In()] int ID, [In(), Optional, DefaultParameterValue((Int32)0)] int Revision, [In(), Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Reason, [In(), Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue((Int32)0)] object ApprovalType, [In()] bool BumpVersion = false, [In()] int ApprovedLevel = 0);

        /// <summary>
        /// No optional parameters here, so every call must give ToRevision, Reason and BumpVersion
        /// explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StandardProfileSequence Revert([In()] int ID, [In()] int ToRevision, [In(), MarshalAs(UnmanagedType.BStr)] string Reason, [In()] bool BumpVersion);
    }

    /// <summary>
    /// StandardProfileWebDisplayOption Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68D87-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StandardProfileWebDisplayOption
    {
        /// <summary>
        /// Get and set share one DispId but occupy separate vtable slots, so both accessors must
        /// stay in this order.
        /// </summary>
        [DispId(1610743808)]
        double Width { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] [param: In()] set; }

        [DispId(1610743810)]
        System.Int32 NumberOfLines { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] [param: In()] set; }

        /// <summary>
        /// Both directions marshal as BSTR, so a read always yields a new managed string.
        /// </summary>
        [DispId(1610743812)]
        string HTMLData { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743812)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Typed as the declared StandardProfileInputItemDisplayOption with no MarshalAs, so the
        /// runtime marshals it by that type's default rules.
        /// </summary>
        [DispId(1610743814)]
        StandardProfileInputItemDisplayOption ItemDisplayOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743814)] [param: In()] set; }

        [DispId(1610743816)]
        StandardProfileInputItemHeaderDisplayOption HeaderDisplayOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743816)] [param: In()] set; }
    }

    /// <summary>
    /// Station Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68CBC-F2D2-11D4-9AD8-00B0D0759467")]
    [DefaultMemberAttribute("Name")]
    public interface Station
    {
        /// <summary>
        /// DefaultMember and DispId 0 together make Name the default value of a Station for
        /// late-bound and script callers.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610743810)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] get; }

        /// <summary>
        /// Remove and RemoveEx are separate slots; RemoveEx also carries a RemoveInfo object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Remove();

        [DispId(1610743812)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743812)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Plain bool on both accessors; the interop layer handles the conversion to and from the
        /// COM boolean.
        /// </summary>
        [DispId(1610743814)]
        bool AutoSave { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743814)] [param: In()] set; }

        /// <summary>
        /// Save and SaveEx are separate slots; SaveEx also takes a StationUpdateInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void Save();

        /// <summary>
        /// Read-only from managed code; it has no setter slot.
        /// </summary>
        [DispId(1610743817)]
        bool Dirty { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743817)] get; }

        [DispId(1610743818)]
        string AuditLogReasonForAutoSave { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743818)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743818)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void RemoveEx([In(), MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        [DispId(1610743821)]
        bool ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743821)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void Refresh();

        /// <summary>
        /// Unlike Refresh, this returns a RefreshResult value, so the caller can inspect the
        /// outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        RefreshResult RefreshEx();

        /// <summary>
        /// Returned as a VARIANT and unboxed as object, so callers must cast to whatever managed
        /// type the marshaler produced.
        /// </summary>
        [DispId(1610743824)]
        object DependentProfiles { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743824)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        void SaveEx([In(), MarshalAs(UnmanagedType.Interface)] StationUpdateInfo UpdateInfo);
    }

    /// <summary>
    /// StationCriteria Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("86C68CB9-F2D2-11D4-9AD8-00B0D0759467")]
    public interface StationCriteria: IEnumerable
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The indexer yields BSTR names as strings, not Station wrappers.
        /// </summary>
        [DispId(0)]
        string this[[In()] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Add([In(), MarshalAs(UnmanagedType.BStr)] string StationName);

        /// <summary>
        /// Remove takes a VARIANT, while Add takes a station name as BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Remove([In(), MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void RemoveAll();

        /// <summary>
        /// Takes the same name form as Add, so callers can test for a name before adding it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1610743814)]
        bool get_Contain([In(), MarshalAs(UnmanagedType.BStr)] string StationName);
    }
}
