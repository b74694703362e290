namespace STATISTICA
{
    // Graph enumerations that the graph node view models (048) use and that no decompiled copy holds.
    // Only the member names those files use are known; each gets the next value from zero. The
    // view models store the value, map it to a list index and write it to their XML.

    public enum TypeBoundaryDef
    {
        bdConstant = 0,
        bdClassical = 1,
        bd_FromMin = 2,
        bd_ToMax = 3,
        REGULAR_BOUNDARIES = 4,
        EXPLICIT_BOUNDARIES = 5,
        BoundaryCuts = 6,
        BoundaryPoints = 7,
        BOUNDARY_RULE_BELOW = 8,
        BOUNDARY_RULE_ABOVE = 9,
        BD_CATEGORIES = 10,
        BD_INTERVALS = 11,
        tb_Cutpoints = 12,
        tb_MinMaxInterval = 13,
        BoundariesIntervalEnds = 14,
        BoundariesMidpoints = 15,
        BdLower = 16,
        BdUpper = 17,
        AllIncluded = 18,
        LowerExcluded = 19,
        BOUNDARY_POINTS = 20,
        BOUNDARY_LIMITS = 21,
        tbdInputRange = 22,
        tbdBoxPlotRange = 23,
        specifyInterval = 24,
        enterUpperBoundaries = 25,
        boundaryDef_LowerLimit = 26,
        boundaryDef_UpperLimit = 27,
        L = 28,
        R = 29,
        CategoryRangeCodes = 30,
        UpperBoundaries = 31,
        lower = 32,
        upper = 33,
        BdefText = 34,
        BdefUpper = 35,
        BoundaryUse = 36,
        BoundaryText = 37,
        TypeDef_BoundariesIntervals = 38,
        TypeDef_Midpoints = 39,
        DEFN_VALUESBEOWLIMIT = 40,
        DEFN_VALUESWITHINLIMITS = 41,
    }

    public enum ScaleType
    {
        NumericVar = 0,
        LogScale = 1,
        Integers = 2,
        IntByPower = 3,
        CaseNumber = 4,
    }

    public enum CaseLabelType
    {
        CategoryText = 0,
        CaseNumbers = 1,
        VariableText = 2,
    }

    public enum ScaleAxis
    {
        AxisXLower = 0,
        AxisYLeft = 1,
        AxisXUpper = 2,
        AxisYRight = 3,
    }

    public enum PlotCoordinate
    {
        PlotCartesian = 0,
        PlotPolar = 1,
    }

    public enum FitExpressionOption
    {
        OptionLinearFit = 0,
        OptionDisable = 1,
        OptionPolynomialFit = 2,
    }

    public enum MidPoint
    {
        bv_Median = 0,
        mp_MiddlePoint_MeanConfInterval = 1,
        bv_Mean = 2,
        bbv_Median_25thAnd75thPercentiles = 3,
        MIDPOINT_MEDIAN = 4,
        MIDPOINT_MEAN = 5,
        Median = 6,
        Mean = 7,
        GeoMean = 8,
        GeoMedian = 9,
        mp_Mean = 10,
        mp_Median = 11,
        mp_GeometricMean = 12,
        mp_Fitted = 13,
        MidPoint_PERCDIST = 14,
        Mean_ConfInterval = 15,
        Median_ConfInterval = 16,
        MEDIAN = 17,
        MEAN = 18,
        MEAN_DISPLAY_MEDIAN = 19,
        MEDIAN_DISPLAY_MEAN = 20,
    }

    public enum MidPointStyle
    {
        mps_MiddlePoint_Column = 0,
        mps_MiddlePoint_Point = 1,
        Point = 2,
        Line = 3,
        mps_FilledSquare = 4,
        mps_OpenCircle = 5,
        Pt = 6,
        Box = 7,
        Dot = 8,
    }

    public enum BoxJitterOption
    {
        boj_None = 0,
        boj_Random = 1,
        boj_Uniform = 2,
        Off = 3,
        Fixed = 4,
        Random = 5,
        bjo_Off = 6,
        bjo_Normal = 7,
        bjo_Uniform = 8,
        BoxJitterOption_OFF = 9,
        None = 10,
        UserSpecifiedHeight = 11,
        UserSpecifiedWidth = 12,
        Dither = 13,
        Proportional = 14,
        Center = 15,
    }

    public enum TypeOfBoxPlot
    {
        tobp_XrangeYIncrease = 0,
        tobp_yRangeXIncrease = 1,
        tobp_xRangeYIncrease = 2,
        tobp_XrangeYRange = 3,
        tobp_YrangeXrange = 4,
        VertBar = 5,
        VertCross = 6,
        VertRange = 7,
        VertPlot = 8,
        VertCandle = 9,
        tpbx_Columns = 10,
        tpbx_HiLowClose = 11,
        tpbx_Whiskers = 12,
        Box = 13,
        HiLowClose = 14,
        ColumnAndError = 15,
        Hyper_Cube_Style = 16,
        Bar_With_Whiskers = 17,
        Box_By_Whisker = 18,
        Bar_And_Whisker = 19,
        Whisker_And_Box = 20,
        // named by 013 (Stepwise Model Builder); values not confirmed
        boxPlotClassic = 21,
    }

    public enum Outlier
    {
        ot_Outliers_Outliers = 0,
        ot_Outliers_ExtremesMidPoints = 1,
        ot_Outliers_ExtremesOutlers = 2,
        ot_Outliers_None = 3,
        ExtremeBoxes = 4,
        Extremes = 5,
        All = 6,
        Off = 7,
        out_None = 8,
        out_Range = 9,
        out_StdDev = 10,
        out_MaxMagn = 11,
        None = 12,
        User = 13,
        Fence = 14,
        DistExtreme = 15,
        N3_5IQR = 16,
        ST1_5IQR = 17,
        ST2_75sigma = 18,
        TUKEY = 19,
    }

    public enum MedianWhiskerValueType
    {
        wv_Median_NonOutlierRange = 0,
        wv_Median_25thAnd75thPercentiles = 1,
        wv_Median_MinMax = 2,
        wv_Median_Constant = 3,
        MEDIAN_WHISKER_PERCENTILES = 4,
        MEDIAN_WHISKER_NONOUTLIER_RANGE = 5,
        MEDIAN_WHISKER_MINMAX = 6,
        MEDIAN_WHISKER_CONSTANT = 7,
        NonOutlier = 8,
        Percentiles = 9,
        MinMax = 10,
        Constant = 11,
        wmov_NonOutlierRange = 12,
        wmov_Percentiles = 13,
        wmov_MinMax = 14,
        wmov_Constant = 15,
        NonOutlierMaxMin = 16,
        PercentNonOutlier = 17,
        MAX_MIN = 18,
        MdOtherMAD = 19,
    }

    public enum MeanWhiskerValueType
    {
        bv_Mean_StdDev = 0,
        bv_Mean_StdErr = 1,
        bv_Mean_ConfInterval = 2,
        bv_Mean_NonOutlierRange = 3,
        bv_Mean_MinMax = 4,
        bv_Mean_Constant = 5,
        MEAN_WHISKER_SD = 6,
        MEAN_WHISKER_SE = 7,
        MEAN_WHISKER_CONFINTERVAL = 8,
        MEAN_WHISKER_NONOUTLIER_RANGE = 9,
        MEAN_WHISKER_MINMAX = 10,
        MEAN_WHISKER_CONSTANT = 11,
        StDev = 12,
        StdErr = 13,
        ConfInt = 14,
        NonOutlier = 15,
        MinMax = 16,
        Constant = 17,
        wmov_ConfInterval = 18,
        wmov_StdDev = 19,
        wmov_StdErr = 20,
        wmov_NonOutlierRange = 21,
        wmov_MinMax = 22,
        wmov_Constant = 23,
        SD_1 = 24,
        SE = 25,
        ConfidenceInterval_95 = 26,
        NonOutlierMaxMin = 27,
        MAX_MIN = 28,
        OtherH1StDev = 29,
    }

    public enum MeanBoxValueType
    {
        mbv_Mean_StdErr = 0,
        mbv_Mean_StdDev = 1,
        mbv_Mean_ConfInterval = 2,
        mbv_Mean_MinMax = 3,
        mbv_Mean_Constant = 4,
        StdErr = 5,
        StDev = 6,
        ConfInt = 7,
        MinMax = 8,
        Constant = 9,
        SE = 10,
        SD = 11,
        ConfidenceInterval_95 = 12,
        StdErrorMultiplier = 13,
        Std1Mutiplier = 14,
    }

    public enum MedianBoxValueType
    {
        bbv_Median_25thAnd75thPercentiles = 0,
        bbv_Median_MinMax = 1,
        bbv_Median_Constant = 2,
        Percentiles = 3,
        MinMax = 4,
        Constant = 5,
        PercentNonOutlier = 6,
        IQR = 7,
        IQRMultiplier = 8,
    }

    public enum BoxPlotMode
    {
        QUICK_BOXPLOT = 0,
        ADVANCED_BOXPLOT = 1,
        Classical = 2,
        TukeyHinges = 3,
    }

    public enum TypeOfPCPlotDefinition
    {
        VariableList = 0,
        TPCPLOT_DEFINITIONVARIABLE = 1,
        TPCPLOT_DEFINITIONVALUES = 2,
    }

    public enum TypeOfPiePlot
    {
        Percentage = 0,
        Counts = 1,
        TypePiePlot_Pie = 2,
        TypePiePlot_FunctionalPie = 3,
    }

    public enum PieLegendStyle
    {
        LabelsValuesAndPercentages = 0,
        None = 1,
        Indicators = 2,
        LabelsAndValues = 3,
        Percentages = 4,
        Values = 5,
        LegendAtTheBottom = 6,
        LegendOff = 7,
        Legend = 8,
        LegendAtTheSide = 9,
        LegendInFirstSlice = 10,
        LegendAtTheCenter = 11,
    }

    public enum TypeOfTernary
    {
        COUNTS = 0,
        DISTRIBUTION = 1,
        SCATTER = 2,
        LINESCATTER = 3,
        BUBBLECOMPONENT1 = 4,
        BUBBLECOMPONENT2 = 5,
        CategorizedTernaryPoints = 6,
        TernaryPoints = 7,
        TernaryMarginalPoints = 8,
        ContoursTernary = 9,
        CategorizedContours = 10,
        Histogram3D = 11,
    }

    public enum TypeOfTernaryFit
    {
        SLICEWISE = 0,
        UNIFORM = 1,
        WECALEVEL = 2,
        FCSMART = 3,
        FCLOWESS = 4,
        MeanPoint = 5,
        Off = 6,
        OrthogonalPlane = 7,
        QuadraticSurface = 8,
        QuarticSurface = 9,
    }

    public enum TypeOfMissingDataAndRangePlot
    {
        MissingDataGraph = 0,
        MissingOutlierGraph = 1,
        MissingAndOutlierGraph = 2,
        TypeOfMissingDataAndRangePlot_VARBY = 3,
        MissingDataPlot = 4,
        OutliersPlot = 5,
        MissingDataOutliersPlot = 6,
    }

    public enum TypeOf3DScatterPlot
    {
        LRBY_LEVEL = 0,
        LAYERED_REGRESSION = 1,
        LRBY_GROUP = 2,
        STACK = 3,
        STACK_GROUP = 4,
        STACK_LEVEL = 5,
        LAYERED_POINTS = 6,
        ObservationsInXYZSpace = 7,
        ObservationsInXDPlanes = 8,
        PlanarSectionsOfDensitySurface = 9,
        RegressionPlane = 10,
        FittedNormalDensity = 11,
    }

    public enum TypeOf3DXYZFit
    {
        TYPE_3D_MOOTH_QUADRATIC = 0,
        TYPE_3D_ROW_PROF = 1,
        TYPE_3D_COLUMN_PROF = 2,
        TYPE_3D_MOOTH_CONTINUOUS = 3,
        TYPE_3D_MOOTH_QUADRATIC_1OVER = 4,
        TYPE_3D_MOOTH_CONTINUOUS_1OVER = 5,
        F_LINEAR = 6,
        F_EXPONENTIAL = 7,
        F_GAMMA = 8,
        F_POWER = 9,
        F_QUADRATIC = 10,
        F_LOGARITHMIC = 11,
        POLYNOMIAL = 12,
        FITNONE = 13,
        AUTOFIT = 14,
        MOVING = 15,
        NEAREST = 16,
        WEIGHTEDPOLYNOMIAL = 17,
    }

    public enum PiePlotMode
    {
        TypePiePlotMode_FrequencyIntervals = 0,
        TypePiePlotMode_Categories = 1,
    }

    public enum TypeOfPCPlotNormalize
    {
        PctSpecLimits = 0,
        TPCPLOT_NONORMALIZE = 1,
        TPCPLOT_NORMALIZEMAX = 2,
        TPCPLOT_NORMALIZERANGE = 3,
        TPCPLOT_NORMALIZELIMITS = 4,
    }

    public enum TypeOfPCGrouping
    {
        Groups2Spec = 0,
        Groups3Target = 1,
        TPCPLOT_INDEPENDENT = 2,
        TPCPLOT_TOGETHER = 3,
        TPCPLOT_LIMITS = 4,
        TPCPLOT_LEVELS = 5,
    }

    public enum TypeOfImageUsage
    {
        usePlots = 0,
        usePlotsAndEmbedImages = 1,
        All = 2,
        SelectedMarker = 3,
    }

    public enum TypeOfMatrix
    {
        VarsVsVars = 0,
        XYQuick = 1,
        XWithMultipleY = 2,
        QuickMultipleY = 3,
    }

    public enum TypeOfLastFactorsIdentify
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }

    public enum TypeOf3DSequentialPlot
    {
        TSP_BOXES = 0,
        TSP_FLYING_BOXES = 1,
        TSP_COLUMNS = 2,
        TSP_LINES = 3,
        TSP_POINTS = 4,
        TSP_RIBBONS = 5,
        Bar = 6,
        Layered_AverageBar = 7,
        Layered_DeviationBar = 8,
        Layered_MinMax = 9,
        Layered_Disposition_25 = 10,
        Layered_Hlc__50 = 11,
    }

    public enum BagPlotWhiskerType
    {
        Straight = 0,
        Curved = 1,
        None = 2,
    }

    public enum TypeOfBarColumnPlot
    {
        tbcpVert = 0,
        tbcpHref = 1,
    }

    public enum TypeOfRangePlot
    {
        Bar = 0,
        HlcAverageBar = 1,
        Disposition = 2,
        Hlc__50 = 3,
    }
}

namespace STATISTICA
{
    // Case weight source of an analysis, as the node view models (048) name it; values not known
    // from any copy.
    public enum CaseWeightSource
    {
        CWS_Analysis = 0,
        CWS_SpreadSheet = 1,
        // named by 023 (Weight of Evidence): no case weights; value not known from any copy
        CaseWeightSourceDisable = 2,
    }
}
