#pragma warning disable CS1591

namespace TalreRix
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;


    /// <summary>
    /// The interface <c>TalreRix.Label</c>
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("86C68CBA-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Label
    {
        /// <summary>
        /// Members of a ComImport interface are bound to the native vtable in declaration order,
        /// and each getter and setter takes its own slot, so reordering, inserting or removing
        /// members here shifts every later call onto the wrong native function. Dispatch identifier
        /// 0 makes Name the default value for late-bound callers.
        /// </summary>
        [DispId(0)]
        string Name
        {
            // The native side returns a BSTR, and the runtime turns it into a managed string
            // before the caller sees it.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            // [In] marshals the string one way only, as a BSTR that exists for the duration of the
            // call.
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// ID has only a getter, so C# code cannot assign to it.
        /// </summary>
        [DispId(1610743810)]
        int ID
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743811)]
        LabelType Type
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(1610743813)]
        LabelListType ListType
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// This returns an interface pointer wrapped in a runtime callable wrapper. Each read is a
        /// separate COM call, so store the result in a local when it is used repeatedly.
        /// </summary>
        [DispId(1610743815)]
        LabelValueList LabelValueList
        {
            [DispId(1610743815)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743816)]
        bool AutoSave
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// No member here sets PreserveSig, so a failing HRESULT from the native method is thrown
        /// as an exception. A void return only means there is no out value; the call can still
        /// fail.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Remove();
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        /// <summary>
        /// The argument crosses as an interface pointer. It must be a COM object or a managed
        /// object the runtime can expose through a COM callable wrapper.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SaveEx([In][MarshalAs(UnmanagedType.Interface)] LabelUpdateInfo UpdateInfo);
        /// <summary>
        /// Dirty is read-only from managed code, so it can only be read, never assigned.
        /// </summary>
        [DispId(1610743821)]
        bool Dirty
        {
            [DispId(1610743821)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743822)]
        string AuditLogReasonForAutoSave
        {
            [DispId(1610743822)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This works like SaveEx: the argument object is passed by interface pointer, and errors
        /// come back as exceptions.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveEx([In][MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        [DispId(1610743825)]
        bool ReadOnly
        {
            [DispId(1610743825)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Refresh();
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RefreshResult RefreshEx();
        [DispId(1610743828)]
        bool SystemLabel
        {
            [DispId(1610743828)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743829)]
        ListOfValue ListOfValue
        {
            [DispId(1610743829)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// The value arrives as a VARIANT, so its managed type depends on what the native side put
        /// into it. Inspect or cast it before use rather than assuming an array or a specific
        /// interface.
        /// </summary>
        [DispId(1610743830)]
        object DependentProfiles
        {
            [DispId(1610743830)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743831)]
        bool AllowForDataEntry
        {
            [DispId(1610743831)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743831)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Clone returns a separate Label interface pointer, wrapped by the runtime like any other
        /// returned interface.
        /// </summary>
        [DispId(1610743833)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Label Clone([In][MarshalAs(UnmanagedType.Interface)] CloneInfo CloneInfo);
        /// <summary>
        /// Placements is a read-only VARIANT. Like DependentProfiles, its concrete managed type is
        /// decided at run time.
        /// </summary>
        [DispId(1610743834)]
        object Placements
        {
            [DispId(1610743834)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743835)]
        string Path
        {
            [DispId(1610743835)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743835)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1610743837)]
        string FullPath
        {
            [DispId(1610743837)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// C# sees this as an indexer taking a bool, so callers write label[true] or label[false].
        /// IndexerName makes the compiled accessor get_PathEx, the name the COM method carries.
        /// </summary>
        [IndexerName("PathEx")]
        [DispId(1610743838)]
        string this[[In]bool AllPaths]
        {
            [DispId(1610743838)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// FHidden only hides the getter from type library browsers. It can still be called like
        /// any other member.
        /// </summary>
        [DispId(1610743839)]
        ProductTraceabilityRoles ProductTraceabilityRoles
        {
            [DispId(1610743839)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// This is a property that takes four arguments. C# cannot declare such a property, so it
        /// is shown as a SpecialName method and callers invoke it directly, for example
        /// label.get_PathEx2(true, false, true, true).
        /// </summary>
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PathEx2([In]bool AllPaths, [In]bool IncludeRoot, [In]bool IncludeName, [In]bool UseSlashAsSeparator);
        [DispId(1610743841)]
        ProductTraceabilityRole ProductTraceabilityRole
        {
            [DispId(1610743841)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743841)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(1610743843)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType
        {
            [DispId(1610743843)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743843)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// This getter and setter both pass the object as a VARIANT. The value assigned must be a
        /// type the runtime can wrap in a VARIANT.
        /// </summary>
        [DispId(1610743845)]
        object ExternalDatabaseConnection
        {
            [DispId(1610743845)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743845)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(1610743847)]
        string SQL
        {
            [DispId(1610743847)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743847)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The native SAFEARRAY of unsigned bytes becomes a managed byte[] on return. The get and
        /// set halves are separate methods, so property syntax is not available.
        /// </summary>
        [DispId(1610743849)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)]
        byte[] get_QueryData();
        /// <summary>
        /// The array is passed by reference but marked [In], so it is marshaled toward the native
        /// side only.
        /// </summary>
        [DispId(1610743849)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        void set_QueryData([In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] QueryData);
        /// <summary>
        /// hwnd crosses as a 32-bit int. ConnectionHelper goes as a VARIANT and SQL as a BSTR. A
        /// bool in a COM interface marshals by default as VARIANT_BOOL, which the runtime converts
        /// to true or false.
        /// </summary>
        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ChangeSQL([In]int hwnd, [In][MarshalAs(UnmanagedType.Struct)] object ConnectionHelper, [In][MarshalAs(UnmanagedType.BStr)] string SQL);
        /// <summary>
        /// Both strings go as BSTRs. Which argument is which is fixed by position, so the order of
        /// Path and AuditLogReason in calls must match this declaration.
        /// </summary>
        [DispId(1610743852)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangePath([In][MarshalAs(UnmanagedType.BStr)] string Path, [In][MarshalAs(UnmanagedType.BStr)] string AuditLogReason);
        /// <summary>
        /// SampleSize is a plain 32-bit integer in both directions. No range is enforced on the
        /// managed side.
        /// </summary>
        [DispId(1610743853)]
        int SampleSize
        {
            [DispId(1610743853)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743853)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(1610743855)]
        string Description
        {
            [DispId(1610743855)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743855)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1610743857)]
        string DisplayFormat
        {
            [DispId(1610743857)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743857)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1610743859)]
        object DependentCharacteristics
        {
            [DispId(1610743859)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// DataSource is read-write as a VARIANT, so anything assigned is converted by the
        /// runtime's VARIANT rules before it reaches the native object.
        /// </summary>
        [DispId(1610743860)]
        object DataSource
        {
            [DispId(1610743860)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743860)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Revision, ApprovedRevision and ApprovedLevel are read-only integers. The native object
        /// alone supplies their values.
        /// </summary>
        [DispId(1610743862)]
        int Revision
        {
            [DispId(1610743862)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743863)]
        int ApprovedRevision
        {
            [DispId(1610743863)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743864)]
        int ApprovedLevel
        {
            [DispId(1610743864)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743865)]
        RevisionHistory RevisionHistory
        {
            [DispId(1610743865)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743866)]
        int VersionMajor
        {
            [DispId(1610743866)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743867)]
        int VersionMinor
        {
            [DispId(1610743867)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Version is a separate read-only string. Nothing here derives it from VersionMajor and
        /// VersionMinor.
        /// </summary>
        [DispId(1610743868)]
        string Version
        {
            [DispId(1610743868)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(1610743869)]
        bool HasApprovedRevision
        {
            [DispId(1610743869)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
    /// <summary>
    /// The interface <c>TalreRix.LabelCriteria</c>
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("86C68CA4-F2D2-11D4-9AD8-00B0D0759467")]
    public interface LabelCriteria : System.Collections.IEnumerable
    {
        /// <summary>
        /// Owner comes back as a VARIANT, so callers must cast it to whatever object the native
        /// side supplies.
        /// </summary>
        [DispId(1610743808)]
        object Owner
        {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Count is read from the native collection on every access. It can change after Add,
        /// Remove or RemoveAll.
        /// </summary>
        [DispId(1610743809)]
        int Count
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Dispatch identifier -4 is the COM new-enumerator slot. The custom marshaler wraps the
        /// native enumerator object in a managed IEnumerator. Declaring it with new hides
        /// IEnumerable.GetEnumerator, so foreach over a LabelCriteria variable uses this method.
        /// Items come back as object and must be cast to LabelCriterion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Dispatch identifier 0 makes this indexer the default member. The index is a plain int,
        /// and nothing here states whether counting starts at 0 or 1.
        /// </summary>
        [DispId(0)]
        LabelCriterion this[[In]int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Add takes a name and a value as BSTRs and returns the new criterion as an interface
        /// pointer, so callers can keep using it without looking it up again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LabelCriterion Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// Remove takes the same kind of int index as the indexer. After a removal, indexes held
        /// from earlier reads may refer to different items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743813)]
        void Remove([In]int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743814)]
        void RemoveAll();
        /// <summary>
        /// This is a property with two arguments, shown as a SpecialName method for the same reason
        /// as get_PathEx2. Callers write criteria.get_Contain(name, value) and receive a
        /// VARIANT_BOOL converted to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [DispId(1610743815)]
        bool get_Contain([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);
    }
    /// <summary>
    /// The interface <c>TalreRix.LabelCriterion</c>
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("86C68CA3-F2D2-11D4-9AD8-00B0D0759467")]
    [DefaultMember("Name")]
    public interface LabelCriterion
    {
        /// <summary>
        /// DefaultMember("Name") on the interface and dispatch identifier 0 here both point to
        /// Name, so reflection-based and late-bound default-member lookups reach this property.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Value has only a getter. A criterion's name and value are supplied through
        /// LabelCriteria.Add.
        /// </summary>
        [DispId(1610743809)]
        string Value
        {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Remove takes no arguments and acts on this criterion itself, unlike
        /// LabelCriteria.Remove, which takes an index.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Remove();
    }
    /// <summary>
    /// The interface <c>TalreRix.LabelData</c>
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("86C68D69-F2D2-11D4-9AD8-00B0D0759467")]
    public interface LabelData
    {
        /// <summary>
        /// This getter links a data value back to its Label interface, so callers can move from a
        /// value to the label that owns it.
        /// </summary>
        [DispId(1610743808)]
        Label Label
        {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Value is read and written as a BSTR. The setter marshals one way only, like the other
        /// string setters.
        /// </summary>
        [DispId(1610743809)]
        string Value
        {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
