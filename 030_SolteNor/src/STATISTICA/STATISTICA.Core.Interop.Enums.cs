namespace STATISTICA
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Enumerations that this library's interfaces use and that no decompiled copy holds. Only the
    // members named in these files are known; each gets the next value from zero.

    public enum AnalysisOutputResponse
    {
        // the one value 002 (stat.exe) uses: the host routes the output as usual
        scOutputResponseDefault = 0,
    }

    public enum AutoSaveActionType
    {
    }

    public enum BarPosition
    {
    }

    public enum BarType
    {
    }

    public enum CaseNamesTransfer
    {
        scTransferFromCase,
        // named by 013 (Stepwise Model Builder); values not confirmed
        xfrStringsForFirstInfoStringForCase,
    }

    public enum ExecuteQueriesOptions
    {
    }

    public enum ExpropriateSpreadsheetOptions
    {
        scExpropriateAll
    }

    public enum Language
    {
    }

    public enum MeasurementType
    {
        scMeasureTypeUnspecified,
        // Called by 016 (Data Miner Recipe); their values are not known from any copy.
        mtContinuous = 1,
        mtCategorical = 2,
        // named by the node view models (048)
        Any = 3,
        // Called by the Reporting Table (031); their values are not known from any copy.
        mtNominal = 4,
        mtOrdinal = 5,
        mtScalar = 6,
        mtCategorizedString = 7,
        mtAbsoluteFrequency = 8
    }

    public enum MenuAnimationStyle
    {
    }

    public enum ModifyMode
    {
    }

    public enum PDFOrientation
    {
        scPDFLandscape
    }

    public enum PercentilesType
    {
    }

    public enum RankAssignment
    {
        scRankSmallest
    }

    public enum RankTieResolution
    {
        scRankMean
    }

    public enum RankType
    {
        scRankRegular
    }

    public enum RecodeToIntegerValuesOptions
    {
    }

    public enum RefLinePos
    {
    }

    public enum ReportAddType
    {
    }

    public enum ReportExportHTMLImageType
    {
    }

    public enum ScriptingAccessType
    {
    }

    public enum SpreadsheetDisplayType
    {
        // Called by 039_Statistica (CompareSBDF); its value is not known from any copy.
        scDisplayVariableLongNames,
        // Called by 016 (Data Miner Recipe); its value is not known from any copy.
        Autofit,
        // named by 013 (Stepwise Model Builder); values not confirmed
        SDT_ValuesAndEffects,
        // Called by the Reporting Table (031); their values are not known from any copy.
        AutoExpandCases,
        InfoBox,
        AutoLabels,
        CaseGroupNames,
        WarningSigns,
        CaseNames,
    }

    public enum SpreadsheetLockType
    {
        // Called by 016 (Data Miner Recipe); their values are not known from any copy.
        sprLCKReadOnly = 1,
        slDataCasesWithLongNames = 2
    }

    public enum TVMResult
    {
    }

    public enum TypeFitDistConfBandsLevel
    {
        // named by the graph node view models (048)
        CBL999 = 0,
        CBL90 = 1,
        CBL95 = 2,
        CBL99 = 3,
        CBLCustom = 4,
        tfd95pct = 5,
        tfdNoConfBands = 6,
        tfd80pct = 7,
        tfd90pct = 8,
        tfd99pct = 9,
        confBands95 = 10,
        confBands50 = 11,
        confBands80 = 12,
        confBands90 = 13,
        confBands99 = 14,
        STA_MSErrPredPlus1 = 15,
        STA_DistrCritical = 16,
        STA_MSEPredPlus1 = 17,
        STA_MSErrPlus1 = 18,
        STA_MSEMeanPlus1 = 19,
        V99_9 = 20,
        V90 = 21,
        V95 = 22,
        V99 = 23,
        V99_99 = 24,
        pl98_99 = 25,
        pl50_25 = 26,
        pl75_75 = 27,
        pl89_86 = 28,
        pl99_98 = 29,
    }

    public enum TypeOf3DRawDataPlot
    {
        // named by the graph node view models (048)
        kTypeOf3DRawDataPlot_XYXYMatrix = 0,
        kTypeOf3DRawDataPlot_SpaceRotation = 1,
        kTypeOf3DRawDataPlot_Whirler = 2,
        kTypeOf3DRawDataPlot_GridLine = 3,
        kTypeOf3DRawDataPlot_Sunflower = 4,
        kTypeOf3DRawDataPlot_Profile = 5,
        kTypeOf3DRawDataPlot_Contour = 6,
        kTypeOf3DRawDataPlot_RibbonPlot = 7,
    }

    public enum TypeOfCaseProfilePlot
    {
    }

    public enum TypeOfDistribution
    {
        // named by the graph node view models (048)
        Normal = 0,
        Beta = 1,
        Exponential = 2,
        ExtremeValue = 3,
        Gamma = 4,
        Logistic = 5,
        Rayleigh = 6,
        Weibull = 7,
        distNormal = 8,
        distBeta = 9,
        distExponential = 10,
        distExtremeValue = 11,
        distGamma = 12,
        distLognormal = 13,
        distRayleigh = 14,
        distWeibull = 15,
        STA_DIST_NOR = 16,
        STA_DIST_BET = 17,
        STA_DIST_LOG = 18,
        STA_DIST_EXT = 19,
        STA_DIST_WEI = 20,
        STA_DIST_LGN = 21,
        STA_DIST_GAM = 22,
        STA_DIST_EXP = 23,
        dExponential = 24,
        dGamma = 25,
        dLognormal = 26,
        dNormal = 27,
        dRayleigh = 28,
        dRectangular = 29,
        dWeibull = 30,
        dExtremeValue = 31,
    }

    public enum TypeOfFit
    {
        // named by the graph node view models (048)
        toSplineCubic = 0,
        toLinear = 1,
        toExponential = 2,
        toLogarithmic = 3,
        toPower = 4,
        toPolynomial2 = 5,
        toPolynomial3 = 6,
        toPolynomial4 = 7,
        toPolynomial5 = 8,
        No = 9,
        Normal = 10,
        Exponential = 11,
        Log = 12,
        Logistic = 13,
        Gamma = 14,
        Weibull = 15,
        Chisquare = 16,
        Extreme = 17,
        Rayleigh = 18,
        tfit_none = 19,
        tfit_normal = 20,
        tfit_exponential = 21,
        tfit_rayleigh = 22,
        tfit_gamma = 23,
        tfit_poisson = 24,
        tfit_weibull = 25,
        tfit_beta = 26,
        tfit_lognormal = 27,
        tfit_extremeValues = 28,
        type_None = 29,
        type_Linear = 30,
        type_Polynomial = 31,
        type_Logarithmic = 32,
        type_Exponential = 33,
        type_DistanceWeightedLS = 34,
        type_NegativeWeightedLS = 35,
        type_Spline = 36,
        type_Lowess = 37,
        type_Orthogonal = 38,
        TypeOfFit_NONE = 39,
        ftNone = 40,
        ftLine = 41,
        ftCurve = 42,
        ftQuad = 43,
        ftcSpline = 44,
        ftyPOLYNOM = 45,
        ftyQUAD = 46,
        ftyGAUSSIAN = 47,
        ftySPLINE = 48,
        ftTWOPHASE = 49,
        ftMULTIPHASE = 50,
        None = 51,
        Linear = 52,
        Quadratic = 53,
        Cubic = 54,
        Exponentials_a = 55,
        Logarithmic = 56,
        Power = 57,
        LOWESS = 58,
        Spline = 59,
        Lognormal = 60,
        Gumbel = 61,
        Lognormal3P = 62,
        Pearson = 63,
        TwoDistribution = 64,
        NoFit = 65,
        Polynomial = 66,
        LowessRobustFormula1 = 67,
        LowessRobustFormula2 = 68,
        Kernel = 69,
        MovingAverage = 70,
        GridStandard = 71,
        MovingMedian = 72,
        DistanceWeightedLeastSquares = 73,
        NegExponentialWeightedLeastSquares = 74,
        Lowess = 75,
        Orthogonal = 76,
        LinearFit = 77,
        PolynomialFit = 78,
        LogarithmicFit = 79,
        ExponentialFit = 80,
        DistanceWeightedLSLine = 81,
        NegativeExponentialWeightedLSLine = 82,
        LinearSpline = 83,
        FitNone = 84,
        FitLine = 85,
        FitPolynomial2nd = 86,
        FitPolynomial3rd = 87,
        FitPower = 88,
        FitGompertz = 89,
        FitLogistic = 90,
        Fit4PointPolynomial = 91,
        FitExponential = 92,
        NegativeExponentialWeightedLeastSquares = 93,
        // named by 013 (Stepwise Model Builder); values not confirmed
        RegressionStraightLine = toLinear,
        sctpPljlsMltQdrtcCbc = toLinear,
        tfStreamLine = toLinear,
    }

    public enum TypeOfHistogram
    {
        // named by 013 (Stepwise Model Builder); values not confirmed
        THT_GeneralHistogram,
        // named by the graph node view models (048); values not known from any copy
        OneVar,
        TwoVars,
        Matrix
    }

    public enum TypeOfHistogramFit
    {
        // named by the graph node view models (048)
        FIT_NONE = 0,
        FIT_NORMAL = 1,
        FIT_GAMMA = 2,
        FIT_POISSON = 3,
        FIT_CHISQUARE = 4,
        FIT_EXPONENTIAL = 5,
        FIT_T = 6,
        FIT_BINOMIAL = 7,
        FIT_GEOMETRIC = 8,
        FIT_LOGNORMAL = 9,
        FIT_EXTREME = 10,
        FIT_RAYLEIGH = 11,
        FIT_BETA = 12,
        FIT_WEIBULL = 13,
        Normal = 14,
        NoFitting = 15,
        Beta = 16,
        Exponential = 17,
        Extreme = 18,
        Gamma = 19,
        Geometric = 20,
        Laplace = 21,
        Logistic = 22,
        Log_normal = 23,
        Poisson = 24,
        Rayleigh = 25,
        Weibul = 26,
        Kernel = 27,
        None = 28,
        LogNormal = 29,
        Weibull = 30,
        GaussKernel = 31,
        // named by 013 (Stepwise Model Builder); values not confirmed
        THF_Normal = FIT_NORMAL,
        hgrmNone = FIT_NONE,
        hgrmN2MaximumLikelihoodWeib = FIT_WEIBULL,
    }

    public enum TypeOfHistogramShowing
    {
        // named by 013 (Stepwise Model Builder); values not confirmed
        THS_Separately,
        // named by the graph node view models (048); values not known from any copy
        FrequencyCounts,
        PercentCounts,
        FractionOrProbability,
        Density
    }

    public enum TypeOfIcon
    {
        // named by the graph node view models (048)
        se_avL = 0,
        se_avM = 1,
        se_avS = 2,
        se_staticray = 3,
        se_chernoffs = 4,
        se_histograms = 5,
        se_binning = 6,
        se_sunray = 7,
        kTypeOfIcon_Registrax = 8,
        kTypeOfIcon_CommandCenter = 9,
        kTypeOfIcon_BallChart = 10,
        kTypeOfIcon_TriMetric = 11,
        kTypeOfIcon_HinkixaisRose = 12,
        kTypeOfIcon_Marquee = 13,
        kTypeOfIcon_Stars = 14,
        kTypeOfIcon_Zhernovs = 15,
    }

    public enum TypeOfLinePlot
    {
        // named by the graph node view models (048); values not known from any copy
        ltLines2D,
        ltProfilesOfMeans2D,
        ltProfilesOfVariables2D,
        ltScatterOfMeans2D,
        ltStatME2D,
        TypeOfLinePlot_LINEPLOT
    }

    public enum TypeOfScatterPlot
    {
        // named by the graph node view models (048); values not known from any copy
        Regular,
        Multiple,
        Double_Y,
        Categorized,
        Spectrum,
        Weighted,
        Space,
        Matrix,
        MatrixPlotRectangular,
        PlotCodes,
        PlotComplete
    }

    public enum TypeOfSequentialStackedPlot
    {
        // named by the graph node view models (048)
        TYPESTACK_EVENT = 0,
        TYPESTACK_MATRIX = 1,
        TYPESTACK_LINE = 2,
        TYPESTACK_AREA = 3,
        TYPESTACK_STATE_LEVEL = 4,
        TYPESTACK_STATE_SEGMENT = 5,
        TYPESTACK_WATERFALL = 6,
    }

    public enum TypeOfSubset
    {
        // named by the graph node view models (048)
        TOS_String = 0,
        TOS_Expression = 1,
        TOS_CasString = 2,
        TOS_CasExpression = 3,
    }

    public enum TypeProbabilityPlot
    {
        // named by the graph node view models (048); values not known from any copy
        NormalProbabilityPlot,
        HalfNormalProbabilityPlot,
        DetrendedNormalProbabilityPlot,
        tpScatterplotY__X,
        tpDifferencesY_X__X,
        tpDifferencesY_X__Z
    }

    public enum WorkbookLockUILevel
    {
        // Called by 016 (Data Miner Recipe); its value is not known from any copy.
        wbLockUIUp
    }
}
