/*
 * Declares the early-bound COM interface for a 3D scatterplot object, so managed code can read and
 * change its label, style and display settings, its line, area, marker and font objects, its
 * variables, per-case states and per-point label offsets. None of the members has a managed body.
 * Each call goes through the runtime callable wrapper, which marshals strings as BSTRs, object
 * parameters as VARIANTs and arrays as SAFEARRAYs. Returned COM objects come back as other
 * interfaces. Properties that need an argument are declared as get_/set_ method pairs that share
 * one DispId. Members are listed in non-decreasing DispId order, and early-bound calls use that
 * same declaration order as their slot order.
 */
namespace SolteNor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using STATISTICA;

    /// <summary>
    /// ComImport marks the interface as implemented by a COM object. Casting a wrapper to it calls
    /// QueryInterface with the Guid below, so that Guid must match the interface identifier the COM
    /// server exposes, or the cast throws InvalidCastException. No InterfaceType attribute is
    /// given, so the runtime treats the interface as dual, and early-bound calls go to vtable slots
    /// in declaration order. The runtime does not put a base COM interface's members into this
    /// vtable, so the leading 0x6002 and 0x6003 members hold the first slots. Inserting, removing
    /// or reordering any member shifts every slot after it. The SuppressMessage attributes affect
    /// only code analysis.
    /// </summary>
    [ComImport]
    [Guid("C9E2B0B3-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("StyleCop.Documentation", "SA1650", Justification = "Migrated from C++.")]
    [TypeLibType(4160)]
    public interface Plot3DScatterplot : Plot
    {
        /// <summary>
        /// The Interface return marshaling wraps the returned COM pointer as _Application, and each
        /// read is a separate call into the COM object.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020000)] get; }

        /// <summary>
        /// Parent is typed object and marshaled as IDispatch, so the caller gets a late-bound
        /// wrapper and has to cast it or use dynamic to reach a specific interface.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020001)] get; }

        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and releases the native
        /// copy, so callers have nothing to free.
        /// </summary>
        [DispId(0x60020002)]
        [SuppressMessage("Microsoft.Usage", "CA2214")]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020003)] get; }

        /// <summary>
        /// In COM interop a bool return is marshaled as VARIANT_BOOL by default, and the wrapper
        /// converts it to true or false.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsCustomized();

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ActivateStyle();

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DefaultStyle();

        /// <summary>
        /// Marshaling object as UnmanagedType.Struct sends the argument as a VARIANT. With
        /// [Optional] a C# caller may leave it out, and then Type.Missing is passed, which reaches
        /// the COM side as a VARIANT marking the argument as not supplied.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyToStyle([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020008)] get; }

        /// <summary>
        /// LocalID is the only member in the 0x6003 DispId range. It sits between the 0x6002
        /// members and the 0x6004 members, and its slot depends on that position.
        /// </summary>
        [DispId(0x60030000)]
        int LocalID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60030000)] get; }

        /// <summary>
        /// The property's hex DispId 0x60040000 and the accessors' decimal 1610874880 are the same
        /// number. Late-bound callers find the getter and setter by that id, so both must change
        /// together. Read-write properties like this one take two consecutive DispIds, which is why
        /// the next member starts at 0x60040002.
        /// </summary>
        [DispId(0x60040000)]
        PlotStyle Style
        {
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter passes the PlotStyle as an interface pointer, and because it is marked In
            // only, nothing is copied back into the caller's reference.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [DispId(1610874880)]
            set;
        }

        /// <summary>
        /// 0x60040002 equals the accessors' 1610874882. Names and any strings given to the setter
        /// are sent as BSTRs.
        /// </summary>
        [DispId(0x60040002)]
        [SuppressMessage("Microsoft.Naming", "CA1720")]
        string PlotName
        {
            [DispId(1610874882)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [SuppressMessage("Microsoft.Usage", "CA2214")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610874882)]
            set;
        }

        /// <summary>
        /// This property and the Display* flags after it are read-write bools marshaled as
        /// VARIANT_BOOL. Each one steps the DispId by two, for example 0x60040004 = 1610874884 and
        /// then 0x60040006 = 1610874886.
        /// </summary>
        [DispId(0x60040004)]
        bool DisplayPointLabels
        {
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874884)]
            set;
        }

        [DispId(0x60040006)]
        bool DisplayPointTextLabels
        {
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874886)]
            set;
        }

        /// <summary>
        /// The X, Y, Z, V, Weight, Percentage, Counts and ClassNames flags keep stepping by two,
        /// from 0x60040008 up to 0x60040016, with the hex and decimal forms matching on every
        /// accessor.
        /// </summary>
        [DispId(0x60040008)]
        bool DisplayPointLabelsX
        {
            [DispId(1610874888)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874888)]
            set;
        }

        [DispId(0x6004000a)]
        bool DisplayPointLabelsY
        {
            [DispId(1610874890)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874890)]
            set;
        }

        [DispId(0x6004000c)]
        bool DisplayPointLabelsZ
        {
            [DispId(1610874892)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874892)]
            set;
        }

        [DispId(0x6004000e)]
        bool DisplayPointLabelsV
        {
            [DispId(1610874894)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874894)]
            set;
        }

        [DispId(0x60040010)]
        bool DisplayPointLabelsWeight
        {
            [DispId(1610874896)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874896)]
            set;
        }

        [DispId(0x60040012)]
        bool DisplayPointLabelsPercentage
        {
            [DispId(1610874898)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874898)]
            set;
        }

        [DispId(0x60040014)]
        bool DisplayPointLabelsCounts
        {
            [DispId(1610874900)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874900)]
            set;
        }

        [DispId(0x60040016)]
        bool DisplayPointLabelsClassNames
        {
            [DispId(1610874902)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874902)]
            set;
        }

        /// <summary>
        /// The PlotLegendType enum crosses the COM boundary as its underlying integer, so a value
        /// the enum does not name is passed through unchanged.
        /// </summary>
        [DispId(0x60040018)]
        PlotLegendType LegendType
        {
            [DispId(1610874904)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874904)]
            set;
        }

        [DispId(0x6004001a)]
        bool DisplayMarkers
        {
            [DispId(1610874906)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874906)]
            set;
        }

        [DispId(0x6004001c)]
        bool DisplayLine
        {
            [DispId(1610874908)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874908)]
            set;
        }

        [DispId(0x6004001e)]
        bool DisplayArea
        {
            [DispId(1610874910)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874910)]
            set;
        }

        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are read-write strings marshaled as BSTR in
        /// both directions. The interface sets no rule on their content.
        /// </summary>
        [DispId(0x60040020)]
        string LabelsFormat
        {
            [DispId(1610874912)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [SuppressMessage("Microsoft.Usage", "CA2214")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610874912)]
            set;
        }

        [DispId(0x60040022)]
        string PercentFormat
        {
            [DispId(1610874914)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [SuppressMessage("Microsoft.Usage", "CA2214")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610874914)]
            set;
        }

        [DispId(0x60040024)]
        string CountsFormat
        {
            [DispId(1610874916)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [SuppressMessage("Microsoft.Usage", "CA2214")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610874916)]
            set;
        }

        /// <summary>
        /// Read-only members from here use one DispId each instead of two, for example 0x60040026 =
        /// 1610874918 and then Area at 0x60040027.
        /// </summary>
        [DispId(0x60040026)]
        Line Line { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610874918)] get; }

        [DispId(0x60040027)]
        Area Area { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610874919)] get; }

        [DispId(0x60040028)]
        GraphicsFont2 Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874920)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040029)]
        Marker Marker { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610874921)] get; }

        /// <summary>
        /// SelectedPoints and FrequencyPoints return the same Markers interface under different
        /// DispIds, 0x6004002a and 0x6004002b.
        /// </summary>
        [DispId(0x6004002a)]
        Markers SelectedPoints { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874922)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6004002b)]
        Markers FrequencyPoints { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610874923)] get; }

        [DispId(0x6004002c)]
        CategorizedOverlaidAttributes CatOvlAttributes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610874924)] get; }

        [DispId(0x6004002d)]
        int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874925)] get; }

        [DispId(0x6004002e)]
        int VariablesCount { [DispId(1610874926)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// IndexerName("Variable") compiles this indexer as get_Variable, so COM and other
        /// languages see a property named Variable that takes pos. Its DispId is 0x6004002f =
        /// 1610874927. The shown code places no bound on pos and passes it through as is.
        /// </summary>
        [DispId(0x6004002f)]
        [IndexerName("Variable")]
        Variable this[[In] int pos]
        {
            [DispId(1610874927)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// C# cannot declare a named property that takes arguments, so this read-only property is a
        /// plain method marked SpecialName. It takes an ActualVar enum value instead of an index
        /// and has no setter, so the next DispId is 0x60040031.
        /// </summary>
        [DispId(0x60040030)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_ActualVariable([In] ActualVar pos);

        [DispId(0x60040031)]
        PointLabels PointLabels { [DispId(1610874929)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SupportsBrushing is read-only. The brushing get and set calls that follow are separate
        /// members and do not check it.
        /// </summary>
        [DispId(0x60040032)]
        bool SupportsBrushing { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874930)] get; }

        /// <summary>
        /// The two out ints are written only by the COM side for the given point. SetBrushingInfo
        /// takes the same three values as inputs, so one read followed by one write round-trips a
        /// point's brushing info.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Migrated from C++.")]
        [SuppressMessage("Microsoft.Performance", "CA1821", Justification = "Migrated from C++.")]
        [DispId(0x60040033)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);

        [DispId(0x60040034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);

        /// <summary>
        /// Points is passed as a SAFEARRAY by ref but marked In only, so changes the COM side makes
        /// to it are not copied back. The flags array is created by the COM side, and its element
        /// type and length are set there.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Migrated from C++.")]
        [DispId(0x60040035)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);

        /// <summary>
        /// Both arrays go in by ref as In only, so the SAFEARRAYs reach the COM side and nothing
        /// returns through them.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Migrated from C++.")]
        [DispId(0x60040036)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);

        /// <summary>
        /// The data array for one point is produced by the COM side. SetBrushingData takes an array
        /// of the same kind back, passed by ref but In only.
        /// </summary>
        [DispId(0x60040037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBrushingData([In] int point, out Array data);

        [DispId(0x60040038)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBrushingData([In] int point, [In] ref Array data);

        /// <summary>
        /// no defaults to 1 here and in get_CategoryVariable, so a caller who omits it in both
        /// calls is counting and reading the same category set.
        /// </summary>
        [DispId(0x60040039)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CategoryVariablesCount([In] int no = 1);

        [DispId(0x6004003a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CategoryVariable([In] int pos, [In] int no = 1);

        /// <summary>
        /// nSubgraph defaults to 0, unlike the category members' 1, so omitting it in
        /// get_CalculatedVariablesCount and get_CalculatedVariable addresses subgraph 0 in both.
        /// </summary>
        [DispId(0x6004003b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CalculatedVariablesCount([In] int nSubgraph = 0);

        [DispId(0x6004003c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);

        /// <summary>
        /// get_CategoryFormat and set_CategoryFormat share DispId 0x6004003d and together form one
        /// COM property that takes an argument.
        /// </summary>
        [DispId(0x6004003d)]
        [SuppressMessage("Microsoft.Naming", "CA1720")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In] int no = 1);

        /// <summary>
        /// Under the COM property-put convention the new value comes last, so val follows no.
        /// DefaultParameterValue(1) gives no the same default as the getter.
        /// </summary>
        [DispId(0x6004003d)]
        [SuppressMessage("Microsoft.Naming", "CA1720")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [MarshalAs(UnmanagedType.BStr)] [In] string val);

        /// <summary>
        /// This read-only property takes an ActualFormatType value and returns VARIANT_BOOL as
        /// bool. It has no setter, so the next DispId is 0x60040040.
        /// </summary>
        [DispId(0x6004003f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);

        /// <summary>
        /// Each get_/set_Case* pair from here shares one DispId and takes a point index, for
        /// example 0x60040040 for both CaseMarked accessors. The next pair then starts two higher,
        /// at 0x60040042.
        /// </summary>
        [DispId(0x60040040)]
        [SuppressMessage("Microsoft.Naming", "CA1720")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseMarked([In] int point);

        /// <summary>
        /// The value argument comes after point, following the property-put order, and is marshaled
        /// as VARIANT_BOOL.
        /// </summary>
        [DispId(0x60040040)]
        [SuppressMessage("Microsoft.Naming", "CA1720")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);

        [DispId(0x60040042)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseLabeled([In] int point);

        [DispId(0x60040042)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);

        [DispId(0x60040044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseExcluded([In] int point);

        [DispId(0x60040044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);

        [DispId(0x60040046)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseHidden([In] int point);

        [DispId(0x60040046)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseHidden([In] int point, [In] bool value);

        /// <summary>
        /// CaseColor and CaseMarker carry plain ints per point. This interface defines no encoding
        /// for them and passes them unchanged.
        /// </summary>
        [DispId(0x60040048)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CaseColor([In] int point);

        [DispId(0x60040048)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseColor([In] int point, [In] int value);

        [DispId(0x6004004a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CaseMarker([In] int point);

        [DispId(0x6004004a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseMarker([In] int point, [In] int value);

        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags take no arguments and are two separate calls
        /// with consecutive DispIds, 0x6004004c and 0x6004004d.
        /// </summary>
        [DispId(0x6004004c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearBrushingFlags();

        [DispId(0x6004004d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearHighlightFlags();

        /// <summary>
        /// 0x6004004e equals the accessors' 1610874958. As a read-write property it takes two ids,
        /// so PlotEssence follows at 0x60040050.
        /// </summary>
        [DispId(0x6004004e)]
        bool DisplayPlot
        {
            [DispId(1610874958)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874958)]
            set;
        }

        [DispId(0x60040050)]
        PlotEssence PlotEssence { [DispId(1610874960)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// This is the only member with no member-level DispId attribute. Its 1610874961 is
        /// 0x60040051, which fills the gap between PlotEssence at 0x60040050 and CasesCount at
        /// 0x60040052. varNumbers is sent as a VARIANT, the three DataStoreMode values go as
        /// integers, and specOptions defaults to 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874961)]
        void LinkToSpreadsheet([MarshalAs(UnmanagedType.Interface)] [In] _Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [MarshalAs(UnmanagedType.Struct)] [In] object varNumbers, [In] int specOptions = 0);

        [DispId(0x60040052)]
        int CasesCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874962)] get; }

        [DispId(0x60040053)]
        Marker SpecialMarker { [DispId(1610874963)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// get_CaseHighlighted and set_CaseHighlighted share DispId 0x60040054, in the same
        /// per-point pattern as the Case* pairs above.
        /// </summary>
        [DispId(0x60040054)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseHighlighted([In] int point);

        [DispId(0x60040054)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseHighlighted([In] int point, [In] bool value);

        [DispId(0x60040056)]
        bool DisplayValidClassN
        {
            [DispId(1610874966)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874966)]
            set;
        }

        [DispId(0x60040058)]
        bool DisplayPointLabelsNextToAxis
        {
            [DispId(1610874968)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874968)]
            set;
        }

        /// <summary>
        /// The hex is written in upper case here, but the value is the same kind of number:
        /// 0x6004005A = 1610874970.
        /// </summary>
        [DispId(0x6004005A)]
        bool DisplayPointLabelsVertical
        {
            [DispId(1610874970)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874970)]
            set;
        }

        [DispId(0x6004005C)]
        bool TurnOffGradient
        {
            [DispId(1610874972)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874972)]
            set;
        }

        /// <summary>
        /// PlotToolTipType crosses as its underlying integer, like LegendType.
        /// </summary>
        [DispId(0x6004005E)]
        [SuppressMessage("Microsoft.Naming", "CA1716")]
        PlotToolTipType ToolTipTextX
        {
            [DispId(1610874974)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610874974)]
            set;
        }

        /// <summary>
        /// PointStates is the last member in the 0x6004 range, at 0x60040060 = 1610874976.
        /// </summary>
        [DispId(0x60040060)]
        PointStates PointStates { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610874976)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispIds move to the 0x6005 range here, where 0x60050000 = 1610940416. These members
        /// return attribute, fit and line objects through Interface marshaling.
        /// </summary>
        [DispId(0x60050000)]
        Plot3DAttributes Attribute { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610940416)] get; }

        [DispId(0x60050001)]
        Fits3D Fits { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610940417)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(0x60050002)]
        Line Spike3D { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610940418)] get; }

        /// <summary>
        /// DisplaySpike3D at 0x60050003 = 1610940419 is a read-write bool. The Line it relates to
        /// by name comes from Spike3D at 0x60050002.
        /// </summary>
        [DispId(0x60050003)]
        bool DisplaySpike3D
        {
            [DispId(1610940419)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [DispId(1610940419)]
            set;
        }

        /// <summary>
        /// LabelsConnectingLine, LabelsFrameLine and LabelsFrameArea are read-only and take
        /// consecutive ids from 0x60050005 to 0x60050007, returning Line, Line and Area.
        /// </summary>
        [DispId(0x60050005)]
        Line LabelsConnectingLine { [DispId(1610940421)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60050006)]
        Line LabelsFrameLine { [DispId(1610940422)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60050007)]
        Area LabelsFrameArea { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610940423)] get; }

        /// <summary>
        /// Per-point label offsets are doubles. get_MoveLabelRight and set_MoveLabelRight share
        /// 0x60050008, and this interface defines no unit or range for the value.
        /// </summary>
        [DispId(0x60050008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_MoveLabelRight([In] int point);

        [DispId(0x60050008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_MoveLabelRight([In] int point, [In] double value);

        /// <summary>
        /// MoveLabelUp repeats the MoveLabelRight pattern at 0x6005000a, with both accessors
        /// sharing that id.
        /// </summary>
        [DispId(0x6005000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_MoveLabelUp([In] int point);

        [DispId(0x6005000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_MoveLabelUp([In] int point, [In] double value);
    }
}
