/*
 * Declares a COM interop view of a two-dimensional plot object so managed code can drive it
 * through the host application's type library. The interface is dual, so the runtime can reach
 * each member either through the vtable, by declaration order, or through IDispatch, by the DispId
 * attached to it. Members group into the plot's owner and identity, display toggles and format
 * strings, per-point case and brushing state keyed by a point number, variables fetched by
 * position, axis assignment per scale, and conversion between plot and graph units. No member has
 * a managed body: the runtime forwards every call to the COM object and turns a failing HRESULT
 * into a managed exception.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as the COM interface with
    /// that IID. Casting a runtime callable wrapper to it triggers a QueryInterface, so the cast
    /// fails with InvalidCastException when the object does not answer for this IID. Declaration
    /// order is the vtable layout. Inserting, removing or reordering members shifts every later
    /// slot and sends early-bound calls to the wrong method.
    /// </summary>
    [ComImport]
    [Guid("C9E2B0AD-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot2D : Plot
    {
        /// <summary>
        /// The 0x6002 and 0x6003 DispId blocks are declared ahead of the 0x6004 and 0x6005 blocks.
        /// Because slots follow declaration order, these leading members must stay first.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application
        {
            // MarshalAs Interface on the return means the server hands back an interface pointer,
            // and the runtime wraps it in a callable wrapper typed as the application interface.
            [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Parent comes back as an IDispatch pointer typed only as object, so its concrete
        /// interface is not fixed here. Callers must cast it to a known interface, or use dynamic
        /// late binding, before reaching any member.
        /// </summary>
        [DispId(0x60020001)]
        object Parent
        {
            [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Name is returned as a BSTR, which the marshaller copies into a managed string and then
        /// frees. It is read-only here, unlike PlotName below, which has a setter.
        /// </summary>
        [DispId(0x60020002)]
        string Name
        {
            [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// GraphDocument and ParentGraph both return owner objects as interface pointers, one typed
        /// as Graph and one as GraphObject. Neither has a setter, so this interface cannot move a
        /// plot to another owner.
        /// </summary>
        [DispId(0x60020003)]
        Graph GraphDocument
        {
            [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The bool result is marshalled as a VARIANT_BOOL by default for COM methods, so any
        /// nonzero value from the server reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        bool IsCustomized();
        /// <summary>
        /// ActivateStyle, DefaultStyle and CopyToStyle return nothing. They report failure only
        /// through the HRESULT, which surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is optional and travels as a VARIANT. When a C# caller omits it, the compiler
        /// passes Type.Missing, which reaches the server as a missing-argument VARIANT rather than
        /// as a null or empty value.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph
        {
            [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// LocalID is the only member of the 0x6003 block and has no setter on this interface.
        /// </summary>
        [DispId(0x60030000)]
        int LocalID
        {
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Style is the first read-write property, and its getter and setter share DispId
        /// 0x60040000, which is how IDispatch pairs a property get with its put. The setter passes
        /// its argument to the server as a COM interface pointer.
        /// </summary>
        [DispId(0x60040000)]
        PlotStyle Style
        {
            [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// PlotName can be written, unlike Name above. A null managed string marshals as a null
        /// BSTR.
        /// </summary>
        [DispId(0x60040002)]
        string PlotName
        {
            [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Each DisplayPointLabels flag has its own DispId and its own setter that sends a single
        /// bool. Turning on several label kinds therefore takes one call per flag, and this
        /// interface does not show how the server combines them.
        /// </summary>
        [DispId(0x60040004)]
        bool DisplayPointLabels
        {
            [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040006)]
        bool DisplayPointTextLabels
        {
            [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040008)]
        bool DisplayPointLabelsX
        {
            [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004000a)]
        bool DisplayPointLabelsY
        {
            [DispId(0x6004000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004000c)]
        bool DisplayPointLabelsZ
        {
            [DispId(0x6004000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004000e)]
        bool DisplayPointLabelsV
        {
            [DispId(0x6004000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040010)]
        bool DisplayPointLabelsWeight
        {
            [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040012)]
        bool DisplayPointLabelsPercentage
        {
            [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040014)]
        bool DisplayPointLabelsCounts
        {
            [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040016)]
        bool DisplayPointLabelsClassNames
        {
            [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// LegendType is an enum passed as its underlying integer. A value outside the declared
        /// members is not rejected on the managed side; any check happens on the server.
        /// </summary>
        [DispId(0x60040018)]
        PlotLegendType LegendType
        {
            [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// DisplayMarkers, DisplayLine and DisplayArea are separate toggles, each read and written
        /// in its own call.
        /// </summary>
        [DispId(0x6004001a)]
        bool DisplayMarkers
        {
            [DispId(0x6004001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004001c)]
        bool DisplayLine
        {
            [DispId(0x6004001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004001e)]
        bool DisplayArea
        {
            [DispId(0x6004001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat travel as BSTRs in both directions. Nothing
        /// here checks their content, so a value the server rejects surfaces as an exception from
        /// the setter call.
        /// </summary>
        [DispId(0x60040020)]
        string LabelsFormat
        {
            [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60040022)]
        string PercentFormat
        {
            [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60040024)]
        string CountsFormat
        {
            [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Line, Area, Font and Marker return sub-objects and have no setters. Appearance changes
        /// therefore go through the returned object's own members, not by assigning a replacement
        /// object.
        /// </summary>
        [DispId(0x60040026)]
        Line Line
        {
            [DispId(0x60040026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60040027)]
        Area Area
        {
            [DispId(0x60040027), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60040028)]
        GraphicsFont2 Font
        {
            [DispId(0x60040028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60040029)]
        Marker Marker
        {
            [DispId(0x60040029), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// SelectedPoints and FrequencyPoints both return the Markers type, so one collection
        /// interface serves two point sets that are fetched through separate DispIds.
        /// </summary>
        [DispId(0x6004002a)]
        Markers SelectedPoints
        {
            [DispId(0x6004002a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6004002b)]
        Markers FrequencyPoints
        {
            [DispId(0x6004002b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6004002c)]
        CategorizedOverlaidAttributes CatOvlAttributes
        {
            [DispId(0x6004002c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// ValuesCount, VariablesCount and CasesCount are read-only ints. Nothing on the managed
        /// side range-checks the positions or point numbers taken by later members, so an
        /// out-of-range value goes to the server unchanged and any error returns as an exception.
        /// </summary>
        [DispId(0x6004002d)]
        int ValuesCount
        {
            [DispId(0x6004002d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        [DispId(0x6004002e)]
        int VariablesCount
        {
            [DispId(0x6004002e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// IndexerName("Variable") lets C# read this as plot[pos] while naming the compiled
        /// property Variable, with accessor get_Variable, instead of the default Item. Late-bound
        /// callers reach it through DispId 0x6004002f.
        /// </summary>
        [IndexerName("Variable"), DispId(0x6004002f)]
        Variable this[[In] int pos]
        {
            [DispId(0x6004002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This and the other SpecialName get_ and set_ methods are parameterized COM properties.
        /// No property declaration pairs them here, so C# callers invoke them as plain methods, for
        /// example get_ActualVariable(pos).
        /// </summary>
        [SpecialName, DispId(0x60040030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_ActualVariable([In] ActualVar pos);
        [DispId(0x60040031)]
        PointLabels PointLabels
        {
            [DispId(0x60040031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60040032)]
        bool SupportsBrushing
        {
            [DispId(0x60040032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// GetBrushingInfo returns two ints for one point through out parameters, and
        /// SetBrushingInfo always takes both. To change only flags, a caller first reads UserFlags
        /// with GetBrushingInfo and passes it back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040033)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040034)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);
        /// <summary>
        /// The batch forms take the point numbers as an array passed by reference. GetBrushingFlags
        /// hands its result back through an out array, and SetBrushingFlags takes a flags array by
        /// reference. Nothing here checks that the point and flag arrays have matching lengths.
        /// </summary>
        [DispId(0x60040035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);
        [DispId(0x60040036), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);
        /// <summary>
        /// GetBrushingData and SetBrushingData move one point's data as an Array in each direction.
        /// The element type is not fixed by this declaration, so a caller writing data back should
        /// match the shape the getter produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040037)]
        void GetBrushingData([In] int point, out Array data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040038)]
        void SetBrushingData([In] int point, [In] ref Array data);
        /// <summary>
        /// no defaults to 1 when omitted, the same default used by get_CategoryVariable below. So
        /// get_CategoryVariablesCount() is the same call as get_CategoryVariablesCount(1), and both
        /// refer to the same no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60040039)]
        int get_CategoryVariablesCount([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// pos selects a variable within the group chosen by no. With no omitted,
        /// get_CategoryVariable(2) sends pos 2 and no 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, DispId(0x6004003a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Variable get_CategoryVariable([In] int pos, [Optional, DefaultParameterValue(1), In] int no);
        /// <summary>
        /// nSubgraph defaults to 0, unlike the category methods, whose no defaults to 1. For
        /// example, get_CalculatedVariable(2) sends nSubgraph 0 while get_CategoryVariable(2) sends
        /// no 1, so omitted arguments do not pick matching indexes across the two families.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004003b), SpecialName]
        int get_CalculatedVariablesCount([In, Optional, DefaultParameterValue(0)] int nSubgraph);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004003c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CalculatedVariable([In] int pos, [In, Optional, DefaultParameterValue(0)] int nSubgraph);
        /// <summary>
        /// CategoryFormat is a parameterized read-write property split into two methods that share
        /// DispId 0x6004003d.
        /// </summary>
        [SpecialName, DispId(0x6004003d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// The value comes last, as the property-put convention requires. Because a required val
        /// follows the optional no, a C# caller can omit no only by passing val as a named
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004003d), SpecialName]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [MarshalAs(UnmanagedType.BStr), In] string val);
        /// <summary>
        /// The ActualFormatType argument is sent as its integer value, and the method has no setter
        /// counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6004003f)]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);
        /// <summary>
        /// The Case accessors come in get and set pairs, with one shared DispId per attribute and
        /// one point per call. Updating many points therefore costs one cross-boundary call each,
        /// whereas the brushing array methods above take many points at once.
        /// </summary>
        [SpecialName, DispId(0x60040040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_CaseMarked([In] int point);
        [DispId(0x60040040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);
        [SpecialName, DispId(0x60040042), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_CaseLabeled([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040042), SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);
        /// <summary>
        /// CaseExcluded and CaseHidden follow the same pattern, a bool per point read and written
        /// through a shared DispId.
        /// </summary>
        [SpecialName, DispId(0x60040044), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_CaseExcluded([In] int point);
        [DispId(0x60040044), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);
        [DispId(0x60040046), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        bool get_CaseHidden([In] int point);
        [DispId(0x60040046), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CaseHidden([In] int point, [In] bool value);
        /// <summary>
        /// CaseColor and CaseMarker carry plain ints whose encoding is decided by the server and is
        /// not described by this interface.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040048)]
        int get_CaseColor([In] int point);
        [DispId(0x60040048), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseColor([In] int point, [In] int value);
        [SpecialName, DispId(0x6004004a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CaseMarker([In] int point);
        [DispId(0x6004004a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CaseMarker([In] int point, [In] int value);
        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags take no point argument, so each acts on the
        /// plot as a whole rather than on a chosen point.
        /// </summary>
        [DispId(0x6004004c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearBrushingFlags();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6004004d)]
        void ClearHighlightFlags();
        [DispId(0x6004004e)]
        bool DisplayPlot
        {
            [DispId(0x6004004e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004004e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// PlotEssence is read-only and returns an interface pointer wrapped by the runtime like
        /// the other sub-objects.
        /// </summary>
        [DispId(0x60040050)]
        PlotEssence PlotEssence
        {
            [DispId(0x60040050), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// LinkToSpreadsheet takes the spreadsheet as an interface pointer and three DataStoreMode
        /// values, one each for case names, case states and variables. varNumbers is marshalled as
        /// a VARIANT, and the shapes it may hold are decided by the server. specOptions is sent as
        /// 0 when omitted.
        /// </summary>
        [DispId(0x60040051), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LinkToSpreadsheet([MarshalAs(UnmanagedType.Interface), In] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [MarshalAs(UnmanagedType.Struct), In] object varNumbers, [In, Optional, DefaultParameterValue(0)] int specOptions);
        [DispId(0x60040052)]
        int CasesCount
        {
            [DispId(0x60040052), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// SpecialMarker returns the same Marker type as the Marker property but through its own
        /// DispId, so the two are read separately.
        /// </summary>
        [DispId(0x60040053)]
        Marker SpecialMarker
        {
            [DispId(0x60040053), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Like the Case pairs above, this getter and setter share a DispId and address one point
        /// per call.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60040054)]
        bool get_CaseHighlighted([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60040054)]
        void set_CaseHighlighted([In] int point, [In] bool value);
        [DispId(0x60040056)]
        bool DisplayValidClassN
        {
            [DispId(0x60040056), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040056), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60040058)]
        bool DisplayPointLabelsNextToAxis
        {
            [DispId(0x60040058), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60040058), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004005a)]
        bool DisplayPointLabelsVertical
        {
            [DispId(0x6004005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6004005c)]
        bool TurnOffGradient
        {
            [DispId(0x6004005c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004005c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// ToolTipTextX is an enum sent as its integer, with no managed-side validation.
        /// </summary>
        [DispId(0x6004005e)]
        PlotToolTipType ToolTipTextX
        {
            [DispId(0x6004005e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6004005e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// PointStates is a read-only sub-object pointer.
        /// </summary>
        [DispId(0x60040060)]
        PointStates PointStates
        {
            [DispId(0x60040060), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The 0x6005 block starts here. Its members follow every 0x6004 member in the vtable and
        /// must keep that position.
        /// </summary>
        [DispId(0x60050000)]
        bool IgnoreMissingData
        {
            [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// LineType is passed as the integer value of a PlotLineType member.
        /// </summary>
        [DispId(0x60050002)]
        PlotLineType LineType
        {
            [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// AxisAssignment is indexed by a Plot2DScale value and reads or writes a Plot2DAxAssign
        /// enum, with getter and setter sharing DispId 0x60050004.
        /// </summary>
        [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);
        [SpecialName, DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);
        /// <summary>
        /// CustomAxisAssignment is indexed the same way but carries a plain int. This interface
        /// does not tie its value to the enum-valued AxisAssignment.
        /// </summary>
        [DispId(0x60050006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        int get_CustomAxisAssignment([In] Plot2DScale scale);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050006)]
        void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);
        /// <summary>
        /// PicturePoints is a read-only sub-object, returned as an interface pointer.
        /// </summary>
        [DispId(0x60050008)]
        PicturePoints PicturePoints
        {
            [DispId(0x60050008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// IgnoreOutOfFrame and DrawOutOfFrameBox below are separate read-write flags, each set in
        /// its own call.
        /// </summary>
        [DispId(0x60050009)]
        bool IgnoreOutOfFrame
        {
            [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Attribute returns a Plot2DAttributes sub-object and has no setter.
        /// </summary>
        [DispId(0x6005000b)]
        Plot2DAttributes Attribute
        {
            [DispId(0x6005000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6005000c)]
        bool DrawOutOfFrameBox
        {
            [DispId(0x6005000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6005000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// LabelsConnectingLine and LabelsFrameLine return the same Line type as the plot's Line
        /// property, and LabelsFrameArea returns Area. Each is a distinct sub-object fetched
        /// through its own DispId.
        /// </summary>
        [DispId(0x6005000e)]
        Line LabelsConnectingLine
        {
            [DispId(0x6005000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6005000f)]
        Line LabelsFrameLine
        {
            [DispId(0x6005000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60050010)]
        Area LabelsFrameArea
        {
            [DispId(0x60050010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// MoveLabelRight and MoveLabelUp hold a double per point, read and written through shared
        /// DispIds, with the point number as the index.
        /// </summary>
        [SpecialName, DispId(0x60050011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_MoveLabelRight([In] int point);
        [DispId(0x60050011), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_MoveLabelRight([In] int point, [In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050013), SpecialName]
        double get_MoveLabelUp([In] int point);
        [DispId(0x60050013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_MoveLabelUp([In] int point, [In] double value);
        /// <summary>
        /// Each conversion method handles one axis and one value per call, so converting an x and y
        /// pair takes two calls.
        /// </summary>
        [DispId(0x60050015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double PlotToGraphUnitsX([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60050016)]
        double PlotToGraphUnitsY([In] double value);
        /// <summary>
        /// A failed conversion on the server comes back as an exception rather than as a sentinel
        /// double, because these declarations do not preserve the HRESULT signature.
        /// </summary>
        [DispId(0x60050017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GraphToPlotUnitsX([In] double value);
        [DispId(0x60050018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GraphToPlotUnitsY([In] double value);
    }
}
