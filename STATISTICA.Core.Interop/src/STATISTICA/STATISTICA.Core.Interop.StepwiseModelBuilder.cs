using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Types of the host that the Stepwise Model Builder uses. Their Guids, DispIds and enum values are
// not confirmed.
namespace STATISTICA
{
    /// <summary>
    /// Analysis ids of the general designs run on the current spreadsheet; the Stepwise Model Builder casts them to
    /// AnalysisIdentifier. Each is given the id of the module that runs that design.
    /// </summary>
    public enum STAIDENT
    {
        aiGenDesignContinuousCurrSpr = AnalysisIdentifier.scGLM,
        aiGenLogistfailCurrSpr = AnalysisIdentifier.scGLZ,
        aiGenCoxPropHazCurrSpr = AnalysisIdentifier.scCox,
    }

    /// <summary>
    /// What Analysis.Run returns; the Stepwise Model Builder compares it with 1 elsewhere, the value that means the run
    /// finished and its results are ready.
    /// </summary>
    public enum CloseStatus
    {
        SCRSaveOK = 1,
    }

    /// <summary>
    /// How a graph category (StatsGraphsCategory) splits the cases.
    /// </summary>
    public enum TypeOfCategory
    {
        spc2TrueFalse = 0,
        spcCases = 1,
        // names used by sta_net_DMModel; values not confirmed by the type library
        USER_REMOVABLE = 2,
        CAT_INTEGER_MODE = 3,
        UNIQUE_CODES = 4,
        NUMBER_OF_CATEGORIES = 5,
        BOUNDARIES = 6,
        CODE_LIST = 7,
        SUBSETS = 8,
        Automatic = 9,
        Unique = 10,
        Number = 11,
        Boundary = 12,
        Codes = 13,
        MultipleSubsets = 14,
        IntegerValue = 15,
        UniqueValue = 16,
        Category = 17,
        Boundaries = 18,
        Code = 19,
        Subset = 20,
        ioIntegralCat = 21,
        ioUniqueCat = 22,
        ioCategoryCat = 23,
        ioBoundaryCat = 24,
        ioCodesCat = 25,
        ioSubsetsCat = 26,
        TypeOfCategory_IntegerMode = 27,
        TypeOfCategory_UniqueValuesMode = 28,
        TypeOfCategory_Categories = 29,
        TypeOfCategory_Boundaries = 30,
        TypeOfCategory_Codes = 31,
        TypeOfCategory_MultipleSubsets = 32,
        NumericCategories = 33,
        Subsets = 34,
        IntegerCategories = 35,
        UniqueCategories = 36,
        CAT_INTEGER_CODES = 37,
        CAT_UNIQUE = 38,
        CAT_USER_CATEGORY = 39,
        CAT_USER_BOUNDARIES = 40,
        CAT_VALUE_TAB_CODES = 41,
        CAT_MULTIPLE_SUBSETS = 42,
        INTERVALLINTEGER = 43,
        INTERVALUNIQUEVALUE = 44,
        INTERVALCATEGORIES = 45,
        INTERVALBOUNDARIES = 46,
        INTERVALCODES = 47,
        INTERVALSUBSETS = 48,
        tocAllIntegers = 49,
        tocUniqueValues = 50,
        tocCategorical = 51,
        tocBoundaries = 52,
        tocCategorCodes = 53,
        tocMultipleSubsets = 54,
        TypeOfCategoryStandardIntegers = 55,
        TypeOfCategoryStandardUnique = 56,
        TypeOfCategoryStandardSpecifiedNo = 57,
        TypeOfCategoryCustomBoundaries = 58,
        TypeOfCategoryCustomCodes = 59,
        TypeOfCategoryCustomSubsets = 60,
        INTEGER_MODE = 61,
        UNIQUE_VALUES = 62,
        CATEGORIES = 63,
        CODES = 64,
        MULTIPLE_SUBSETS = 65,
        kCategories = 66,
        kBoundaryValues = 67,
        kCodes = 68,
        kMultipleSubsets = 69,
        kIntegerMode = 70,
        kUniqueValues = 71,
        tocInteger = 72,
        tocUnique = 73,
        tocEqualSize = 74,
        tocCodes = 75,
        tocSubsets = 76,
        kTypeOfCode = 77,
        kTypeOfMulSubset = 78,
        kTypeOfInteger = 79,
        kTypeOfUnique = 80,
        kTypeOfCategory = 81,
        kTypeOfBoundary = 82,
        Integer = 83,
        UniqueValues = 84,
        Categories = 85,
        cpp_integer = 86,
        cpp_unique = 87,
        cpp_categories = 88,
        cpp_boundaries = 89,
        cpp_codes = 90,
        cpp_subsets = 91,
        tcIntervalIntegers = 92,
        tcIntervalUnique = 93,
        tcIntervalCategories = 94,
        tcIntervalBoundaries = 95,
        tcIntervalCodes = 96,
        kCategory = 97,
        UserSpecifiedBoundary = 98,
        kCode = 99,
        IntegerMode = 100,
        dmpCategoryInterval = 101,
        dmpCategoryUniqueValues = 102,
        dmpCategoryCategories = 103,
        dmpCategoryBoundaries = 104,
        dmpCategoryCode = 105,
        dmpCategorySubsets = 106,
        N = 107,
        tcInternal = 108,
        tcUnique = 109,
        tcCategories = 110,
        tcBoundaries = 111,
        tcCodes = 112,
        tcSubset = 113,
        tcatInterval = 114,
        tcatUnique = 115,
        tcatCat = 116,
        tcatBoundaries = 117,
        tcatCodes = 118,
        tcatSubsets = 119,
        tc_Intervals = 120,
        tc_Unique = 121,
        tc_Categories = 122,
        tc_Boundaries = 123,
        tc_Codes = 124,
        tc_Subsets = 125,
        kInteger = 126,
        kUnique = 127,
        kInCategories = 128,
        kInBoundaries = 129,
        kFromCodes = 130,
        UniquesCategory = 131,
        SpecifyNumberOfIntervals = 132,
        SpecifyRange = 133,
        UseCodes = 134,
        MultipleSubsetsCategory = 135,
        stInteger = 136,
        stUnique = 137,
        stCategories = 138,
        stBoundaries = 139,
        stCategory = 140,
        stSubsets = 141,
        AllUniqueValues = 142,
        SpecifyNumber = 143,
        SpecifyBoundaries = 144,
        UsingTextCodes = 145,
        UsingSubsets = 146,
        STA_catvar_integer = 147,
        STA_catvar_unique = 148,
        STA_catvar_category = 149,
        STA_catvar_boundary = 150,
        STA_catvar_code = 151,
        scIntegerMode = 152,
        scUniqueValues = 153,
        scCategories = 154,
        scBoundaries = 155,
        scCodes = 156,
        scMultipleSubsets = 157,
        Interval = 158,
        Specified = 159,
        TypeOfCategoryIntegerMode = 160,
        TypeOfCategoryUniqueValues = 161,
        TypeOfCategoryCategories = 162,
        TypeOfCategoryBoundaries = 163,
        TypeOfCategorySubsets = 164,
        TypeOfCategoryCodes = 165,
        Default = 166,
    }

