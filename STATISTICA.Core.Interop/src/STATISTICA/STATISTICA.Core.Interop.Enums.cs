namespace STATISTICA
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Enumerations that this library's interfaces use. Their values are not confirmed: each member
    // gets the next value from zero.

    public enum AnalysisOutputResponse
    {
        // the one value stat.exe uses: the host routes the output as usual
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
        // named by the Stepwise Model Builder; values not confirmed
        xfrStringsForFirstInfoStringForCase,
    }

    public enum ExecuteQueriesOptions
    {
    // names used by sta_net_DMModel; values not confirmed by the type library
    eqParallelCondSetsOnlyQueryFirstMult = 0,
    eqo_LastRsResults = 1,
    ciExpectRowsBackAsSS = 2,
    ciExpectRowsBackAsRecordSet = 3,
    eqFetchFirstRow = 4,
    eqFetchAllRows = 5,
    GetSpreadsheetFromHive = 6,
    WaitForOneRSOnly = 7,
    DataTable = 8,
    MultipleColumnsMultipleRow = 9,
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
        // Called by the Data Miner Recipe; their values are not confirmed.
        mtContinuous = 1,
        mtCategorical = 2,
        // named by the node view models
        Any = 3,
        // Called by the Reporting Table; their values are not confirmed.
        mtNominal = 4,
        mtOrdinal = 5,
        mtScalar = 6,
        mtCategorizedString = 7,
        mtAbsoluteFrequency = 8,
        // names used by sta_net_DMModel: the same types as above; the five without one, values not confirmed
        statVarMeasurementTypeCONTINOUS = mtContinuous,
        statVarMeasurementTypeNOMINAL_TEXT = 10,
        staCategorical = mtCategorical,
        staContinuous = mtContinuous,
        Categorical = mtCategorical,
        Metric = mtContinuous,
        STA_AN_Auto = 15,
        STA_AN_Continuous = mtContinuous,
        STA_AN_Ordinal = mtOrdinal,
        STA_AN_Missing = 18,
        STA_AN_Categorical = mtCategorical,
        meatNominal = mtNominal,
        CategoricalCode = mtCategorical,
        spreadsheetVariableMeasurementTypeContinuous = mtContinuous,
        spreadsheetVariableMeasurementTypeCategorical = mtCategorical,
        STC_MT_UNKNWON = 24,
        STC_MT_DATA_TYPE = 25,
        STC_MT_NOMINAL = mtNominal,
        STC_MT_ORDINAL = mtOrdinal,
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
    // names used by sta_net_DMModel; values not confirmed by the type library
    RefLinePos_Y1 = 0,
    RefLinePos_Y2 = 1,
    RefLinePos_X1 = 2,
    RefLinePos_X2 = 3,
    reflineFirstY = 4,
    reflineSecondY = 5,
    reflineFirstX = 6,
    reflineSecondX = 7,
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
        // Called by CompareSBDF; its value is not confirmed.
        scDisplayVariableLongNames,
        // Called by the Data Miner Recipe; its value is not confirmed.
        Autofit,
        // named by the Stepwise Model Builder; values not confirmed
        SDT_ValuesAndEffects,
        // Called by the Reporting Table; their values are not confirmed.
        AutoExpandCases,
        InfoBox,
        AutoLabels,
        CaseGroupNames,
        WarningSigns,
        CaseNames,
        // names used by sta_net_DMModel; values not confirmed by the type library
        Missing = 9,
        Cases = 10,
        ShortVariableDescription = 11,
        sdtLongName = 12,
        STA_VEFlagMarked = 13,
        SpreadsheetDisplayType_VarNames = 14,
        SpreadsheetDisplayType_MarkedData = 15,
        SPREADSHEET_VARIABLES = 16,
        valuesOnly = 17,
        bothValuesAndHighlights = 18,
    }

    public enum SpreadsheetLockType
    {
        // Called by the Data Miner Recipe; their values are not confirmed.
        sprLCKReadOnly = 1,
        slDataCasesWithLongNames = 2
    }

    public enum TVMResult
    {
    }

    public enum TypeFitDistConfBandsLevel
    {
        // named by the graph node view models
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
        // named by the graph node view models
        kTypeOf3DRawDataPlot_XYXYMatrix = 0,
        kTypeOf3DRawDataPlot_SpaceRotation = 1,
        kTypeOf3DRawDataPlot_Whirler = 2,
        kTypeOf3DRawDataPlot_GridLine = 3,
        kTypeOf3DRawDataPlot_Sunflower = 4,
        kTypeOf3DRawDataPlot_Profile = 5,
        kTypeOf3DRawDataPlot_Contour = 6,
        kTypeOf3DRawDataPlot_RibbonPlot = 7,
        // names used by sta_net_DMModel; values not confirmed by the type library
        TYPEOF3DRAWDATAPLOT_POINTS = 8,
        TYPEOF3DRAWDATAPLOT_LINE = 9,
        TYPEOF3DRAWDATAPLOT_BARHEIGHTPLOT = 10,
        TYPEOF3DRAWDATAPLOT_SCALINGFIT = 11,
        TYPEOF3DRAWDATAPLOT_BUBBLEPLOT = 12,
        TYPEOF3DRAWDATAPLOT_SPIKEPLOT = 13,
        TYPEOF3DRAWDATAPLOT_SURFACEPLOT = 14,
        TYPEOF3DRAWDATAPLOT_CONTOURPLOT = 15,
    }

    public enum TypeOfCaseProfilePlot
    {
    // names used by sta_net_DMModel; values not confirmed by the type library
    stypeProfile = 0,
    stypeMatrix = 1,
    }

    public enum TypeOfDistribution
    {
        // named by the graph node view models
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
        // names used by sta_net_DMModel; values not confirmed by the type library
        kTypeOfNormal = 32,
        kTypeOfLogNormal = 33,
        kTypeOfExponential = 34,
        kTypeOfGamma = 35,
        kTypeOfWeibull = 36,
        kTypeOfChiSquare = 37,
        kTypeOfRayleigh = 38,
        kTypeOfBeta = 39,
        DistribNormal = 40,
        DistribGamma = 41,
        DistribRayleigh = 42,
        DistribPoisson = 43,
        DistrubExponential = 44,
        DistribPareto = 45,
        DistribBinomial = 46,
        DistribWeibull = 47,
        tdBeta = 48,
        tdExponential = 49,
        tdExtremeValue = 50,
        tdGamma = 51,
        tdLognormal = 52,
        tdLogistic = 53,
        tdRayleigh = 54,
        tdWeibull = 55,
        tdistNone = 56,
        tdistBeta = 57,
        tdistChiSquare = 58,
        tdistExpon = 59,
        tdistGamma = 60,
        tdistLognormal = 61,
        tdistNormal = 62,
        tdistWeibull = 63,
    }

    public enum TypeOfFit
    {
        // named by the graph node view models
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
        // named by the Stepwise Model Builder; values not confirmed
        RegressionStraightLine = toLinear,
        sctpPljlsMltQdrtcCbc = toLinear,
        tfStreamLine = toLinear,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        ioNoFit = 94,
        ioLinearFit = 95,
        ioExponential = 96,
        ioLogarithmic = 97,
        ioPower = 98,
        ioPolynomial = 99,
        ioGaussian = 100,
        ioBinomial = 101,
        ioFitFunction = 102,
        fitNone = FitNone,
        fitNormal = 104,
        fitLine = FitLine,
        fitPolynomial = 106,
        fitSpline = 107,
        fitWeibull = 108,
        fitLog = 109,
        fitExponential = FitExponential,
        fitPower = FitPower,
        fitBeta = 112,
        tofNoFit = 113,
        tofLinear = 114,
        tofQuadratic = 115,
        tofCubic = 116,
        tofPolynomial = 117,
        tofLogarithmic = 118,
        tofLogEquation = 119,
        tofExponential = 120,
        tofPower = 121,
        Gaussian = 122,
        GompertzSigmoidal = 123,
        Inverse = 124,
        Single = 125,
        stypeNone = 126,
        stypeLinear = 127,
        stypeExponential = 128,
        stypePolynomial = 129,
        stypeLogarithmic = 130,
        stypePower = 131,
        stypeDoserResponse = 132,
        stypeDetails = 133,
        stypeNLEstimationClassic = 134,
        ftPlain = 135,
        ftLinear = 136,
        ftLog = 137,
        ftPolynomial = 138,
        ftPotential = 139,
        ftQuadratic = 140,
        ftExponential = 141,
        ftSpline = 142,
        ftMovingAverage = 143,
        ftOrder3Spline = 144,
        LeastSquares = 145,
        ULSRobust = 146,
        LMSRobust = 147,
        ULSAfterDataRotation = 148,
        LMSAfterDataRotation = 149,
        RP_FIT_REG = 150,
        RP_FIT_LIN = 151,
        RP_FIT_POL = 152,
        RP_FIT_EXP = 153,
        RP_FIT_POW = 154,
        RP_FIT_MOV = 155,
        RP_FIT_EXPDECAY1 = 156,
        RP_FIT_EXPDECAY2 = 157,
        RP_FIT_SPL3 = 158,
        MedianFit = 159,
        FirstOrderFitRobust = 160,
        RollingAverageFit = 161,
        STA_FT_None = ftNone,
        STA_FT_Robust = 163,
        STA_FT_Polynomial = 164,
        STA_FT_Exponential = 165,
        STA_FT_Power = 166,
        STA_FT_Log = 167,
        STA_FT_Lowess = 168,
        STA_FT_Linear = 169,
        STA_FT_Gamma = 170,
        STA_FT_Spline = 171,
        none = None,
        linear = Linear,
        polynomial = Polynomial,
        logarithmic = Logarithmic,
        exponentioal = 176,
        powerregression = 177,
        probit = 178,
        Logit = 179,
        gompertz = 180,
        STA_fit_none = FitNone,
        STA_fit_linear = 182,
        STA_fit_exponential = FitExponential,
        STA_fit_polynomial = 184,
        STA_fit_power = FitPower,
        STA_fit_robust = 186,
        STA_fit_logarithmic = 187,
        STA_fit_nonparametric = 188,
        STA_fit_gaussian = 189,
    }

    public enum TypeOfHistogram
    {
        // named by the Stepwise Model Builder; values not confirmed
        THT_GeneralHistogram,
        // named by the graph node view models; values not confirmed
        OneVar,
        TwoVars,
        Matrix,
        // names used by sta_net_DMModel; values not confirmed by the type library
        HISTOGRAM_2D_ONE_VARIABLE_PER_PAGE__ONE_PAGE_PER_column = 4,
        Simple = 5,
        CategorizedVertical = 6,
        CategorizedTwo = 7,
    }

    public enum TypeOfHistogramFit
    {
        // named by the graph node view models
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
        // named by the Stepwise Model Builder; values not confirmed
        THF_Normal = FIT_NORMAL,
        hgrmNone = FIT_NONE,
        hgrmN2MaximumLikelihoodWeib = FIT_WEIBULL,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        HISTOGRAM_2D_NORMAL_FUNCTION = 32,
        FitTypeNone = 33,
        FitTypeNormal = 34,
        FitTypeLogNormal = 35,
        FitTypeExponential = 36,
        FitTypeGamma = 37,
        FitTypeRayleigh = 38,
        FitTypeBeta = 39,
        FitTypeGompertz = 40,
        FitTypeWeibull3P = 41,
        FitTypeChiSquare = 42,
        FitTypeRectilinear = 43,
        FitTypeParetoL2 = 44,
        FitTypeExtremeMaximum = 45,
        FitTypeExtremeMinimum = 46,
        Chi2 = 47,
        Lognormal = LogNormal,
        Cauchy = 49,
        LogisticDist = 50,
        ExtremeMax = 51,
        ExtremeMin = 52,
        STA_histofit_none = 53,
        STA_histofit_exponential = 54,
        STA_histofit_halfnormal = 55,
        STA_histofit_lognormal = 56,
        STA_histofit_normal = 57,
        STA_histofit_rayleigh = 58,
        STA_histofit_rectangular = 59,
        STA_histofit_beta = 60,
        STA_histofit_chisquare = 61,
        STA_histofit_gamma = 62,
        STA_histofit_johnsonsb = 63,
        STA_histofit_johnsonsu = 64,
        STA_histofit_uniform = 65,
        STA_histofit_weibull = 66,
    }

    public enum TypeOfHistogramShowing
    {
        // named by the Stepwise Model Builder; values not confirmed
        THS_Separately,
        // named by the graph node view models; values not confirmed
        FrequencyCounts,
        PercentCounts,
        FractionOrProbability,
        Density,
        // names used by sta_net_DMModel; values not confirmed by the type library
        BY_COUNTS_AND_PERCENTAGES = 5,
        HISTOGRAM_SHOWING_INDIVIDUAL = 6,
        HISTOGRAM_SHOWING_CUMULATIVE = 7,
        Single = 8,
        Staggered = 9,
        Stacked = 10,
        ZIndependence = 11,
    }

    public enum TypeOfIcon
    {
        // named by the graph node view models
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
        // names used by sta_net_DMModel; values not confirmed by the type library
        TOI_Chernoff = 16,
        TOI_StarP = 17,
        TOI_StarC = 18,
        TOI_SunburstTS = 19,
        TOI_PieTS = 20,
        TOI_SunburstC = 21,
        TOI_PieC = 22,
        TOI_Metroglyph = 23,
        ICN_LINE = 24,
        ICN_SEGMENT = 25,
        ICN_STARS = 26,
        ICN_POLYGONS = 27,
        ICN_SUNS = 28,
        ICN_CHERNOFFS = 29,
        ICN_ZIG = 30,
        ICN_GLYPH = 31,
    }

    public enum TypeOfLinePlot
    {
        // named by the graph node view models; values not confirmed
        ltLines2D,
        ltProfilesOfMeans2D,
        ltProfilesOfVariables2D,
        ltScatterOfMeans2D,
        ltStatME2D,
        TypeOfLinePlot_LINEPLOT
    }

    public enum TypeOfScatterPlot
    {
        // named by the graph node view models; values not confirmed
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
        PlotComplete,
        // names used by sta_net_DMModel; values not confirmed by the type library
        Brushing = 11,
        Plain2D = 12,
        BoxPlot = 13,
        Regular3D = 14,
        Spectral3D = 15,
        Weighted3D = 16,
        PlainXYY = 17,
        BasicStats = 18,
        scatterplot_XY = 19,
        scatterplot_BW = 20,
        PlotPoints = 21,
    }

    public enum TypeOfSequentialStackedPlot
    {
        // named by the graph node view models
        TYPESTACK_EVENT = 0,
        TYPESTACK_MATRIX = 1,
        TYPESTACK_LINE = 2,
        TYPESTACK_AREA = 3,
        TYPESTACK_STATE_LEVEL = 4,
        TYPESTACK_STATE_SEGMENT = 5,
        TYPESTACK_WATERFALL = 6,
        // names used by sta_net_DMModel; values not confirmed by the type library
        kSeqStackedPlotDefault = 7,
        kSeqStackedPlotSTPLOT = 8,
        kSeqStackedPlotAbreast = 9,
        kSeqStackedPlotSHLOCSTEP = 10,
        kSeqStackedPlotSTEPSYM = 11,
        kSeqStackedPlotABREASTSTEP = 12,
        kSeqStackedPlotCUMPLT = 13,
    }

    public enum TypeOfSubset
    {
        // named by the graph node view models
        TOS_String = 0,
        TOS_Expression = 1,
        TOS_CasString = 2,
        TOS_CasExpression = 3,
        // names used by sta_net_DMModel; values not confirmed by the type library
        NotCaseExpression = 4,
        CaseExpression = 5,
        NotCase = 6,
        Case = 7,
        Selection = 8,
        Conditions = 9,
        CaseNumbers = 10,
        Exclusion = 11,
        Condition = 12,
        ConditionSubsample = 13,
        Cases = 14,
        CasesSubsample = 15,
        scByCase = 16,
        scCaseByGroup = 17,
        scBySubset = 18,
        scSubsetByGroup = 19,
        TypeOfSubset_Auto_Inclusive = 20,
        TypeOfSubset_Auto_Exclusive = 21,
        TypeOfSubset_CaseNbr_Inclusive = 22,
        TypeOfSubset_CaseNbr_Exclusive = 23,
        subsetBySelection = 24,
        inverSubset = 25,
        subsetByCaseNum = 26,
        inverByCaseNum = 27,
        EXCEPT_CASES_BY_EXPRESSION = 28,
        SUBSET_BY_EXPRESSION = 29,
        EXCEPT_CASES_BY_CASE_NUMBERS = 30,
        SUBSET_BY_CASE_NUMBERS = 31,
        SUBSETCONDITIONEXCLUDED = 32,
        SUBSETCONDITION = 33,
        SUBSETCASENUMBEREXCLUDED = 34,
        SUBSETCASENUMBER = 35,
        tosAnyCondition = 36,
        tosCaseCondition = 37,
        tosCaseRange = 38,
        tosCaseNumber = 39,
        TypeOfSubsetCaseOpenCondition = 40,
        TypeOfSubsetVariableCondition = 41,
        TypeOfSubsetRandomNumberOfCases = 42,
        TypeOfSubsetRandomPercentCases = 43,
        Spreadsheet = 44,
        CaseNumbersSpreadsheet = 45,
        kdSelectionType = 46,
        ksSelectionType = 47,
        kdCaseNoType = 48,
        ksCaseNoType = 49,
        tosCondition = 50,
        tosExcluded = 51,
        tosCaseNumberExcluded = 52,
        kTypeOfSASFormat = 53,
        kTypeOfPlainText = 54,
        kTypeOfSASFormatResponse = 55,
        kTypeOfPlainTextResponse = 56,
        PlainText = 57,
        EncodedPlainText = 58,
        CaseNumberList = 59,
        EncodedCaseNumberList = 60,
        ConditionList = 61,
        ConditionFilter = 62,
        CaseNumberFilter = 63,
        cpp_advanced = 64,
        cpp_simple = 65,
        cpp_step = 66,
        cpp_shorthand = 67,
        Subset = 68,
        SelectedCasesExcl = 69,
        SelectedCases = 70,
        MarkCaseNumbers = 71,
        Show = 72,
        Highlight = 73,
        Mark = 74,
        Last_Case_Condition = 75,
        Case_Condition = 76,
        Last_Case_Numbers = 77,
        Case_Numbers = 78,
        tsCondition = 79,
        tsConditionIF = 80,
        tsCaseNumberIF = 81,
        tsCaseNumber = 82,
        SubsetFromFileCreateSubGroups = 83,
        SubsetFromFileGroupingVar = 84,
        SubsetFromFileExclusion = 85,
        Inclusion = 86,
        dmpCaseConditionsAsList = 87,
        dmpCaseConditions = 88,
        dmpCaseNumbersAsList = 89,
        dmpCaseNumbers = 90,
        Rules = 91,
        Scripting = 92,
        ByCase = 93,
        AllCases = 94,
        tsExcludeSubsetPredicate = 95,
        tsSubsetPredicate = 96,
        tsExcludeSubsetCase = 97,
        tsSubsetCase = 98,
        tssetRowCond = 99,
        tssetCaseEq = 100,
        tssetCaseRange = 101,
        tssetCaseStart = 102,
        tos_SubsetConditions = 103,
        tos_ExclusionConditions = 104,
        tos_SubsetCaseNumbers = 105,
        tos_ExcludeCaseNumbers = 106,
        kConditionsOR = 107,
        kConditionsAND = 108,
        kCasesOR = 109,
        kCasesAND = 110,
        CumulativeCondition = 111,
        OneWayCondition = 112,
        CumulativeCaseNumber = 113,
        OneWayCaseNumber = 114,
        stStringArray = 115,
        stCaseNumbers = 116,
        stExcludeCaseNumbers = 117,
        stStringNotArray = 118,
        including_cases_for_which_expression = 119,
        excluding_cases_for_which_expression = 120,
        including_cases_with_numbers = 121,
        excluding_cases_with_numbers = 122,
        scExcludeIf = 123,
        scIncludeIf = 124,
        scExcludeCases = 125,
        scIncludeCases = 126,
        Filter = 127,
        SubsetCaseNumber = 128,
        FilterCaseNumber = 129,
        TypeOfInSubset = 130,
        TypeOfSpecifiedSubset = 131,
        TypeOfInCaseNumber = 132,
        TypeOfCaseNumber = 133,
        ConditionToAccept = 134,
        ConditionToReject = 135,
        CaseNumberToAccept = 136,
        CaseNumberToReject = 137,
    }

    public enum TypeProbabilityPlot
    {
        // named by the graph node view models; values not confirmed
        NormalProbabilityPlot,
        HalfNormalProbabilityPlot,
        DetrendedNormalProbabilityPlot,
        tpScatterplotY__X,
        tpDifferencesY_X__X,
        tpDifferencesY_X__Z,
        // names used by sta_net_DMModel; values not confirmed by the type library
        GTPP_NORMAL_PROBABILITY_PLOT = 6,
        NDIST = 7,
        LDIST = 8,
        EXDIST = 9,
    }

    public enum WorkbookLockUILevel
    {
        // Called by the Data Miner Recipe; its value is not confirmed.
        wbLockUIUp
    }
}
