/*
 * Declares a COM interface that .NET code uses to drive a simple two-dimensional plot object
 * living in the STATISTICA application. It has no managed code: the runtime routes each member
 * call across COM to the native object, either through the interface's vtable or through IDispatch
 * by the DispId attached to the member. It covers several kinds of state: the plot's place in its
 * graph, its style and display switches, its variables, and per-case brushing state such as
 * marking, labelling and colour. It also exposes label offsets, axis assignment, coordinate
 * conversion and the fit, ellipse, Voronoi and icon sub-objects. Properties that take an index are
 * declared as get_/set_ method pairs that share one DispId, because C# cannot declare named
 * properties with parameters.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport tells the runtime that no managed class implements this interface. Casting a COM
    /// object to it makes the runtime call QueryInterface with the Guid below and wrap the returned
    /// pointer in a runtime callable wrapper.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B0AE-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Plot2DSimple : Plot2D
    {
        /// <summary>
        /// The MethodImpl attribute marks the getter as runtime-implemented: the call goes straight
        /// to COM. Because PreserveSig is absent, a failing HRESULT is thrown as a managed
        /// exception instead of being returned.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent is marshalled as IDispatch and typed as object. Callers therefore receive a
        /// late-bound wrapper and reach its members through dynamic or reflection, not through a
        /// typed interface.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The BSTR returned by the COM side is converted to a managed string by the BStr
        /// marshalling. There is no setter, so Name can only be read through this interface.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The Graph document and the ParentGraph object further down are fetched separately. Each
        /// returns its own wrapped interface pointer.
        /// </summary>
        [DispId(0x60020003)]
        Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// With COM interop, a bool return defaults to VARIANT_BOOL marshalling, so the native
        /// value is turned into a managed true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020004)]
        bool IsCustomized();
        /// <summary>
        /// ActivateStyle, DefaultStyle and CopyToStyle take no result back. Whatever they change
        /// lives only on the native plot and is seen through later calls such as Style or
        /// IsCustomized.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020005)]
        void ActivateStyle();
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is marshalled as a VARIANT and is optional. When a C# caller leaves it out,
        /// Type.Missing is sent, which reaches COM as the VT_ERROR "parameter not found" variant
        /// rather than as null.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), In, Optional] object inStyle);

        [DispId(0x60020008)]
        GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// LocalID is a plain int and needs no marshalling attribute. It is read-only.
        /// </summary>
        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The getter and setter of Style share DispId 0x60040000. Under IDispatch the two are told
        /// apart by property-get versus property-put invocation, not by different numbers.
        /// </summary>
        [DispId(0x60040000)]
        PlotStyle Style { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Assigning a managed string marshals it to a fresh BSTR for the call. Assigning null
        /// passes a null BSTR, which the native side receives as it stands.
        /// </summary>
        [DispId(0x60040002)]
        string PlotName { [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This block of label switches follows the same pattern: each read-write property's get
        /// and set share one DispId, and consecutive properties step their DispIds by two. New
        /// members must not reuse a DispId that is already taken.
        /// </summary>
        [DispId(0x60040004)]
        bool DisplayPointLabels { [DispId(0x60040004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040006)]
        bool DisplayPointTextLabels { [DispId(0x60040006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040008)]
        bool DisplayPointLabelsX { [DispId(0x60040008)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004000a)]
        bool DisplayPointLabelsY { [DispId(0x6004000a)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004000c)]
        bool DisplayPointLabelsZ { [DispId(0x6004000c)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004000e)]
        bool DisplayPointLabelsV { [DispId(0x6004000e)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040010)]
        bool DisplayPointLabelsWeight { [DispId(0x60040010)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040012)]
        bool DisplayPointLabelsPercentage { [DispId(0x60040012)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040014)]
        bool DisplayPointLabelsCounts { [DispId(0x60040014)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x60040016)]
        bool DisplayPointLabelsClassNames { [DispId(0x60040016)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// LegendType is an enum, so it crosses COM as its underlying integer. An integer cast to
        /// PlotLegendType that has no named member is passed through without any check on the
        /// managed side.
        /// </summary>
        [DispId(0x60040018)]
        PlotLegendType LegendType { [DispId(0x60040018)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004001a)]
        bool DisplayMarkers { [DispId(0x6004001a)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004001c)]
        bool DisplayLine { [DispId(0x6004001c)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x6004001e)]
        bool DisplayArea { [DispId(0x6004001e)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004001e)] [param: In] set; }

        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are separate BSTR properties, so setting
        /// one leaves the other two unchanged on the managed side.
        /// </summary>
        [DispId(0x60040020)]
        string LabelsFormat { [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040022)]
        string PercentFormat { [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040022)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040024)]
        string CountsFormat { [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Line, Area, Font and Marker have only getters. To change the plot's line or fill,
        /// callers edit the returned sub-object; they cannot assign a new one.
        /// </summary>
        [DispId(0x60040026)]
        Line Line { [DispId(0x60040026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040027)]
        Area Area { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040027)] get; }

        [DispId(0x60040028)]
        GraphicsFont2 Font { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60040028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(0x60040029)]
        Marker Marker { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040029)] get; }

        /// <summary>
        /// SelectedPoints and FrequencyPoints both return the Markers type but through different
        /// DispIds, so each yields its own collection object.
        /// </summary>
        [DispId(0x6004002a)]
        Markers SelectedPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004002a)] get; }

        [DispId(0x6004002b)]
        Markers FrequencyPoints { [DispId(0x6004002b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// CatOvlAttributes is read-only and returns an interface pointer wrapped for managed use.
        /// </summary>
        [DispId(0x6004002c)]
        CategorizedOverlaidAttributes CatOvlAttributes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004002c)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ValuesCount and VariablesCount are read on each access by a COM call. A loop bound that
        /// reads them every pass makes one cross-boundary call per pass.
        /// </summary>
        [DispId(0x6004002d)]
        int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004002d)] get; }

        [DispId(0x6004002e)]
        int VariablesCount { [DispId(0x6004002e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// IndexerName renames the indexer's metadata to Variable, so C# callers write plot[pos]
        /// while the member appears to COM and to other languages as the Variable property.
        /// </summary>
        [IndexerName("Variable")]
        [DispId(0x6004002f)]
        Variable this[[In] int pos] { [DispId(0x6004002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SpecialName with a get_ prefix declares a parameterised property as an ordinary method.
        /// C# code calls get_ActualVariable(pos) directly, passing an ActualVar enum value as the
        /// index.
        /// </summary>
        [DispId(0x60040030)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_ActualVariable([In] ActualVar pos);
        /// <summary>
        /// PointLabels returns its own object, separate from the DisplayPointLabels switches above,
        /// which are plain booleans on this interface.
        /// </summary>
        [DispId(0x60040031)]
        PointLabels PointLabels { [DispId(0x60040031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SupportsBrushing is a read-only flag. It can be read before using the brushing members
        /// that follow.
        /// </summary>
        [DispId(0x60040032)]
        bool SupportsBrushing { [DispId(0x60040032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The out parameters flags and UserFlags are written by the COM side and copied back to
        /// the caller's variables when the call returns.
        /// </summary>
        [DispId(0x60040033)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingInfo([In] int point, [Out] out int flags, [Out] out int UserFlags);
        [DispId(0x60040034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);
        /// <summary>
        /// Points is marshalled as a SAFEARRAY by reference, and the [In] attribute stops the
        /// runtime from copying any change back to the caller. flags receives a new managed array
        /// built from the SAFEARRAY the COM side returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60040035)]
        void GetBrushingFlags([In] ref Array Points, [Out] out Array flags);
        /// <summary>
        /// Both arrays are sent as SAFEARRAYs by reference with [In] only, so the caller's arrays
        /// are not replaced after the call.
        /// </summary>
        [DispId(0x60040036)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);
        /// <summary>
        /// data carries no [Out] attribute, but the C# out keyword alone makes it output-only. The
        /// returned SAFEARRAY becomes a new managed Array.
        /// </summary>
        [DispId(0x60040037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingData([In] int point, out Array data);
        /// <summary>
        /// SetBrushingData sends the caller's array in by reference with [In] only. Whatever the
        /// native side does to it is not copied back.
        /// </summary>
        [DispId(0x60040038)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingData([In] int point, [In] ref Array data);
        /// <summary>
        /// The no parameter is optional with a default of 1. A call such as
        /// get_CategoryVariablesCount() sends no = 1, while get_CategoryVariablesCount(2) sends 2.
        /// </summary>
        [DispId(0x60040039)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CategoryVariablesCount([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// pos is required and no defaults to 1. For example, get_CategoryVariable(0) asks for
        /// position 0 with no = 1.
        /// </summary>
        [DispId(0x6004003a)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CategoryVariable([In] int pos, [In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// nSubgraph defaults to 0, unlike the category members above, which default their index to
        /// 1. Leaving it out therefore selects 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x6004003b)]
        int get_CalculatedVariablesCount([In, Optional, DefaultParameterValue(0)] int nSubgraph);
        /// <summary>
        /// For example, get_CalculatedVariable(3) sends pos = 3 and nSubgraph = 0.
        /// </summary>
        [SpecialName]
        [DispId(0x6004003c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CalculatedVariable([In] int pos, [In, Optional, DefaultParameterValue(0)] int nSubgraph);
        /// <summary>
        /// The getter and setter of CategoryFormat share DispId 0x6004003d, forming one indexed
        /// property keyed by no.
        /// </summary>
        [DispId(0x6004003d)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// Following the COM property-put convention, the new value comes last and the index first.
        /// Because no is optional but comes before the required val, C# callers normally pass no
        /// explicitly or name the val argument.
        /// </summary>
        [DispId(0x6004003d)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);
        /// <summary>
        /// This is a read-only indexed property keyed by an ActualFormatType enum value, and it
        /// returns a VARIANT_BOOL.
        /// </summary>
        [DispId(0x6004003f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);
        /// <summary>
        /// CaseMarked is per-case state addressed by point. Its getter and setter share DispId
        /// 0x60040040, as do the CaseLabeled, CaseExcluded, CaseHidden and CaseHighlighted pairs
        /// with their own ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040040)]
        [SpecialName]
        bool get_CaseMarked([In] int point);
        /// <summary>
        /// The new bool is the last argument, as in the other set_ methods of the per-case
        /// properties.
        /// </summary>
        [DispId(0x60040040)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60040042)]
        [SpecialName]
        bool get_CaseLabeled([In] int point);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040042)]
        void set_CaseLabeled([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60040044)]
        bool get_CaseExcluded([In] int point);
        [SpecialName]
        [DispId(0x60040044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseExcluded([In] int point, [In] bool value);
        [SpecialName]
        [DispId(0x60040046)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_CaseHidden([In] int point);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040046)]
        void set_CaseHidden([In] int point, [In] bool value);
        /// <summary>
        /// CaseColor stores a plain int per point. The managed side does not interpret or check the
        /// value.
        /// </summary>
        [SpecialName]
        [DispId(0x60040048)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CaseColor([In] int point);
        [DispId(0x60040048)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseColor([In] int point, [In] int value);
        /// <summary>
        /// CaseMarker is also an int per point and has the same get/set shape as CaseColor under
        /// DispId 0x6004004a.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004004a), SpecialName]
        int get_CaseMarker([In] int point);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004004a)]
        void set_CaseMarker([In] int point, [In] int value);
        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags take no arguments and return nothing. Their
        /// effect shows only through later reads of the per-case members.
        /// </summary>
        [DispId(0x6004004c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearBrushingFlags();
        [DispId(0x6004004d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearHighlightFlags();
        /// <summary>
        /// DisplayPlot is a read-write boolean, marshalled the same way as the other display
        /// switches.
        /// </summary>
        [DispId(0x6004004e)]
        bool DisplayPlot { [DispId(0x6004004e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004004e)] [param: In] set; }

        /// <summary>
        /// PlotEssence is a read-only sub-object returned as an interface pointer.
        /// </summary>
        [DispId(0x60040050)]
        PlotEssence PlotEssence { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040050)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// spreadsheet is passed as an interface pointer, and the three DataStoreMode arguments
        /// cross as integers. varNumbers is marshalled as a VARIANT, so any value that converts to
        /// a VARIANT can be supplied. specOptions defaults to 0 when left out.
        /// </summary>
        [DispId(0x60040051)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LinkToSpreadsheet([MarshalAs(UnmanagedType.Interface), In] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In, MarshalAs(UnmanagedType.Struct)] object varNumbers, [In, Optional, DefaultParameterValue(0)] int specOptions);

        /// <summary>
        /// CasesCount is read-only and fetched from the native object on each access.
        /// </summary>
        [DispId(0x60040052)]
        int CasesCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040052)] get; }

        /// <summary>
        /// SpecialMarker returns a Marker object through its own DispId, separate from the Marker
        /// property above.
        /// </summary>
        [DispId(0x60040053)]
        Marker SpecialMarker { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040053)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// CaseHighlighted is another per-point boolean pair, sharing DispId 0x60040054.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60040054)]
        bool get_CaseHighlighted([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x60040054)]
        void set_CaseHighlighted([In] int point, [In] bool value);
        /// <summary>
        /// DisplayValidClassN and the label placement switches below are plain boolean properties
        /// with a shared get/set DispId.
        /// </summary>
        [DispId(0x60040056)]
        bool DisplayValidClassN { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040056)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040056)] [param: In] set; }

        [DispId(0x60040058)]
        bool DisplayPointLabelsNextToAxis { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040058)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040058)] [param: In] set; }

        [DispId(0x6004005a)]
        bool DisplayPointLabelsVertical { [DispId(0x6004005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6004005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// TurnOffGradient is a read-write boolean on this interface.
        /// </summary>
        [DispId(0x6004005c)]
        bool TurnOffGradient { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004005c)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004005c)] [param: In] set; }

        /// <summary>
        /// ToolTipTextX is typed by the PlotToolTipType enum and crosses COM as its underlying
        /// integer.
        /// </summary>
        [DispId(0x6004005e)]
        PlotToolTipType ToolTipTextX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004005e)] get; [DispId(0x6004005e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// PointStates is a read-only sub-object.
        /// </summary>
        [DispId(0x60040060)]
        PointStates PointStates { [DispId(0x60040060), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IgnoreMissingData and LineType open a group whose DispIds use a different high word from
        /// the group before it. They still follow the same get/set pairing.
        /// </summary>
        [DispId(0x60050000)]
        bool IgnoreMissingData { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050000)] [param: In] set; }

        [DispId(0x60050002)]
        PlotLineType LineType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050002)] [param: In] set; }

        /// <summary>
        /// AxisAssignment is indexed by a Plot2DScale enum and yields a Plot2DAxAssign enum. Both
        /// cross COM as integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050004), SpecialName]
        Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);
        [SpecialName]
        [DispId(0x60050004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);
        /// <summary>
        /// CustomAxisAssignment uses the same Plot2DScale index but stores a plain int instead of
        /// an enum.
        /// </summary>
        [DispId(0x60050006)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CustomAxisAssignment([In] Plot2DScale scale);
        [DispId(0x60050006)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);
        /// <summary>
        /// PicturePoints is a read-only sub-object.
        /// </summary>
        [DispId(0x60050008)]
        PicturePoints PicturePoints { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IgnoreOutOfFrame and DrawOutOfFrameBox are independent boolean properties, each with its
        /// own DispId.
        /// </summary>
        [DispId(0x60050009)]
        bool IgnoreOutOfFrame { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050009)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050009)] [param: In] set; }

        /// <summary>
        /// Attribute returns Plot2DAttributes, while Attribute_2 further down returns
        /// Plot2DSimpleAttributes. They are separate members and are not interchangeable.
        /// </summary>
        [DispId(0x6005000B)]
        Plot2DAttributes Attribute { [DispId(0x6005000B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6005000C)]
        bool DrawOutOfFrameBox { [DispId(0x6005000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6005000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// LabelsConnectingLine, LabelsFrameLine and LabelsFrameArea are getter-only sub-objects,
        /// edited in place like Line and Area.
        /// </summary>
        [DispId(0x6005000E)]
        Line LabelsConnectingLine { [DispId(0x6005000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6005000F)]
        Line LabelsFrameLine { [DispId(0x6005000F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60050010)]
        Area LabelsFrameArea { [DispId(0x60050010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// MoveLabelRight and MoveLabelUp hold a double per point, each as a get/set pair sharing
        /// one DispId, with the new value passed last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050011), SpecialName]
        double get_MoveLabelRight([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050011)]
        [SpecialName]
        void set_MoveLabelRight([In] int point, [In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60050013)]
        double get_MoveLabelUp([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [DispId(0x60050013)]
        void set_MoveLabelUp([In] int point, [In] double value);
        /// <summary>
        /// Each unit conversion is a separate COM call that takes and returns one double.
        /// Converting many values costs one cross-boundary call per value and per axis.
        /// </summary>
        [DispId(0x60050015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double PlotToGraphUnitsX([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050016)]
        double PlotToGraphUnitsY([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050017)]
        double GraphToPlotUnitsX([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050018)]
        double GraphToPlotUnitsY([In] double value);
        /// <summary>
        /// Attribute_2 is read-only and returns its own interface pointer.
        /// </summary>
        [DispId(0x60060000)]
        Plot2DSimpleAttributes Attribute_2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60060000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Fits and Ellipse are read-only sub-objects wrapped for managed use.
        /// </summary>
        [DispId(0x60060001)]
        Fits2D Fits { [DispId(0x60060001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060002)]
        PlotEllipse Ellipse { [DispId(0x60060002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// EllipseExist returns a VARIANT_BOOL. It can be checked before working with the Ellipse
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60060003)]
        bool EllipseExist();
        /// <summary>
        /// Voronoi returns a Line object, while DisplayVoronoi is a separate boolean property with
        /// a shared get/set DispId.
        /// </summary>
        [DispId(0x60060004)]
        Line Voronoi { [DispId(0x60060004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60060005)]
        bool DisplayVoronoi { [DispId(0x60060005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60060005)] [param: In] set; }

        /// <summary>
        /// IconAttributes is a read-only SpecialIcon sub-object.
        /// </summary>
        [DispId(0x60060007)]
        SpecialIcon IconAttributes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60060007)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// PlotType is a PlotIconsType enum property. IconHorizontalSize and IconVerticalSize below
        /// are plain ints, and none of the three is range-checked on the managed side.
        /// </summary>
        [DispId(0x60060008)]
        PlotIconsType PlotType { [DispId(0x60060008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60060008)] [param: In] set; }

        [DispId(0x6006000A)]
        int IconHorizontalSize { [DispId(0x6006000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6006000A)] [param: In] set; }

        [DispId(0x6006000C)]
        int IconVerticalSize { [DispId(0x6006000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6006000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// nSubgraph defaults to 0 when left out, as with the calculated-variable members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6006000E)]
        int get_VoronoiSegmentsCount([In, Optional, DefaultParameterValue(0)] int nSubgraph);
        /// <summary>
        /// no and pos are required and nSubgraph is optional with a default of 0. For example,
        /// get_VoronoiSegment(2, p) sends no = 2, the enum value p and nSubgraph = 0, and returns
        /// one double.
        /// </summary>
        [DispId(0x6006000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        double get_VoronoiSegment([In] int no, [In] VoronoiSegmentPos pos, [Optional, In, DefaultParameterValue(0)] int nSubgraph);
    }
}
