/*
 * Declares the managed face of a COM dual interface for a pie plot, so .NET code can call the plot
 * object through its vtable or late-bound through IDispatch. No member has a managed body. Each is
 * an InternalCall stub that the runtime routes to the COM object, turning strings into BSTRs,
 * object parameters into VARIANTs, interface types into interface pointers and Array into
 * SAFEARRAYs. None uses PreserveSig, so a failing HRESULT surfaces as an exception and each
 * declared return type stands for the out-retval value. Parameterized properties appear as
 * get_/set_ method pairs that share a DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// ComImport means instances are never created in managed code. They come from COM objects cast
    /// to this type, and the cast asks the object for the Guid below, so a changed Guid makes the
    /// cast fail. FDual with FDispatchable lets the same object be called through the vtable or
    /// through IDispatch by DispId. The vtable is built only from the members declared here, in
    /// declaration order, so reordering, inserting or removing a member shifts every later slot and
    /// sends calls to the wrong server method.
    /// </summary>
    [ComImport]
    [Guid("C9E2B0B2-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotPie : Plot2D
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, so every read
        /// yields a managed reference to the live server object rather than a copy of its state.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch and typed object, so the caller gets no compile-time type: it
        /// must cast to a known interface or use late binding to reach the parent's members.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only here. PlotName further down is the member with a setter, so renaming goes
        /// through PlotName and not through Name.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Without PreserveSig the bool is the out-retval value of the COM call, and a failing
        /// HRESULT throws instead of returning false.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        /// inStyle is an optional VARIANT. When a C# caller omits it, the compiler supplies
        /// Type.Missing, which travels as a missing-argument VARIANT rather than as null.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The DispIds jump to a new run here, and another begins at Style. Late-bound callers
        /// reach members only by these numbers, so each one must stay exactly as the server defines
        /// it.
        /// </summary>
        [DispId(1610809344)]
        int LocalID
        {
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Getter and setter share one DispId. Under IDispatch they are told apart by the kind of
        /// invoke, not by a separate id, which holds for every read/write property below.
        /// </summary>
        [DispId(1610874880)]
        PlotStyle Style
        {
            [DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874880)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Settable, unlike Name above. The string crosses as a BSTR in both directions.
        /// </summary>
        [DispId(1610874882)]
        string PlotName
        {
            [DispId(1610874882)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874882)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Starts a run of independent read/write boolean switches, each with its own DispId.
        /// Setting one goes through its own COM call and leaves the others untouched.
        /// </summary>
        [DispId(1610874884)]
        bool DisplayPointLabels
        {
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874884)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874886)]
        bool DisplayPointTextLabels
        {
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874886)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874888)]
        bool DisplayPointLabelsX
        {
            [DispId(1610874888)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874888)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874890)]
        bool DisplayPointLabelsY
        {
            [DispId(1610874890)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874890)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874892)]
        bool DisplayPointLabelsZ
        {
            [DispId(1610874892)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874892)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874894)]
        bool DisplayPointLabelsV
        {
            [DispId(1610874894)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874894)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874896)]
        bool DisplayPointLabelsWeight
        {
            [DispId(1610874896)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874896)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874898)]
        bool DisplayPointLabelsPercentage
        {
            [DispId(1610874898)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874898)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874900)]
        bool DisplayPointLabelsCounts
        {
            [DispId(1610874900)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874900)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874902)]
        bool DisplayPointLabelsClassNames
        {
            [DispId(1610874902)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874902)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// PlotLegendType is an enum, so only its underlying integer crosses the boundary. A cast
        /// integer that the enum does not name is passed through unchanged and left for the server
        /// to accept or reject.
        /// </summary>
        [DispId(1610874904)]
        PlotLegendType LegendType
        {
            [DispId(1610874904)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874904)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874906)]
        bool DisplayMarkers
        {
            [DispId(1610874906)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874906)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874908)]
        bool DisplayLine
        {
            [DispId(1610874908)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874908)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874910)]
        bool DisplayArea
        {
            [DispId(1610874910)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874910)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are separate BSTR properties, so each label
        /// kind keeps its own format text.
        /// </summary>
        [DispId(1610874912)]
        string LabelsFormat
        {
            [DispId(1610874912)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874912)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874914)]
        string PercentFormat
        {
            [DispId(1610874914)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874914)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874916)]
        string CountsFormat
        {
            [DispId(1610874916)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874916)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Names the property after its type, which C# allows. Inside the interface, Line refers to
        /// the type when used as a type and to the property when used as a value. Area, Marker and
        /// PointLabels follow the same pattern.
        /// </summary>
        [DispId(1610874918)]
        Line Line
        {
            [DispId(1610874918)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874919)]
        Area Area
        {
            [DispId(1610874919)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874920)]
        GraphicsFont2 Font
        {
            [DispId(1610874920)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874921)]
        Marker Marker
        {
            [DispId(1610874921)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SelectedPoints and FrequencyPoints share the Markers type but have separate DispIds, so
        /// each returns its own collection object.
        /// </summary>
        [DispId(1610874922)]
        Markers SelectedPoints
        {
            [DispId(1610874922)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874923)]
        Markers FrequencyPoints
        {
            [DispId(1610874923)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874924)]
        CategorizedOverlaidAttributes CatOvlAttributes
        {
            [DispId(1610874924)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ValuesCount and VariablesCount are read-only. The indexer below takes a position, and
        /// this interface declares no range check of its own.
        /// </summary>
        [DispId(1610874925)]
        int ValuesCount
        {
            [DispId(1610874925)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874926)]
        int VariablesCount
        {
            [DispId(1610874926)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IndexerName makes the indexer's metadata name Variable, so C# callers write plot[pos]
        /// while IDispatch callers see a property called Variable under DispId 1610874927.
        /// </summary>
        [IndexerName("Variable")]
        [DispId(1610874927)]
        Variable this[[In] int pos]
        {
            [DispId(1610874927)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SpecialName marks this as a parameterized property getter that C# cannot express as a
        /// named property, so C# calls it as a method: plot.get_ActualVariable(someActualVar).
        /// </summary>
        [DispId(1610874928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        Variable get_ActualVariable([In] ActualVar pos);

        [DispId(1610874929)]
        PointLabels PointLabels
        {
            [DispId(1610874929)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874930)]
        bool SupportsBrushing
        {
            [DispId(1610874930)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both flag values come back through out parameters from one COM call. SetBrushingInfo
        /// below writes the same pair for a single point.
        /// </summary>
        [DispId(1610874931)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);

        [DispId(1610874932)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);

        /// <summary>
        /// Points is passed as a SAFEARRAY by reference but marked In, so only the caller's array
        /// goes in. The flags array is produced by the server and handed back through the out
        /// parameter.
        /// </summary>
        [DispId(1610874933)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);

        /// <summary>
        /// Both arrays go in by reference with In. This member has no out value, so the call
        /// returns nothing beyond success or an exception.
        /// </summary>
        [DispId(1610874934)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);

        /// <summary>
        /// The data array is returned per point. SetBrushingData below takes the array by reference
        /// for the same point index.
        /// </summary>
        [DispId(1610874935)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBrushingData([In] int point, out Array data);

        [DispId(1610874936)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBrushingData([In] int point, [In] ref Array data);

        /// <summary>
        /// The defaults differ: get_CategoryVariablesCount() sends no = 1, while
        /// get_CalculatedVariablesCount() further down sends nSubgraph = 0. A caller that omits the
        /// argument on both gets these two different values.
        /// </summary>
        [DispId(1610874937)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CategoryVariablesCount([In] int no = 1);

        /// <summary>
        /// pos comes first and no second with a default of 1, so get_CategoryVariable(2) asks for
        /// position 2 with no = 1.
        /// </summary>
        [DispId(1610874938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        Variable get_CategoryVariable([In] int pos, [In] int no = 1);

        [DispId(1610874939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CalculatedVariablesCount([In] int nSubgraph = 0);

        [DispId(1610874940)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);

        /// <summary>
        /// Shares DispId 1610874941 with set_CategoryFormat. Together they form one parameterized
        /// property, indexed by no, that is read and written as a pair of methods.
        /// </summary>
        [DispId(1610874941)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CategoryFormat([In] int no = 1);

        /// <summary>
        /// The optional no comes before the required val, so C# cannot skip it by position.
        /// set_CategoryFormat(val: "x") uses a named argument and sends no = 1 from
        /// DefaultParameterValue.
        /// </summary>
        [DispId(1610874941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CategoryFormat([In][Optional][DefaultParameterValue(1)] int no, [In][MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// ActualFormatType is an enum passed as its underlying integer. The result is a plain bool
        /// from the out-retval.
        /// </summary>
        [DispId(1610874943)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);

        /// <summary>
        /// Begins the per-point state pairs: CaseMarked, CaseLabeled, CaseExcluded, CaseHidden,
        /// CaseColor and CaseMarker. In each pair, getter and setter share a DispId and take the
        /// point index first, so writing one point's state is a separate COM call per point.
        /// </summary>
        [DispId(1610874944)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_CaseMarked([In] int point);

        [DispId(1610874944)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);

        [DispId(1610874946)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_CaseLabeled([In] int point);

        [DispId(1610874946)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);

        [DispId(1610874948)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_CaseExcluded([In] int point);

        [DispId(1610874948)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);

        [DispId(1610874950)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_CaseHidden([In] int point);

        [DispId(1610874950)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseHidden([In] int point, [In] bool value);

        /// <summary>
        /// Color travels as a raw int. Its encoding is set by the server, and this declaration
        /// neither checks nor converts it.
        /// </summary>
        [DispId(1610874952)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CaseColor([In] int point);

        [DispId(1610874952)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseColor([In] int point, [In] int value);

        [DispId(1610874954)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CaseMarker([In] int point);

        [DispId(1610874954)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseMarker([In] int point, [In] int value);

        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags take no point index. Each is a single COM
        /// call, as opposed to the per-point setters that would need one call per point.
        /// </summary>
        [DispId(1610874956)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearBrushingFlags();

        [DispId(1610874957)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearHighlightFlags();

        [DispId(1610874958)]
        bool DisplayPlot
        {
            [DispId(1610874958)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874958)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Returns an interface pointer, so repeated reads hand back managed wrappers over the
        /// server's object rather than snapshots.
        /// </summary>
        [DispId(1610874960)]
        PlotEssence PlotEssence
        {
            [DispId(1610874960)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Three DataStoreMode enum values select modes for case names, case states and variables.
        /// varNumbers is a required VARIANT here, unlike the optional one in CopyToStyle, so a
        /// managed array passed in becomes a SAFEARRAY inside it. specOptions defaults to 0 when
        /// omitted.
        /// </summary>
        [DispId(1610874961)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LinkToSpreadsheet([In][MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In][MarshalAs(UnmanagedType.Struct)] object varNumbers, [In] int specOptions = 0);

        [DispId(1610874962)]
        int CasesCount
        {
            [DispId(1610874962)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610874963)]
        Marker SpecialMarker
        {
            [DispId(1610874963)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Joins the per-point pairs above: the getter and setter share DispId 1610874964 and take
        /// the point index first.
        /// </summary>
        [DispId(1610874964)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_CaseHighlighted([In] int point);

        [DispId(1610874964)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CaseHighlighted([In] int point, [In] bool value);

        [DispId(1610874966)]
        bool DisplayValidClassN
        {
            [DispId(1610874966)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874966)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874968)]
        bool DisplayPointLabelsNextToAxis
        {
            [DispId(1610874968)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874968)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874970)]
        bool DisplayPointLabelsVertical
        {
            [DispId(1610874970)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874970)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874972)]
        bool TurnOffGradient
        {
            [DispId(1610874972)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874972)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// PlotToolTipType crosses as its underlying integer, like the other enum properties.
        /// </summary>
        [DispId(1610874974)]
        PlotToolTipType ToolTipTextX
        {
            [DispId(1610874974)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610874974)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874976)]
        PointStates PointStates
        {
            [DispId(1610874976)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Another DispId run starts here. The ids must stay as declared for late-bound callers, as
        /// with the earlier runs.
        /// </summary>
        [DispId(1610940416)]
        bool IgnoreMissingData
        {
            [DispId(1610940416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610940416)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610940418)]
        PlotLineType LineType
        {
            [DispId(1610940418)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610940418)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The axis assignment is a parameterized property keyed by a Plot2DScale value. The getter
        /// and setter share DispId 1610940420 and are called as methods.
        /// </summary>
        [DispId(1610940420)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);

        [DispId(1610940420)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);

        /// <summary>
        /// Same keying as get_AxisAssignment, but the value is a plain int instead of the
        /// Plot2DAxAssign enum.
        /// </summary>
        [DispId(1610940422)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CustomAxisAssignment([In] Plot2DScale scale);

        [DispId(1610940422)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);

        [DispId(1610940424)]
        PicturePoints PicturePoints
        {
            [DispId(1610940424)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610940425)]
        bool IgnoreOutOfFrame
        {
            [DispId(1610940425)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610940425)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Typed Plot2DAttributes. The PlotPieAttributes property at the end cannot reuse this name
        /// in the same interface, so it carries the _2 suffix and its own DispId.
        /// </summary>
        [DispId(1610940427)]
        Plot2DAttributes Attribute
        {
            [DispId(1610940427)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610940428)]
        bool DrawOutOfFrameBox
        {
            [DispId(1610940428)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610940428)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610940430)]
        Line LabelsConnectingLine
        {
            [DispId(1610940430)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610940431)]
        Line LabelsFrameLine
        {
            [DispId(1610940431)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610940432)]
        Area LabelsFrameArea
        {
            [DispId(1610940432)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Label offsets are per point and stored as doubles. MoveLabelRight and MoveLabelUp are
        /// separate pairs, so moving a label on both axes takes two setter calls.
        /// </summary>
        [DispId(1610940433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        double get_MoveLabelRight([In] int point);

        [DispId(1610940433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_MoveLabelRight([In] int point, [In] double value);

        [DispId(1610940435)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        double get_MoveLabelUp([In] int point);

        [DispId(1610940435)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_MoveLabelUp([In] int point, [In] double value);

        /// <summary>
        /// Each conversion handles one coordinate per call. Mapping a point from plot to graph
        /// units means calling PlotToGraphUnitsX and PlotToGraphUnitsY separately, and the
        /// GraphToPlotUnits pair goes the other way.
        /// </summary>
        [DispId(1610940437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double PlotToGraphUnitsX([In] double value);

        [DispId(1610940438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double PlotToGraphUnitsY([In] double value);

        [DispId(1610940439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GraphToPlotUnitsX([In] double value);

        [DispId(1610940440)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GraphToPlotUnitsY([In] double value);

        /// <summary>
        /// The C# name differs from Attribute only because of the clash. Calls through the vtable
        /// go by slot and late-bound calls by DispId 1611005952, so the suffix never reaches the
        /// server.
        /// </summary>
        [DispId(1611005952)]
        PlotPieAttributes Attribute_2
        {
            [DispId(1611005952)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Last vtable slot. Any member the server adds beyond this must be declared after it,
        /// never earlier, or every slot that follows would shift.
        /// </summary>
        [DispId(1611005953)]
        PieSettings PieSettings
        {
            [DispId(1611005953)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
