/*
 * Declares the managed view of a COM dual interface for a three-dimensional histogram plot, so
 * .NET code can read and change that plot through either vtable calls or IDispatch. Every member
 * is an InternalCall stub with no managed body: the runtime forwards each call to the native
 * object and marshals strings as BSTRs, interface results as COM interface pointers and object
 * arguments as VARIANTs. The early members cover general plot settings, variables, brushing and
 * per-case states, and the last block adds the 3D-specific parts. Indexed properties appear as
 * paired get_/set_ methods that share one DispId.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport with no coclass means instances come only from casting COM objects handed out by
    /// the host, and the Guid must match the IID the native object answers QueryInterface with, or
    /// the cast throws InvalidCastException. FDual lets the runtime bind early through the vtable,
    /// so members must stay in their declared order; moving, inserting or removing one shifts every
    /// later slot and makes calls land on the wrong native method.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C9E2B0B6-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Plot3DHistogram : Plot
    {
        /// <summary>
        /// DispIds fall into four blocks spaced 65536 apart, starting at 1610743808, 1610809344,
        /// 1610874880 and 1610940416. Within a block a read-only property uses one number and a
        /// read/write property uses two, so Style at 1610874880 is followed by PlotName at
        /// 1610874882.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Comes back as a bare IDispatch inside an object rather than as a typed interface, so
        /// callers reach its members through late binding (dynamic) or by casting to an interface
        /// the returned object implements.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only here; PlotName further down is the writable name.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsCustomized, ActivateStyle and DefaultStyle take no arguments; any effect they have is
        /// decided entirely on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// The parameter is Optional with no default value, so a C# caller may omit it and the
        /// compiler passes Type.Missing, which the marshaler sends as a missing VARIANT argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The only member in the 1610809344 block, which sits between the first block (1610743808
        /// onward) and the large 1610874880 block.
        /// </summary>
        [DispId(1610809344)]
        int LocalID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            get;
        }

        /// <summary>
        /// The getter and setter share DispId 1610874880 and differ only in the COM invoke kind;
        /// the setter passes the new PlotStyle across as an interface pointer.
        /// </summary>
        [DispId(1610874880)]
        PlotStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Both directions marshal as BSTR, so the marshaler allocates the native string on set and
        /// frees the returned one after copying it on get.
        /// </summary>
        [DispId(1610874882)]
        string PlotName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This and the following DisplayPointLabels* flags are independent read/write booleans,
        /// each using two consecutive DispIds (1610874884, 1610874886 and so on up to 1610874902).
        /// </summary>
        [DispId(1610874884)]
        bool DisplayPointLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            [param: In]
            set;
        }

        [DispId(1610874886)]
        bool DisplayPointTextLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            [param: In]
            set;
        }

        [DispId(1610874888)]
        bool DisplayPointLabelsX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874888)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874888)]
            [param: In]
            set;
        }

        [DispId(1610874890)]
        bool DisplayPointLabelsY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874890)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874890)]
            [param: In]
            set;
        }

        [DispId(1610874892)]
        bool DisplayPointLabelsZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874892)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874892)]
            [param: In]
            set;
        }

        [DispId(1610874894)]
        bool DisplayPointLabelsV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874894)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874894)]
            [param: In]
            set;
        }

        [DispId(1610874896)]
        bool DisplayPointLabelsWeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874896)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874896)]
            [param: In]
            set;
        }

        [DispId(1610874898)]
        bool DisplayPointLabelsPercentage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874898)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874898)]
            [param: In]
            set;
        }

        [DispId(1610874900)]
        bool DisplayPointLabelsCounts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874900)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874900)]
            [param: In]
            set;
        }

        [DispId(1610874902)]
        bool DisplayPointLabelsClassNames
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874902)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874902)]
            [param: In]
            set;
        }

        /// <summary>
        /// The getter and setter exchange the PlotLegendType enum by value, with no MarshalAs
        /// override.
        /// </summary>
        [DispId(1610874904)]
        PlotLegendType LegendType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874904)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874904)]
            [param: In]
            set;
        }

        [DispId(1610874906)]
        bool DisplayMarkers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874906)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874906)]
            [param: In]
            set;
        }

        [DispId(1610874908)]
        bool DisplayLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874908)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874908)]
            [param: In]
            set;
        }

        [DispId(1610874910)]
        bool DisplayArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874910)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874910)]
            [param: In]
            set;
        }

        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are three separate format strings; each is
        /// sent and returned as a BSTR.
        /// </summary>
        [DispId(1610874912)]
        string LabelsFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874912)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874912)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610874914)]
        string PercentFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874914)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874914)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610874916)]
        string CountsFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874916)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874916)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Line, Area, Font and Marker are read-only: callers change these attributes by setting
        /// properties on the returned interface, not by replacing the object.
        /// </summary>
        [DispId(1610874918)]
        Line Line
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874918)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874919)]
        Area Area
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874919)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874920)]
        GraphicsFont2 Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874920)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874921)]
        Marker Marker
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874921)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SelectedPoints and FrequencyPoints both return the Markers interface but have distinct
        /// DispIds (1610874922 and 1610874923), so they are two different collections.
        /// </summary>
        [DispId(1610874922)]
        Markers SelectedPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874922)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874923)]
        Markers FrequencyPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874923)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874924)]
        CategorizedOverlaidAttributes CatOvlAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874924)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each count read is a separate call across the COM boundary, so a loop should read the
        /// count once before iterating rather than on every pass.
        /// </summary>
        [DispId(1610874925)]
        int ValuesCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874925)]
            get;
        }

        [DispId(1610874926)]
        int VariablesCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874926)]
            get;
        }

        /// <summary>
        /// IndexerName changes the metadata name from Item to Variable, so C# code still writes
        /// plot[pos] while reflection and other languages see a property called Variable; IDispatch
        /// clients find it by DispId 1610874927.
        /// </summary>
        [IndexerName("Variable")]
        [DispId(1610874927)]
        Variable this[[In] int pos]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874927)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A parameterized read-only property written as a SpecialName method because C# allows
        /// just one indexer per type; the position is an ActualVar enum value rather than an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Variable get_ActualVariable([In] ActualVar pos);

        [DispId(1610874929)]
        PointLabels PointLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874929)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only flag, placed just before the group of methods that get and set brushing
        /// information.
        /// </summary>
        [DispId(1610874930)]
        bool SupportsBrushing
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874930)]
            get;
        }

        /// <summary>
        /// Per-point form: one call reads or writes the flags and user flags of a single point;
        /// both values come back through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874931)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874932)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);

        /// <summary>
        /// Batched form of the per-point brushing methods: the point list goes in an array passed
        /// by reference even though it is marked In, and the flags array comes back through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874933)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874934)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);

        /// <summary>
        /// Brushing data for one point travels as an array: GetBrushingData returns it through an
        /// out parameter and SetBrushingData takes it by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874935)]
        void GetBrushingData([In] int point, out Array data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874936)]
        void SetBrushingData([In] int point, [In] ref Array data);

        /// <summary>
        /// The default for no is 1, and get_CategoryVariable takes the same no as its second
        /// argument, so a count call and the item calls that follow it should pass the same no.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874937)]
        [SpecialName]
        int get_CategoryVariablesCount([In] int no = 1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Variable get_CategoryVariable([In] int pos, [In] int no = 1);

        /// <summary>
        /// Here the default is 0, not 1, so omitting the argument on a calculated-variable call and
        /// on a category-variable call selects different index values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874939)]
        [SpecialName]
        int get_CalculatedVariablesCount([In] int nSubgraph = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874940)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);

        /// <summary>
        /// The getter and setter share DispId 1610874941, which is why the next member jumps to
        /// 1610874943.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874941)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        string get_CategoryFormat([In] int no = 1);
        /// <summary>
        /// COM property-put order puts the index before the new value, and C# forbids "= 1" on a
        /// parameter that precedes a required one, so the default of 1 is written with Optional and
        /// DefaultParameterValue; C# callers still have to pass no, or name val explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874941)]
        [SpecialName]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// Takes an ActualFormatType enum value; the parameter named Type is unrelated to
        /// System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874943)]
        [SpecialName]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);

        /// <summary>
        /// Marked, Labeled, Excluded and Hidden each form a get_/set_ pair keyed by point and
        /// sharing one DispId, and the pairs step by 2 (1610874944, 1610874946, 1610874948,
        /// 1610874950).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874944)]
        [SpecialName]
        bool get_CaseMarked([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874944)]
        [SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874946)]
        [SpecialName]
        bool get_CaseLabeled([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874946)]
        [SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874948)]
        [SpecialName]
        bool get_CaseExcluded([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874948)]
        [SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874950)]
        [SpecialName]
        bool get_CaseHidden([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874950)]
        [SpecialName]
        void set_CaseHidden([In] int point, [In] bool value);

        /// <summary>
        /// Color and marker per case are plain ints passed by value; their meaning is defined by
        /// the native object, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874952)]
        [SpecialName]
        int get_CaseColor([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874952)]
        [SpecialName]
        void set_CaseColor([In] int point, [In] int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874954)]
        [SpecialName]
        int get_CaseMarker([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874954)]
        [SpecialName]
        void set_CaseMarker([In] int point, [In] int value);

        /// <summary>
        /// Neither method takes arguments, so they act on every point of the plot at once rather
        /// than on a chosen set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874956)]
        void ClearBrushingFlags();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874957)]
        void ClearHighlightFlags();

        /// <summary>
        /// The getter and setter share DispId 1610874958.
        /// </summary>
        [DispId(1610874958)]
        bool DisplayPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874958)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874958)]
            [param: In]
            set;
        }

        [DispId(1610874960)]
        PlotEssence PlotEssence
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874960)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// caseNames, caseStates and variables each pick a DataStoreMode independently, varNumbers
        /// goes across as a VARIANT so it can hold whatever shape the native method accepts, and
        /// specOptions defaults to 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874961)]
        void LinkToSpreadsheet([In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In, MarshalAs(UnmanagedType.Struct)] object varNumbers, [In] int specOptions = 0);

        /// <summary>
        /// Read-only case count, separate from ValuesCount and VariablesCount above.
        /// </summary>
        [DispId(1610874962)]
        int CasesCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874962)]
            get;
        }

        [DispId(1610874963)]
        Marker SpecialMarker
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874963)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Another case-state pair like CaseMarked, but it stays here because members follow vtable
        /// order, not topic; regrouping it with the others would break early-bound calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874964)]
        [SpecialName]
        bool get_CaseHighlighted([In] int point);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874964)]
        [SpecialName]
        void set_CaseHighlighted([In] int point, [In] bool value);

        [DispId(1610874966)]
        bool DisplayValidClassN
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874966)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874966)]
            [param: In]
            set;
        }

        [DispId(1610874968)]
        bool DisplayPointLabelsNextToAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874968)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874968)]
            [param: In]
            set;
        }

        [DispId(1610874970)]
        bool DisplayPointLabelsVertical
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874970)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874970)]
            [param: In]
            set;
        }

        [DispId(1610874972)]
        bool TurnOffGradient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874972)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874972)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read/write enum using DispIds 1610874974 and 1610874975.
        /// </summary>
        [DispId(1610874974)]
        PlotToolTipType ToolTipTextX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874974)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874974)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only; returns the PointStates interface pointer.
        /// </summary>
        [DispId(1610874976)]
        PointStates PointStates
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874976)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Start of the 1610940416 block, which holds the 3D-specific members; any new 3D member
        /// belongs after FaceZ so that existing slots and DispIds stay unchanged.
        /// </summary>
        [DispId(1610940416)]
        Plot3DSequentialAttributes Attribute
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940416)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610940417)]
        Line Spike3D
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940417)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610940418)]
        Special3DAttributes Spec3DAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940418)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610940419)]
        Line Border
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940419)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// FaceX, FaceY and FaceZ each return a separate Area object, while Spike3D and Border
        /// above return Line objects; all five are read-only and are changed through the returned
        /// interface.
        /// </summary>
        [DispId(1610940420)]
        Area FaceX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940420)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610940421)]
        Area FaceY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940421)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610940422)]
        Area FaceZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940422)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

    }
}