    /// <summary>
    /// Sort order of the unique values of a category.
    /// </summary>
    public enum CatUniqueSortOrder
    {
        scusoAscending = 0,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CUS_UNSORTED = 1,
        CUS_ASCENDING_ORDER = scusoAscending,
        CUS_DESCENDING_ORDER = 3,
        UnSorted = 4,
        Ascending = scusoAscending,
        Descending = 6,
        Unsorted = 7,
        scCatUniqueSort_None = 8,
        scCatUniqueSort_Higher2Lower = 9,
        scCatUniqueSort_Lower2Higher = scusoAscending,
        CatUniqueSortOrder_Unsorted = 11,
        CatUniqueSortOrder_AscendingSort = scusoAscending,
        CatUniqueSortOrder_DescendingSort = 13,
        Unsort = 14,
        CAT_UNSORTED = 15,
        CAT_SORTED_ASCENDING = scusoAscending,
        CAT_SORTED_DESCENDING = 17,
        CATUNIQUESORT_NOSORT = 18,
        CATUNIQUESORT_ASCENDING = scusoAscending,
        CATUNIQUESORT_DESCENDING = 20,
        cusNoSort = 21,
        cusAscending = scusoAscending,
        cusDescending = 23,
        NoSort = 24,
        CATEGORIES_AS_ENCOUNTERED = 25,
        CATEGORIES_ASCENDING = scusoAscending,
        CATEGORIES_DESCENDING = 27,
        kCategoryUnsorted = 28,
        kAscending = scusoAscending,
        kDescending = 30,
        tosOriginal = 31,
        tosAscending = scusoAscending,
        tosDescending = 33,
        kCatUniqueNone = 34,
        kCatUniqueAsc = scusoAscending,
        kCatUniqueDesc = 36,
        cpp_unsorted = 37,
        cpp_ascending = scusoAscending,
        cpp_descending = 39,
        csoUnsorted = 40,
        csoSortAscending = scusoAscending,
        csoSortDescending = 42,
        Vertical = 43,
        dmpUncoded = 44,
        dmpAsc = scusoAscending,
        dmpDesc = 46,
        tcUnsorted = 47,
        tcSortAsc = scusoAscending,
        tcSortDesc = 49,
        cusUnsorted = 50,
        cusAsc = scusoAscending,
        cusDesc = 52,
        cus_Unsorted = 53,
        cus_Ascending = scusoAscending,
        cus_Descending = 55,
        kUnsorted = 56,
        CatUnSorted = 57,
        CatAscending = scusoAscending,
        CatDescending = 59,
        stOriginal = 60,
        stAscending = scusoAscending,
        stDescending = 62,
        STA_cus_nosort = 63,
        STA_cus_ascending = scusoAscending,
        STA_cus_descending = 65,
        scUnsorted = 66,
        scAscending = scusoAscending,
        scDescending = 68,
        CatUniqueSortNone = 69,
        CatUniqueSortAsc = scusoAscending,
        CatUniqueSortDesc = 71,
        CatUniqueSortOrderUnsorted = 72,
        CatUniqueSortOrderAscending = scusoAscending,
        CatUniqueSortOrderDescending = 74,
        Default = 75,
        Asc = scusoAscending,
        Desc = 77,
    }

