/*
 * Declares the managed view of a COM dual interface, so .NET code can drive an unmanaged plot
 * object through vtable or IDispatch calls; no managed code runs here, and the runtime forwards
 * each call to the COM object. Its members cover identity and parent links, style, point labels
 * and their formats, the variables feeding the plot, per-point brushing and case states, and icon
 * settings indexed by number. Indexed values that C# cannot express as properties appear as
 * get_/set_ method pairs sharing one DispId. Many accessors return further COM interfaces rather
 * than plain data.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// ComImport with this Guid makes the runtime obtain the interface by QueryInterface on this
    /// IID, so the Guid must match the native interface exactly. Because the interface is dual, the
    /// order of the members below determines the vtable slots used for early-bound calls. Moving,
    /// adding or removing a member shifts every later slot and sends calls to the wrong native
    /// method. Late-bound callers go by DispId instead, so changing a DispId breaks them.
    /// </summary>
    [ComImport, Guid("C9E2B0AC-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotIcons : Plot
    {
        /// <summary>
        /// InternalCall accessors have no managed body: the runtime stub makes the COM call and
        /// wraps the returned interface pointer in a runtime callable wrapper. This member is typed
        /// from the STATISTICA namespace, while most others come from SolteNor.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Marshaled as IDispatch into a plain object, so this signature does not fix the parent's
        /// type; callers must cast it or use late binding.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native copy,
        /// so callers never handle BSTR memory.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        SolteNor.Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// A bool return with no MarshalAs uses the COM interop default, VARIANT_BOOL, so any
        /// nonzero native value reads as true.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// The parameter is marshaled as a VARIANT. Calling it from C# with no argument passes
        /// Type.Missing, which reaches the COM object as a missing-parameter VARIANT rather than
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([In, MarshalAs(UnmanagedType.Struct), Optional] object inStyle);
        [DispId(0x60020008)]
        SolteNor.GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Getter and setter share one DispId; IDispatch tells them apart by the property-get
        /// versus property-put call flag. In the vtable, each accessor still takes its own slot.
        /// </summary>
        [DispId(0x60040000)]
        SolteNor.PlotStyle Style { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x60040002)]
        string PlotName { [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The bool properties from here down to the LegendType property are all read-write and
        /// marshal as VARIANT_BOOL in both directions.
        /// </summary>
        [DispId(0x60040004)]
        bool DisplayPointLabels { [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040006)]
        bool DisplayPointTextLabels { [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040008)]
        bool DisplayPointLabelsX { [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004000A)]
        bool DisplayPointLabelsY { [DispId(0x6004000A), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004000A), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004000C)]
        bool DisplayPointLabelsZ { [DispId(0x6004000C), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004000C), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004000E)]
        bool DisplayPointLabelsV { [DispId(0x6004000E), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004000E), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040010)]
        bool DisplayPointLabelsWeight { [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040012)]
        bool DisplayPointLabelsPercentage { [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040014)]
        bool DisplayPointLabelsCounts { [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040016)]
        bool DisplayPointLabelsClassNames { [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// An enum with no MarshalAs crosses as its underlying integer, so a value not defined in
        /// PlotLegendType still passes through unchecked on the managed side.
        /// </summary>
        [DispId(0x60040018)]
        SolteNor.PlotLegendType LegendType { [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004001A)]
        bool DisplayMarkers { [DispId(0x6004001A), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004001A), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004001C)]
        bool DisplayLine { [DispId(0x6004001C), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004001C), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004001E)]
        bool DisplayArea { [DispId(0x6004001E), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004001E), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The format strings here and in the next two properties are passed as BSTRs both ways. An
        /// empty managed string goes in as an empty BSTR, not a null one.
        /// </summary>
        [DispId(0x60040020)]
        string LabelsFormat { [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040022)]
        string PercentFormat { [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040024)]
        string CountsFormat { [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This and the next accessors return live COM sub-objects rather than copies of their
        /// values. Each read gives a new or cached wrapper around whatever interface pointer the
        /// plot hands out.
        /// </summary>
        [DispId(0x60040026)]
        SolteNor.Line Line { [DispId(0x60040026), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040027)]
        SolteNor.Area Area { [DispId(0x60040027), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040028)]
        SolteNor.GraphicsFont2 Font { [DispId(0x60040028), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040029)]
        SolteNor.Marker Marker { [DispId(0x60040029), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The two point collections share the Markers interface type, so code written against one
        /// can be used with the other.
        /// </summary>
        [DispId(0x6004002A)]
        SolteNor.Markers SelectedPoints { [DispId(0x6004002A), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6004002B)]
        SolteNor.Markers FrequencyPoints { [DispId(0x6004002B), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6004002C)]
        SolteNor.CategorizedOverlaidAttributes CatOvlAttributes { [DispId(0x6004002C), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Neither count is checked against the indexers on the managed side; any range check on a
        /// position happens inside the COM object.
        /// </summary>
        [DispId(0x6004002D)]
        int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002D)] get; }

        [DispId(0x6004002E)]
        int VariablesCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002E)] get; }

        /// <summary>
        /// IndexerName makes the indexer appear in metadata as a property named Variable, while C#
        /// callers still write plot[pos]. The position crosses as a plain 32-bit integer.
        /// </summary>
        [IndexerName("Variable"), DispId(0x6004002F)]
        SolteNor.Variable this[[In] int pos] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002F)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SpecialName with only a getter makes this a read-only indexed property keyed by the
        /// ActualVar enum. C# cannot bind indexed properties of this kind, so it is called as a
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60040030)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_ActualVariable([In] SolteNor.ActualVar pos);
        [DispId(0x60040031)]
        PointLabels PointLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040031)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040032)]
        bool SupportsBrushing { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040032)] get; }

        /// <summary>
        /// Both out integers are written by the COM object. They appear as separate values and are
        /// not packed, so reading one does not require masking the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040033)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040034)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);
        /// <summary>
        /// Points is passed by reference as a SAFEARRAY, but [In] stops any changes the callee
        /// makes from being copied back. The flags array is allocated natively and converted to a
        /// managed Array when the call returns.
        /// </summary>
        [DispId(0x60040035), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);
        /// <summary>
        /// Both arrays are [In] by reference. The callee receives pointers to SAFEARRAYs built from
        /// the managed arrays, and nothing is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040036)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);
        /// <summary>
        /// The data array is created by the COM object, so its element type and length are whatever
        /// the native side returns. Callers should inspect them rather than assume.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040037)]
        void GetBrushingData([In] int point, out Array data);
        [DispId(0x60040038), MethodImpl(MethodImplOptions.InternalCall)]
        void SetBrushingData([In] int point, [In] ref Array data);
        /// <summary>
        /// The Optional and DefaultParameterValue(1) attributes let C# callers omit the argument.
        /// For example, get_CategoryVariablesCount() sends 1 across the call.
        /// </summary>
        [DispId(0x60040039), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_CategoryVariablesCount([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// The default for no matches the count method, so get_CategoryVariablesCount() and
        /// get_CategoryVariable(0) both address the set numbered 1. Mixing an explicit no in one
        /// call with the default in the other addresses different sets.
        /// </summary>
        [DispId(0x6004003A), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_CategoryVariable([In] int pos, [In, DefaultParameterValue(1), Optional] int no);
        /// <summary>
        /// The default here is 0 rather than 1, so the calculated-variable calls and the
        /// category-variable calls have different defaults when their last argument is omitted.
        /// </summary>
        [DispId(0x6004003B), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_CalculatedVariablesCount([In, Optional, DefaultParameterValue(0)] int nSubgraph);
        /// <summary>
        /// Omitting nSubgraph sends 0, the same default as the count method, so the count and the
        /// item calls line up without passing it.
        /// </summary>
        [DispId(0x6004003C), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_CalculatedVariable([In] int pos, [In, DefaultParameterValue(0), Optional] int nSubgraph);
        /// <summary>
        /// Together with set_CategoryFormat below, this forms one indexed BSTR property under a
        /// shared DispId. Here the index no defaults to 1.
        /// </summary>
        [DispId(0x6004003D), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In, DefaultParameterValue(1), Optional] int no);
        /// <summary>
        /// The optional no comes before the required val, so C# callers cannot skip it by position.
        /// They must pass no, or name the argument, as in set_CategoryFormat(val: "0.00"), which
        /// sends no = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6004003D)]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);
        /// <summary>
        /// This is a read-only indexed property keyed by the ActualFormatType enum and exposed as a
        /// method, with a VARIANT_BOOL result.
        /// </summary>
        [DispId(0x6004003F), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_IsFormatActuallyUsed([In] SolteNor.ActualFormatType Type);
        /// <summary>
        /// Each case-state get_/set_ pair from here through CaseMarker shares one DispId and acts
        /// as a single indexed property keyed by the point index. Setting and then getting the same
        /// point goes to the same native property.
        /// </summary>
        [DispId(0x60040040), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        bool get_CaseMarked([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040040), SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040042)]
        bool get_CaseLabeled([In] int point);
        [DispId(0x60040042), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60040044)]
        bool get_CaseExcluded([In] int point);
        [DispId(0x60040044), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60040046)]
        bool get_CaseHidden([In] int point);
        [SpecialName, DispId(0x60040046), MethodImpl(MethodImplOptions.InternalCall)]
        void set_CaseHidden([In] int point, [In] bool value);
        /// <summary>
        /// The colour comes back as a raw integer; nothing in this signature says how it is
        /// encoded.
        /// </summary>
        [SpecialName, DispId(0x60040048), MethodImpl(MethodImplOptions.InternalCall)]
        int get_CaseColor([In] int point);
        [DispId(0x60040048), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseColor([In] int point, [In] int value);
        /// <summary>
        /// The marker is likewise a bare integer, with no enum type to check its range on the
        /// managed side.
        /// </summary>
        [DispId(0x6004004A), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        int get_CaseMarker([In] int point);
        [SpecialName, DispId(0x6004004A), MethodImpl(MethodImplOptions.InternalCall)]
        void set_CaseMarker([In] int point, [In] int value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004004C)]
        void ClearBrushingFlags();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004004D)]
        void ClearHighlightFlags();
        [DispId(0x6004004E)]
        bool DisplayPlot { [DispId(0x6004004E), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004004E)] [param: In] set; }

        [DispId(0x60040050)]
        SolteNor.PlotEssence PlotEssence { [DispId(0x60040050), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// varNumbers is marshaled as a VARIANT, so the managed value's runtime type determines the
        /// VARIANT type: an int becomes VT_I4 and an int[] becomes a SAFEARRAY. specOptions
        /// defaults to 0 when omitted. The three DataStoreMode arguments are separate enum values,
        /// one for each kind of data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040051)]
        void LinkToSpreadsheet([In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] SolteNor.DataStoreMode caseNames, [In] SolteNor.DataStoreMode caseStates, [In] SolteNor.DataStoreMode variables, [In, MarshalAs(UnmanagedType.Struct)] object varNumbers, [In] int specOptions = 0);
        [DispId(0x60040052)]
        int CasesCount { [DispId(0x60040052), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60040053)]
        SolteNor.Marker SpecialMarker { [DispId(0x60040053), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// This pair follows the same shared-DispId indexed-property pattern as the other
        /// case-state pairs. It sits apart from them in declaration order, and that order is what
        /// sets its vtable slots.
        /// </summary>
        [SpecialName, DispId(0x60040054), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_CaseHighlighted([In] int point);
        [DispId(0x60040054), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseHighlighted([In] int point, [In] bool value);
        [DispId(0x60040056)]
        bool DisplayValidClassN { [DispId(0x60040056), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040056)] [param: In] set; }

        [DispId(0x60040058)]
        bool DisplayPointLabelsNextToAxis { [DispId(0x60040058), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040058)] [param: In] set; }

        [DispId(0x6004005A)]
        bool DisplayPointLabelsVertical { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004005A)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004005A)] [param: In] set; }

        [DispId(0x6004005C)]
        bool TurnOffGradient { [DispId(0x6004005C), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004005C)] [param: In] set; }

        /// <summary>
        /// This is a read-write enum property. The getter and setter use one DispId, and the value
        /// crosses as an integer.
        /// </summary>
        [DispId(0x6004005E)]
        SolteNor.PlotToolTipType ToolTipTextX { [DispId(0x6004005E), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004005E)] [param: In] set; }

        [DispId(0x60040060)]
        SolteNor.PointStates PointStates { [DispId(0x60040060), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The members from here on use a different DispId range from the earlier ones. They are
        /// still declared in this single interface, and declaration order alone determines their
        /// vtable slots.
        /// </summary>
        [DispId(0x60060000)]
        SolteNor.PlotIconAttributes Attribute { [DispId(0x60060000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060001)]
        SolteNor.SpecialIcon IconAttributes { [DispId(0x60060001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// PlotType is read-write. An out-of-range enum value is not rejected on the managed side.
        /// </summary>
        [DispId(0x60060002)]
        SolteNor.PlotIconsType PlotType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60060002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60060002)] [param: In] set; }

        /// <summary>
        /// From, To, Default and Variable are each indexed by no through get_/set_ pairs that share
        /// a DispId. The first three carry doubles and Variable carries an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60060004), SpecialName]
        double get_ChernoffFaceFrom([In] int no);
        [DispId(0x60060004), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_ChernoffFaceFrom([In] int no, [In] double value);
        [DispId(0x60060006), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        double get_ChernoffFaceTo([In] int no);
        [DispId(0x60060006), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_ChernoffFaceTo([In] int no, [In] double value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x60060008)]
        double get_ChernoffFaceDefault([In] int no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60060008), SpecialName]
        void set_ChernoffFaceDefault([In] int no, [In] double value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6006000A)]
        int get_ChernoffFaceVariable([In] int no);
        [SpecialName, DispId(0x6006000A), MethodImpl(MethodImplOptions.InternalCall)]
        void set_ChernoffFaceVariable([In] int no, [In] int value);
        /// <summary>
        /// Each of these six accessors returns its own Line interface, so styling one does not go
        /// through the others.
        /// </summary>
        [DispId(0x6006000C)]
        SolteNor.Line Face { [DispId(0x6006000C), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6006000D)]
        SolteNor.Line Nose { [DispId(0x6006000D), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6006000E)]
        SolteNor.Line Mouth { [DispId(0x6006000E), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6006000F)]
        SolteNor.Line Eyes { [DispId(0x6006000F), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060010)]
        SolteNor.Line Eyebrows { [DispId(0x60060010), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060011)]
        SolteNor.Line Pupils { [DispId(0x60060011), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060012)]
        SolteNor.PieSettings PieSettings { [DispId(0x60060012), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060013)]
        SolteNor.Lines SelectLines { [DispId(0x60060013), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// As the last pair declared, these take the final vtable slots. A member added after them
        /// needs a matching slot at the end of the native interface, or its calls resolve to the
        /// wrong method.
        /// </summary>
        [DispId(0x60060014), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_VariablesOrder([In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60060014)]
        void set_VariablesOrder([In] int pos, [In] int value);
    }
}
