/*
 * Declares managed views of COM automation interfaces and the integer enums they exchange: a grid
 * border, 2D and 3D histogram graph definitions, an application event helper and a library
 * factory. No interface has a body; each is ComImport, so the runtime forwards every call to the
 * underlying COM object, either through its vtable in declaration order or late-bound through
 * IDispatch by DispId. The histograms hang off an _Application and hand out sub-objects (options,
 * selection condition, categories, intervals) as further COM interfaces, while plain settings
 * cross as bools, strings and enum codes. Only the enum integers reach the server, so their
 * numeric values matter, not their names.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STATISTICA
{
    /// <summary>
    /// Dual and dispatchable, so the object can be driven through its vtable, where member order
    /// fixes the slots, or late-bound by DispId; DefaultMember makes Value, the DispId 0 member,
    /// the one a late-bound caller gets when it uses the object without naming a member.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A078-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Value")]
    public interface GridBorder
    {
        /// <summary>
        /// Value and LinePattern share the GridLinePattern type but are separate members with
        /// separate ids, and nothing in this declaration ties one to the other.
        /// </summary>
        [DispId(0)]
        GridLinePattern Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] set; }

        [DispId(1610743810)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent comes back as a bare IDispatch object, unlike the histograms, where Parent is
        /// typed as _Application.
        /// </summary>
        [DispId(1610743811)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743812)]
        GridLinePattern LinePattern { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In] set; }

        /// <summary>
        /// Color crosses as a plain int; how a colour is packed into it is not set by this
        /// declaration.
        /// </summary>
        [DispId(1610743814)]
        int Color { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
    }
    /// <summary>
    /// Implicit numbering gives scGridNoLine 0 through scGridDashDotDotLine 6; these integers are
    /// what Value and LinePattern exchange, so reordering members changes the codes sent.
    /// </summary>
    public enum GridLinePattern
    {
        scGridNoLine,
        scGridSolidThinLine,
        scGridSolidMediumLine,
        scGridSolidThickLine,
        scGridDottedLine,
        scGridDashDotLine,
        scGridDashDotDotLine,
    }
    /// <summary>
    /// Application through OverlaidCat use ids 1610743808 to 1610743820, a block Histogram3D
    /// repeats exactly, while histogram-specific members start higher at 1610809344; late-bound
    /// calls look members up by these ids, so they must match the server's.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A02E-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Histogram2D : PlotGraphCreation
    {
        [DispId(1610743808)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743809)]
        _Application Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Graphs is returned as an untyped IDispatch object, so callers must cast it or use late
        /// binding to work with it.
        /// </summary>
        [DispId(1610743811)]
        object Graphs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743812)]
        string GraphStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610743814)]
        string DocumentStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610743816)]
        StatsGraphsOptions Options { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743817)]
        SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743818)]
        StatsGraphsCategory CategoryOne { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743819)]
        StatsGraphsCategory CategoryTwo { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743820)]
        bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] [param: In] set; }

        [DispId(1610809344)]
        bool DisplayShapiroWilkTest { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] set; }

        [DispId(1610809346)]
        bool DisplayDescriptiveStatistics { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [param: In] set; }

        [DispId(1610809348)]
        bool DisplayTotalCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [param: In] set; }

        [DispId(1610809350)]
        bool DisplayKolmogorovSmirnovTest { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] [param: In] set; }

        [DispId(1610809352)]
        TypeOfHistogram GraphType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] [param: In] set; }

        [DispId(1610809354)]
        TypeOfHistogramFit FitType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] [param: In] set; }

        /// <summary>
        /// Variables is split into get_ and set_ methods because the getter returns a BSTR string
        /// while the setter takes a VARIANT, and one C# property cannot give its accessors
        /// different types; both share DispId 1610809356.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809356)]
        string get_Variables();
        /// <summary>
        /// MarshalAs Struct sends the argument as a VARIANT, so any object convertible to a VARIANT
        /// is marshalled and its meaning is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// Intervals is read-only; interval settings are changed through the returned
        /// StatsGraphsCategory object rather than by assignment.
        /// </summary>
        [DispId(1610809358)]
        StatsGraphsCategory Intervals { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610809359)]
        TypeOfHistogramShowing ShowingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] [param: In] set; }

        [DispId(1610809361)]
        bool BreakBetweenColumns { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] [param: In] set; }

        [DispId(1610809363)]
        bool ShowPercentages { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] [param: In] set; }

        [DispId(1610809365)]
        bool ShowCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)] [param: In] set; }

        /// <summary>
        /// The server receives only the integer code of the HistogramYAxisOption assigned here.
        /// </summary>
        [DispId(1610809367)]
        HistogramYAxisOption YAxisOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)] [param: In] set; }

        [DispId(1610809369)]
        bool Pareto { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)] [param: In] set; }
    }
    /// <summary>
    /// Shares its first block of members and ids with Histogram2D, but equal names in the two
    /// interfaces need not mean equal ids: DisplayTotalCount is 1610809348 in both, while Variables
    /// is 1610809344 here and 1610809356 there.
    /// </summary>
    [ComImport]
    [Guid("C9E2A044-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Histogram3D : PlotGraphCreation
    {
        [DispId(1610743808)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743809)]
        _Application Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610743811)]
        object Graphs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743812)]
        string GraphStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610743814)]
        string DocumentStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610743816)]
        StatsGraphsOptions Options { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743817)]
        SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743818)]
        StatsGraphsCategory CategoryOne { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743819)]
        StatsGraphsCategory CategoryTwo { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743820)]
        bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] [param: In] set; }

        /// <summary>
        /// Same split pattern as Histogram2D: string out, VARIANT in, one DispId for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809344)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// One interval object per axis replaces the single Intervals of the 2D histogram; both are
        /// read-only references configured in place.
        /// </summary>
        [DispId(1610809346)]
        StatsGraphsCategory IntervalsX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610809347)]
        StatsGraphsCategory IntervalsY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610809348)]
        bool DisplayTotalCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [param: In] set; }

        [DispId(1610809350)]
        bool DisplayChiSquare { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] [param: In] set; }
    }
    /// <summary>
    /// The first four members are implicitly 0 to 3 and numbering continues, so YAXIS_FREQUENCY is
    /// 4, Show_fitted_frequency_counts is 11 and THYO_Density is 12; the explicit 13 below equals
    /// the next implicit value, so there is no gap or duplicate.
    /// </summary>
    public enum HistogramYAxisOption
    {
        scLeftNumber,
        scLeftPercent,
        scLeftPercentRightNumber,
        scLeftNumberRightPercent,
        // named by the graph node view models
        YAXIS_FREQUENCY,
        YAXIS_PERCENT,
        YAXIS_PROBABILITY,
        YAXIS_CUMULATIVE,
        Counts,
        Percentages,
        Fraction_Probability,
        Show_fitted_frequency_counts,
        // named by the Stepwise Model Builder; values not confirmed
        THYO_Density,
        // names used by sta_net_DMModel; values not confirmed by the type library
        SAME_RANGE_FOR_ALL_OUTPUT_PAGES = 13,
        HYAO_FREQUENCY = 14,
        HYAO_PERCENTAGE = 15,
        HYAO_FRACTION = 16,
        HYAO_COUNT = 17,
        Frequency = 18,
        Percent = 19,
        CumulativeFrequency = 20,
        CumulativePercent = 21,
    }
    /// <summary>
    /// Codes run scHorzLeft 0, scHorzRight 1, scHorzCenter 2, scHorzAuto 3; right precedes center,
    /// so the values are not an ordered left-to-right scale.
    /// </summary>
    public enum HorizontalAlignment
    {
        scHorzLeft,
        scHorzRight,
        scHorzCenter,
        scHorzAuto,
    }
    /// <summary>
    /// Hidden from type-library browsers; Connect receives the application, and Disconnect takes no
    /// argument, so the helper itself keeps whatever Connect attached to.
    /// </summary>
    [ComImport]
    [Guid("062F76F8-96C4-4127-A163-19D0026C3534")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IApplicationEventHelper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Connect([MarshalAs(UnmanagedType.Interface)] _Application pApp);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
    }
    /// <summary>
    /// The two modes are 0 and 1; 0, the first, is also what an unset field of this type holds.
    /// </summary>
    public enum IDPUpdateMode
    {
        scIDPUpdateDefault,
        scIDPUpdateOracleNative,
    }
    /// <summary>
    /// Hidden and restricted in the type library; its single member returns an _Application shaped
    /// by the flags passed in.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDispatchable)]
    [Guid("0D66B8ED-C1FB-406C-A0AC-50477F1C9BED")]
    public interface ILibraryFactory
    {
        /// <summary>
        /// args is Optional and sent as a VARIANT, so a C# caller may leave it out and the compiler
        /// passes Type.Missing in its place.
        /// </summary>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _Application CreateInstance([In] CreateInstanceFlags flags, [Optional][In][MarshalAs(UnmanagedType.Struct)] object args);
    }
}