    /// <summary>
    /// The 2D scatterplot dialog. Graphs, Options and CategoryOne come from
    /// PlotGraphCreation.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C110-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Scatterplots2D : PlotGraphCreation
    {
        [DispId(1610809344)]
        string Variables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809346)]
        TypeOfFit FitType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [param: In] set; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic DisplayRSquare { get; set; }
        dynamic DisplayCorrelationAndP { get; set; }
        dynamic DisplayRegressionEquation { get; set; }
        dynamic ShowPointWithImage { get; set; }
        dynamic ImageUsage { get; set; }
        dynamic set_ImageFileName(object p1 = null, object p2 = null);
        dynamic set_ImageUpdate(object p1 = null, object p2 = null);
        dynamic set_ImageTransparentBackground(object p1 = null, object p2 = null);
        dynamic set_ImageSizeOption(object p1 = null, object p2 = null);
        dynamic set_ImageHorizontalSize(object p1 = null, object p2 = null);
        dynamic set_ImageVerticalSize(object p1 = null, object p2 = null);
        dynamic GraphType { get; set; }
        dynamic Ellipse { get; set; }
        dynamic EllipseCoefficient { get; set; }
        dynamic RegressionBands { get; set; }
        dynamic RegressionBandsLevel { get; set; }
        dynamic EnableMultipleSubsets { get; set; }
        dynamic set_MultipleSubsetsType(object p1 = null, object p2 = null);
        dynamic set_MultipleSubsets(object p1 = null, object p2 = null);
    }

    /// <summary>
    /// The 2D box plot dialog (box plots and categorized means).
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C111-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BoxPlot2D : PlotGraphCreation
    {
        [DispId(1610809344)]
        string DependentVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809346)]
        StatsGraphsCategory Intervals { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610809347)]
        TypeOfBoxPlot GraphType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [param: In] set; }

        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610809348)]
        BoxPlotMode BoxMode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809348)] set; }

        [DispId(1610809349)]
        bool ConnectMiddlePoint { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809349)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809349)] set; }

        [DispId(1610809350)]
        bool DisplayFTestAndP { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809350)] set; }

        [DispId(1610809351)]
        bool DisplayKruskalWallisTest { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809351)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809351)] set; }

        [DispId(1610809352)]
        TypeOfFit FitType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809352)] set; }

        [DispId(1610809353)]
        bool FrequencySeverityPlot { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809353)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809353)] set; }

        [DispId(1610809354)]
        BoxJitterOption Jitter { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809354)] set; }

        [DispId(1610809355)]
        double JitterWidth { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809355)] set; }

        [DispId(1610809356)]
        MeanBoxValueType MeanBoxValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809356)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809356)] set; }

        [DispId(1610809357)]
        MeanWhiskerValueType MeanWhiskerValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809357)] set; }

        [DispId(1610809358)]
        MedianBoxValueType MedianBoxValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809358)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809358)] set; }

        [DispId(1610809359)]
        MedianWhiskerValueType MedianWhiskerValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809359)] set; }

        [DispId(1610809360)]
        bool MiddlePointPooledVariance { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809360)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809360)] set; }

        [DispId(1610809361)]
        MidPointStyle MiddlePointStyle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809361)] set; }

        [DispId(1610809362)]
        MidPoint MiddlePointValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809362)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809362)] set; }

        [DispId(1610809363)]
        Outlier Outliers { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809363)] set; }

        [DispId(1610809364)]
        double OutliersCoefficient { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809364)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809364)] set; }

        [DispId(1610809365)]
        bool RowWiseCoefficients { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809365)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809365)] set; }

        [DispId(1610809366)]
        bool ShowRawData { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809366)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809366)] set; }

        [DispId(1610809367)]
        double TrimDistribExtremes { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809367)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809367)] set; }

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double get_BoxCoefficient([In] MidPoint Index);

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_BoxCoefficient([In] MidPoint Index, [In] double pVal);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double get_WhiskerCoefficient([In] MidPoint Index);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_WhiskerCoefficient([In] MidPoint Index, [In] double pVal);

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic MultipleBoxLayout { get; set; }
    }
}
