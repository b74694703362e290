namespace STATISTICA
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Interfaces that this library's members return or take. Their Guids are not confirmed.

    [ComImport]
    [Guid("69A02D44-4559-53F2-9EE2-E583185863B3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BackgroundImage
    {
    }

    [ComImport]
    [Guid("86D89860-DE6A-52F3-A9FF-0519AF8926D0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CaseWeight
    {
        // Called by the Reporting Table; their DispIds are not confirmed.
        [DispId(1610743808)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743808)] set; }

        /// <summary>The weight variable (name or number).</summary>
        [DispId(1610743810)]
        object Variable { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610743810)] set; }

        /// <summary>The host's case weight dialog.</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Edit();
    }

    [ComImport]
    [Guid("9210CBE1-EDA1-530D-A260-9D10CD80ACC2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface DBTable
    {
    }

    [ComImport]
    [Guid("1B51BE17-46FB-5931-B7D8-9C3EF965C7BD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphOption
    {
    }

    [ComImport]
    [Guid("4B730902-AAF8-5499-B071-A4C6B2F54427")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface InDBAnalyticsInfo
    {
        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InDBQueryHelper get_InDBQueryHelper([In] bool bCreateIfNotExist = true);

        [DispId(1610743809)]
        string Query { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] set; }
    }

    [ComImport]
    [Guid("3A036DD6-11C9-5C8B-9E7F-7361AA67A526")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface MacroOption
    {
    }

    [ComImport]
    [Guid("56F0F888-7DC6-5525-AF74-0C746434BF5F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface MonitorInfo
    {
    }

    [ComImport]
    [Guid("5F002245-DA90-56B0-B9E2-FB98568F3089")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NamedProperties : INamedProperties
    {
    }

    [ComImport]
    [Guid("A6856B6D-9F96-55C9-9767-1CC897A295B0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface OutputOption
    {
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743808)]
        string WorkbookPath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] set; }

        [DispId(1610743809)]
        AnalysisOutputPlacement Placement { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743809)] set; }

        [DispId(1610743810)]
        bool AutoPlaceResultInWorkbook { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743810)] set; }
    }

    [ComImport]
    [Guid("26574ED1-1BB1-57E8-9C56-C97605D2131E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface QueryParameters
    {
    }

    [ComImport]
    [Guid("7BF290D9-7837-5613-AABF-82F432A608B3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StatsGraphsCategory
    {
        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610743808)]
        bool EnableCategory { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743808)] set; }

        [DispId(1610743809)]
        TypeOfCategory CategoryType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743809)] set; }

        [DispId(1610743810)]
        string Variable { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] set; }

        [DispId(1610743811)]
        string Codes { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743811)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743811)] set; }

        [DispId(1610743812)]
        CatUniqueSortOrder CatUniqueSort { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743812)] set; }

        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610743813)]
        bool AutoCategory { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743813)] set; }

        [DispId(1610743814)]
        string Boundary { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743814)] set; }

        [DispId(1610743815)]
        TypeBoundaryDef BoundaryDefinition { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743815)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743815)] set; }

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_Categories();

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Categories([In] int pVal);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MultipleSubsets([In] int Index);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_MultipleSubsets([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        TypeOfSubset get_MultipleSubsetsType([In] int Index);

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_MultipleSubsetsType([In] int Index, [In] TypeOfSubset pVal);
    }

    [ComImport]
    [Guid("670B5081-52F9-593F-A52A-41BF9DF2691B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StatsGraphsOptions
    {
        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610743808)]
        bool DisplayDefaultTitle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743808)] set; }

        [DispId(1610743809)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] set; }

        [DispId(1610743810)]
        bool AttachLargeData { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743810)] set; }

        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610743811)]
        object CaseLabelsVariable { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743811)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)][DispId(1610743811)] set; }

        [DispId(1610743812)]
        PlotCoordinate CoordinateSystem { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743812)] set; }

        [DispId(1610743813)]
        CaseLabelType DisplayCaseLabels { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743813)] set; }

        [DispId(1610743814)]
        bool DisplayCaseLabelsOnOff { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743814)] set; }

        [DispId(1610743815)]
        bool DisplayDefaultFootnote { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743815)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743815)] set; }

        [DispId(1610743816)]
        FitExpressionOption DisplayFitExpressionInTitle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743816)] set; }

        [DispId(1610743817)]
        bool DisplayProgressBar { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743817)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743817)] set; }

        [DispId(1610743818)]
        bool DisplayTextValuesAsAxisValues { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743818)] set; }

        [DispId(1610743819)]
        string Footnote { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743819)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743819)] set; }

        [DispId(1610743820)]
        LogOption LogBase { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743820)] set; }

        [DispId(1610743821)]
        PolynomialOrderType PolynomialOrder { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743821)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743821)] set; }

        [DispId(1610743822)]
        bool RandomSampling { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743822)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743822)] set; }

        [DispId(1610743823)]
        int RandomSamplingSubsetPercent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743823)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743823)] set; }

        [DispId(1610743824)]
        int RandomSamplingSubsetSize { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743824)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743824)] set; }

        [DispId(1610743825)]
        SpreadsheetAutoUpdateMethod SpreadSheetUpdateMethod { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743825)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743825)] set; }

        [DispId(1610743826)]
        PositionOfTitle TitlePosition { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743826)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743826)] set; }

        [DispId(1610743827)]
        bool UpdateFromDialogWhenDataChanged { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743827)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743827)] set; }

        [DispId(1610743828)]
        PlotOrientation XYAxisPosition { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743828)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743828)] set; }

        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ScaleType get_AxisType([In] ScaleAxis Axis);

        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_AxisType([In] ScaleAxis Axis, [In] ScaleType pVal);

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic RandomSamplingMethod { get; set; }
        dynamic AutoUpdateType { get; set; }
    }

    [ComImport]
    [Guid("93B8D4F2-330D-5B0A-BFAC-B2BC7270B5F5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TextValuesManager
    {
    }

    [ComImport]
    [Guid("EA192AE7-743A-5DEA-B713-4EB7D072805D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface WorkbookOption
    {
    }
}
