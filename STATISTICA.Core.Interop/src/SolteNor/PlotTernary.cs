/*
 * Declares a COM-imported interface through which managed code reads and changes a plot object
 * owned by the host application. None of its members has a managed body; each one is a
 * runtime-generated stub that forwards the call to the native object, so no state is kept on the
 * managed side. The members cover scalar display flags and format strings, style sub-objects,
 * variable and category accessors, per-point brushing and case state, and per-point label offsets.
 * All of them rely on the same contract: the declaration order, dispatch ids and marshaling
 * attributes must match the server's interface exactly, because the runtime binds early-bound
 * calls by vtable slot and late-bound calls by id.
 */
namespace SolteNor {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;
    
    
    /// <summary>
    /// ComImport together with the Guid ties this declaration to an existing COM interface
    /// identity. Casting a runtime callable wrapper to PlotTernary makes the runtime QueryInterface
    /// the native object for this IID. If the object does not support that IID, the cast throws
    /// InvalidCastException, so the Guid must not be edited.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("C9E2B0B4-3D45-11d4-9FF4-00C04FA0D540")]
    [ComImport()]
    public interface PlotTernary : Plot {
        
        /// <summary>
        /// Only a getter is declared, so assigning to this property fails to compile. The returned
        /// interface pointer is wrapped by the runtime before the caller sees it.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Typed only as object because the value is marshaled as IDispatch. Callers must cast it
        /// to a known interface or use late binding to reach its members.
        /// </summary>
        [DispId(1610743809)]
        System.Object Parent {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Strings in this interface cross as BSTR. For returned values the marshaler copies the
        /// native string into a managed string and frees the BSTR, so the caller owns no native
        /// memory.
        /// </summary>
        [DispId(1610743810)]
        System.String Name {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743811)]
        Graph GraphDocument {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Boolean values in this interface use the default COM interface marshaling for bool,
        /// which is a two-byte VARIANT_BOOL. That is why none of the Boolean members carries a
        /// MarshalAs attribute.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean IsCustomized();
        
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateStyle();
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DefaultStyle();
        
        /// <summary>
        /// inStyle is optional and crosses as a VARIANT (UnmanagedType.Struct), so any boxed value
        /// or COM object can be passed. When the caller leaves it out, the native side decides how
        /// to handle the missing argument.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyToStyle([In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object inStyle);
        
        [DispId(1610743816)]
        GraphObject ParentGraph {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The dispatch ids jump to a new numeric block here, and again at Style and at Attribute.
        /// Late-bound callers invoke members by these ids, so each id must stay exactly as declared
        /// even where the numbers look irregular.
        /// </summary>
        [DispId(1610809344)]
        System.Int32 LocalID {
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share one dispatch id, as a COM property get/put pair does. The
        /// setter passes an interface pointer, so the plot receives a reference to the caller's
        /// style object rather than a managed copy of it.
        /// </summary>
        [DispId(1610874880)]
        PlotStyle Style {
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// A read-write BSTR property: on set the marshaler allocates a BSTR from the managed
        /// string for the duration of the call.
        /// </summary>
        [DispId(1610874882)]
        System.String PlotName {
            [DispId(1610874882)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610874882)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// From here on, the ids of read-write properties step by two while read-only ones step by
        /// one (Line is 1610874918, Area is 1610874919). This follows the server's numbering rather
        /// than a count of the declarations in this interface.
        /// </summary>
        [DispId(1610874884)]
        System.Boolean DisplayPointLabels {
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874886)]
        System.Boolean DisplayPointTextLabels {
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874888)]
        System.Boolean DisplayPointLabelsX {
            [DispId(1610874888)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874888)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874890)]
        System.Boolean DisplayPointLabelsY {
            [DispId(1610874890)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874890)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874892)]
        System.Boolean DisplayPointLabelsZ {
            [DispId(1610874892)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874892)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874894)]
        System.Boolean DisplayPointLabelsV {
            [DispId(1610874894)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874894)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874896)]
        System.Boolean DisplayPointLabelsWeight {
            [DispId(1610874896)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874896)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874898)]
        System.Boolean DisplayPointLabelsPercentage {
            [DispId(1610874898)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874898)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874900)]
        System.Boolean DisplayPointLabelsCounts {
            [DispId(1610874900)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874900)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874902)]
        System.Boolean DisplayPointLabelsClassNames {
            [DispId(1610874902)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874902)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The enum value crosses as its underlying integer. A value the server does not recognise
        /// is not caught here and surfaces only as a failing call.
        /// </summary>
        [DispId(1610874904)]
        PlotLegendType LegendType {
            [DispId(1610874904)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874904)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874906)]
        System.Boolean DisplayMarkers {
            [DispId(1610874906)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874906)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874908)]
        System.Boolean DisplayLine {
            [DispId(1610874908)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874908)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874910)]
        System.Boolean DisplayArea {
            [DispId(1610874910)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874910)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are passed through unchanged. Their syntax
        /// is interpreted only by the native side, and nothing here validates them.
        /// </summary>
        [DispId(1610874912)]
        System.String LabelsFormat {
            [DispId(1610874912)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610874912)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610874914)]
        System.String PercentFormat {
            [DispId(1610874914)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610874914)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610874916)]
        System.String CountsFormat {
            [DispId(1610874916)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610874916)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The property has the same name as its type, which C# resolves from context: a member
        /// access means the property, a declaration means the type. Area, Marker and PointLabels
        /// below follow the same pattern.
        /// </summary>
        [DispId(1610874918)]
        Line Line {
            [DispId(1610874918)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610874919)]
        Area Area {
            [DispId(1610874919)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The property is typed GraphicsFont2 rather than a plain font interface, so its members
        /// come from that interface's own declaration.
        /// </summary>
        [DispId(1610874920)]
        GraphicsFont2 Font {
            [DispId(1610874920)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610874921)]
        Marker Marker {
            [DispId(1610874921)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SelectedPoints and FrequencyPoints both return the Markers collection type. Each is read
        /// separately from the server on every access.
        /// </summary>
        [DispId(1610874922)]
        Markers SelectedPoints {
            [DispId(1610874922)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610874923)]
        Markers FrequencyPoints {
            [DispId(1610874923)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610874924)]
        CategorizedOverlaidAttributes CatOvlAttributes {
            [DispId(1610874924)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ValuesCount, VariablesCount and CasesCount are read-only Int32 values. Each read is a
        /// fresh call to the server, so callers looping over them may want to read the count once
        /// before the loop.
        /// </summary>
        [DispId(1610874925)]
        System.Int32 ValuesCount {
            [DispId(1610874925)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610874926)]
        System.Int32 VariablesCount {
            [DispId(1610874926)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// C# callers index the plot directly, as plot[pos]. IndexerName makes this accessor appear
        /// as the Variable property, with a get_Variable accessor, to other .NET languages and to
        /// reflection, while the dispatch id stays the same. This declaration does not fix whether
        /// pos is zero-based or one-based.
        /// </summary>
        [IndexerName("Variable")]
        [DispId(1610874927)]
        Variable this[[In()] int pos] {
            [DispId(1610874927)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A parameterized COM property get written as a plain method, because C# cannot declare
        /// named properties that take arguments. The ActualVar value selects which variable is
        /// returned.
        /// </summary>
        [DispId(1610874928)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_ActualVariable([In()] ActualVar pos);
        
        [DispId(1610874929)]
        PointLabels PointLabels {
            [DispId(1610874929)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610874930)]
        System.Boolean SupportsBrushing {
            [DispId(1610874930)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// flags and UserFlags are out parameters, so the caller does not initialize them and both
        /// values come entirely from the server. SetBrushingInfo takes the same point, flags and
        /// UserFlags layout, which lets a value that was read be written back unchanged.
        /// </summary>
        [DispId(1610874931)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingInfo([In()] int point, out int flags, out int UserFlags);
        
        [DispId(1610874932)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingInfo([In()] int point, [In()] int flags, [In()] int UserFlags);
        
        /// <summary>
        /// Points and flags cross as SAFEARRAYs passed by reference. The element types are not
        /// fixed by this declaration, so the server decides what it accepts, and an element type it
        /// rejects surfaces as an exception at call time. flags comes back as an array produced on
        /// the native side.
        /// </summary>
        [DispId(1610874933)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingFlags([In()] ref System.Array Points, out System.Array flags);
        
        /// <summary>
        /// Here both arrays go in. This is the batch form of SetBrushingInfo, covering several
        /// points in one round trip instead of one call per point.
        /// </summary>
        [DispId(1610874934)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingFlags([In()] ref System.Array Points, [In()] ref System.Array flags);
        
        /// <summary>
        /// data is an out SAFEARRAY whose contents and length are set by the server for the given
        /// point. SetBrushingData takes the same shape back through a ref array.
        /// </summary>
        [DispId(1610874935)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBrushingData([In()] int point, out System.Array data);
        
        [DispId(1610874936)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBrushingData([In()] int point, [In()] ref System.Array data);
        
        /// <summary>
        /// no defaults to 1 when omitted, so plot.get_CategoryVariablesCount() is the same call as
        /// plot.get_CategoryVariablesCount(1). get_CategoryVariable and the category format
        /// accessors use the same default of 1.
        /// </summary>
        [DispId(1610874937)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CategoryVariablesCount([In()][Optional][DefaultParameterValue(1)] int no);
        
        [DispId(1610874938)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CategoryVariable([In()] int pos, [In()][Optional][DefaultParameterValue(1)] int no);
        
        /// <summary>
        /// nSubgraph defaults to 0 rather than 1. A call such as get_CalculatedVariable(2)
        /// therefore reads position 2 with nSubgraph = 0.
        /// </summary>
        [DispId(1610874939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CalculatedVariablesCount([In()][Optional][DefaultParameterValue(0)] int nSubgraph);
        
        [DispId(1610874940)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CalculatedVariable([In()] int pos, [In()][Optional][DefaultParameterValue(0)] int nSubgraph);
        
        /// <summary>
        /// The category format is a parameterized property split into get_ and set_ methods that
        /// share one dispatch id.
        /// </summary>
        [DispId(1610874941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        System.String get_CategoryFormat([In()][Optional][DefaultParameterValue(1)] int no);
        /// <summary>
        /// Because the optional no comes before the required val, C# cannot skip it by position.
        /// Callers must pass no explicitly or give val by name, as in set_CategoryFormat(val: fmt),
        /// which then uses no = 1.
        /// </summary>
        [DispId(1610874941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CategoryFormat([In()][Optional][DefaultParameterValue(1)] int no, [In()] [MarshalAs(UnmanagedType.BStr)] System.String val);
        
        /// <summary>
        /// The ActualFormatType value selects which format is being asked about, and the server
        /// returns whether that format is actually used.
        /// </summary>
        [DispId(1610874943)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_IsFormatActuallyUsed([In()] ActualFormatType Type);
        
        /// <summary>
        /// Each per-case state below (marked, labeled, excluded, hidden, color, marker,
        /// highlighted) is a parameterized property split into get_ and set_ methods that share a
        /// dispatch id. point selects the case and value carries the new state. The pairs are
        /// independent calls, so a read followed by a write is not atomic.
        /// </summary>
        [DispId(1610874944)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_CaseMarked([In()] int point);
        [DispId(1610874944)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseMarked([In()] int point, [In()] System.Boolean value);
        
        [DispId(1610874946)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_CaseLabeled([In()] int point);
        [DispId(1610874946)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseLabeled([In()] int point, [In()] System.Boolean value);
        
        [DispId(1610874948)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_CaseExcluded([In()] int point);
        [DispId(1610874948)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseExcluded([In()] int point, [In()] System.Boolean value);
        
        [DispId(1610874950)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_CaseHidden([In()] int point);
        [DispId(1610874950)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseHidden([In()] int point, [In()] System.Boolean value);
        
        /// <summary>
        /// The color crosses as a plain Int32. Its encoding is whatever the server uses, and
        /// nothing here converts it.
        /// </summary>
        [DispId(1610874952)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Int32 get_CaseColor([In()] int point);
        [DispId(1610874952)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseColor([In()] int point, [In()] System.Int32 value);
        
        /// <summary>
        /// The marker is also a plain Int32, passed through without checking against any marker
        /// list.
        /// </summary>
        [DispId(1610874954)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Int32 get_CaseMarker([In()] int point);
        [DispId(1610874954)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseMarker([In()] int point, [In()] System.Int32 value);
        
        /// <summary>
        /// These two calls take no arguments and act on the whole plot at once, as an alternative
        /// to clearing points one by one through the set_ methods.
        /// </summary>
        [DispId(1610874956)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearBrushingFlags();
        
        [DispId(1610874957)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearHighlightFlags();
        
        /// <summary>
        /// A read-write Boolean that uses the same get/put dispatch pair as the other display
        /// flags.
        /// </summary>
        [DispId(1610874958)]
        System.Boolean DisplayPlot {
            [DispId(1610874958)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874958)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874960)]
        PlotEssence PlotEssence {
            [DispId(1610874960)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The three DataStoreMode arguments, for case names, case states and variables, are chosen
        /// independently of one another. varNumbers crosses as a VARIANT, so the shape it takes is
        /// whatever the server accepts. specOptions defaults to 0 when left out. The spreadsheet
        /// argument is passed as an interface pointer, so the server receives a reference to the
        /// caller's spreadsheet object.
        /// </summary>
        [DispId(1610874961)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LinkToSpreadsheet([In()] [MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In()] DataStoreMode caseNames, [In()] DataStoreMode caseStates, [In()] DataStoreMode variables, [In()] [MarshalAs(UnmanagedType.Struct)] object varNumbers, [In()] [Optional()] [DefaultParameterValue(0)] int specOptions);
        
        [DispId(1610874962)]
        System.Int32 CasesCount {
            [DispId(1610874962)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// SpecialMarker returns a separate Marker object from the Marker property above; each has
        /// its own dispatch id.
        /// </summary>
        [DispId(1610874963)]
        Marker SpecialMarker {
            [DispId(1610874963)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Highlighted state is a separate parameterized property from marked, labeled and the
        /// others, with its own get/set dispatch id.
        /// </summary>
        [DispId(1610874964)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Boolean get_CaseHighlighted([In()] int point);
        [DispId(1610874964)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseHighlighted([In()] int point, [In()] System.Boolean value);
        
        [DispId(1610874966)]
        System.Boolean DisplayValidClassN {
            [DispId(1610874966)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874966)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874968)]
        System.Boolean DisplayPointLabelsNextToAxis {
            [DispId(1610874968)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874968)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874970)]
        System.Boolean DisplayPointLabelsVertical {
            [DispId(1610874970)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874970)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1610874972)]
        System.Boolean TurnOffGradient {
            [DispId(1610874972)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874972)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Only an X tooltip setting is declared in this interface; it crosses as the enum's
        /// integer value.
        /// </summary>
        [DispId(1610874974)]
        PlotToolTipType ToolTipTextX {
            [DispId(1610874974)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610874974)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Returns the PointStates interface as a single object, as an alternative to the per-point
        /// get_ and set_ methods above.
        /// </summary>
        [DispId(1610874976)]
        PointStates PointStates {
            [DispId(1610874976)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This member starts the last block of dispatch ids. Attribute returns the
        /// Plot3DAttributes interface rather than a general attributes type.
        /// </summary>
        [DispId(1610940416)]
        Plot3DAttributes Attribute {
            [DispId(1610940416)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Fits is typed Fits3D, and the Spike3D line below together with its DisplaySpike3D flag
        /// sit in the same block.
        /// </summary>
        [DispId(1610940417)]
        Fits3D Fits {
            [DispId(1610940417)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610940418)]
        Line Spike3D {
            [DispId(1610940418)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610940419)]
        System.Boolean DisplaySpike3D {
            [DispId(1610940419)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610940419)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LabelsConnectingLine, LabelsFrameLine and LabelsFrameArea are separate sub-objects that
        /// are read-only at this level. Callers change them through the returned objects' own
        /// members, not by assigning new ones.
        /// </summary>
        [DispId(1610940421)]
        Line LabelsConnectingLine {
            [DispId(1610940421)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610940422)]
        Line LabelsFrameLine {
            [DispId(1610940422)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610940423)]
        Area LabelsFrameArea {
            [DispId(1610940423)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The per-point label offset crosses as a double. Neither its unit nor its allowed range
        /// is given by this declaration, so values are passed to the server unchecked.
        /// </summary>
        [DispId(1610940424)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Double get_MoveLabelRight([In()] int point);
        [DispId(1610940424)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_MoveLabelRight([In()] int point, [In()] System.Double value);
        
        /// <summary>
        /// This is the last declared member. Appending new members after it leaves every existing
        /// vtable slot in place, while inserting them anywhere above it would not.
        /// </summary>
        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Double get_MoveLabelUp([In()] int point);
        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_MoveLabelUp([In()] int point, [In()] System.Double value);
    }
}
