namespace STATISTICA
{
    // Enums named by sta_net_DMModel; members are the names its callers use, values not confirmed
    // by the type library. In MethodOfSubSampling the names for a number and for a percentage of
    // cases are SAMPLE_NUMBER_OF_CASES and SAMPLE_PERCENTAGE_OF_CASES.
    public enum MethodOfSubSampling
    {
        ALL_CASES = 0,
        staIndices = 1,
        SAMPLE_NUMBER_OF_CASES = 2,
        SAMPLE_PERCENTAGE_OF_CASES = 3,
        ApproximateFixed = SAMPLE_NUMBER_OF_CASES,
        ApproximatePercent = SAMPLE_PERCENTAGE_OF_CASES,
        NumberOfCasesApx = SAMPLE_NUMBER_OF_CASES,
        PercentOfAllCases = SAMPLE_PERCENTAGE_OF_CASES,
        NUMBEROFCASES = SAMPLE_NUMBER_OF_CASES,
        NUMBEROFCASESASPERCENT = SAMPLE_PERCENTAGE_OF_CASES,
        smApproxNum = SAMPLE_NUMBER_OF_CASES,
        smApproxPercent = SAMPLE_PERCENTAGE_OF_CASES,
        MethodOfSubSamplingApproximateNo = SAMPLE_NUMBER_OF_CASES,
        MethodOfSubSamplingPercent = SAMPLE_PERCENTAGE_OF_CASES,
        kSubSamplSiz = SAMPLE_NUMBER_OF_CASES,
        kSubSamplPct = SAMPLE_PERCENTAGE_OF_CASES,
        SubsetSize = SAMPLE_NUMBER_OF_CASES,
        SubsetPercent = SAMPLE_PERCENTAGE_OF_CASES,
        ApproximateNumberOfCases = SAMPLE_NUMBER_OF_CASES,
        ApproximatePercentOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        cpp_MethodOfSubSamp_Nristic = 20,
        cpp_MethodOfSubSamp_AxAxfront = 21,
        MSS_Case = SAMPLE_NUMBER_OF_CASES,
        MSS_Percent = SAMPLE_PERCENTAGE_OF_CASES,
        sampleApproximateCases = SAMPLE_NUMBER_OF_CASES,
        sampleApproximatePercent = SAMPLE_PERCENTAGE_OF_CASES,
        msmK_Cases = SAMPLE_NUMBER_OF_CASES,
        msmPerc_Cases = SAMPLE_PERCENTAGE_OF_CASES,
        ApproximatePercentageOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        dmpSample_N = SAMPLE_NUMBER_OF_CASES,
        dmpSample_Percent = SAMPLE_PERCENTAGE_OF_CASES,
        sampleFIXEDNUMBER = SAMPLE_NUMBER_OF_CASES,
        samplePERCENT = SAMPLE_PERCENTAGE_OF_CASES,
        NumberOfCases = SAMPLE_NUMBER_OF_CASES,
        tsSubsample = 34,
        tsPercentage = SAMPLE_PERCENTAGE_OF_CASES,
        ssQuantityOfCases = SAMPLE_NUMBER_OF_CASES,
        ssPercentageSubSampling = SAMPLE_PERCENTAGE_OF_CASES,
        METHOD_1 = 38,
        METHOD_2 = 39,
        SAMPLING_NATTOAPPX = 40,
        SAMPLING_RANDOMPERCENT = SAMPLE_PERCENTAGE_OF_CASES,
        SUBSAMPLE_N_OF_1_TO_N_OF_CASES = 42,
        SUBSAMPLE_N_OF_CASES_APPROXIMATE = 43,
        mss_Cases = SAMPLE_NUMBER_OF_CASES,
        mss_Percent = SAMPLE_PERCENTAGE_OF_CASES,
        kApproximateNumberOfCases = SAMPLE_NUMBER_OF_CASES,
        kApproximatePercentOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        stApproximateNumberOfCases = SAMPLE_NUMBER_OF_CASES,
        stPercentageOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        RandomlyByNumberOfCases = SAMPLE_NUMBER_OF_CASES,
        RandomlyByPercent = SAMPLE_PERCENTAGE_OF_CASES,
        STA_SampleFixedSubsetSize = SAMPLE_NUMBER_OF_CASES,
        STA_SampleFixedSubsetPercent = SAMPLE_PERCENTAGE_OF_CASES,
        kSubsampleNumber = SAMPLE_NUMBER_OF_CASES,
        kSubsamplePercent = SAMPLE_PERCENTAGE_OF_CASES,
        scSubSampleApproxNumber = SAMPLE_NUMBER_OF_CASES,
        scSubSamplePercent = SAMPLE_PERCENTAGE_OF_CASES,
        BySize = SAMPLE_NUMBER_OF_CASES,
        ByPercent = SAMPLE_PERCENTAGE_OF_CASES,
        ApproximateNumberCases = SAMPLE_NUMBER_OF_CASES,
        ApproximatePercentageCases = SAMPLE_PERCENTAGE_OF_CASES,
        // names used by sta_net_DMModel
        MethodOfSubSampling_NumberOfCases = SAMPLE_NUMBER_OF_CASES,
        MethodOfSubSampling_PercentOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        scBySize = SAMPLE_NUMBER_OF_CASES,
        scByPercent = SAMPLE_PERCENTAGE_OF_CASES,
        MethodOfSubSampling_FixedNumberOfCases = SAMPLE_NUMBER_OF_CASES,
        MethodOfSubSampling_FixedPercentOfCases = SAMPLE_PERCENTAGE_OF_CASES,
        METHOD_APPROXIMATE = 68,
        METHOD_CUMULATIVE_PROPORTION = 69,
        METHOD_N = SAMPLE_NUMBER_OF_CASES,
        METHOD_P = SAMPLE_PERCENTAGE_OF_CASES,
        mossNCases = SAMPLE_NUMBER_OF_CASES,
        mossNPercent = SAMPLE_PERCENTAGE_OF_CASES,
        FixedNumber = SAMPLE_NUMBER_OF_CASES,
        FixedProportion = SAMPLE_PERCENTAGE_OF_CASES,
        SampleSize = SAMPLE_NUMBER_OF_CASES,
        SampleProportion = SAMPLE_PERCENTAGE_OF_CASES,
        STA_SMS_NumberOfCases = SAMPLE_NUMBER_OF_CASES,
        STA_SMS_Percentage = SAMPLE_PERCENTAGE_OF_CASES,
        CasesRandom = SAMPLE_NUMBER_OF_CASES,
        PercentCasesRandom = SAMPLE_PERCENTAGE_OF_CASES,
    }

    public enum NonlinearMethods
    {
        CompositeFunctionRegression = 0,
        UserSpecifiedLossFunctionRegression = 1,
        UserSpecifiedLossLeastSquaresRegression = 2,
        LogisticFunctionRegression = 3,
        ProbitFunctionRegression = 4,
        ExponentialFunctionRegression = 5,
    }

    public enum VariableListLimits
    {
        None = 0,
        MES_QM2K = 1,
    }

    public enum VarType
    {
        ContAndCatVars = 0,
        ContVars = 1,
    }

    public enum VariableDialogTypes
    {
        vdtAll = 0,
        vdtNumeric = 1,
    }

    public enum DMVariableType
    {
        dmVarCategorical = 0,
        dmVarContinious = 1,
    }

    public enum ImportedDataSetType
    {
        idstLeftSource = 0,
        idstRightSource = 1,
    }

    public enum AxisTypes
    {
        xAxis = 0,
        yAxis = 1,
        zAxis = 2,
        tAxis = 3,
    }

    public enum InputPort
    {
        Port1Index = 0,
    }

    public enum FacRotation
    {
        Unrotated = 0,
        Varimax = 1,
        Equamax = 2,
        Quartimax = 3,
        PromaxWithKappa = 4,
        ObliqueWithDeltaClosedtoZeroCarroll = 5,
        ObliqueWithGamma0OrthProcrustes = 6,
        ObliqueWithDeltasClosedToOneORTHOBLIQUE = 7,
        ObliqueWithKappaJennrich = 8,
    }

    public enum ParameterIndex
    {
        Gamma_param1 = 0,
        Gamma_param2 = 1,
        Expon_param1 = 2,
        Pareto_param1 = 3,
        Weibull_param1 = 4,
        paBeta_a = 5,
        paBeta_b = 6,
        paGamma_r = 7,
        paLognormal_T = 8,
        paWeibull_c = 9,
    }

    public enum DataSourceIndexMap
    {
        Default_CaseWise = 0,
    }

    public enum TypeOfImageUpdate
    {
        tiu_WhenPointChanges = 0,
        tiu_WhenPointIsSelectedOnly = 1,
        tiu_WhenPointIsHoveredOver = 2,
        kAutomaticIfBlank = 3,
        kAutomatic = 4,
        kNoAutomatic = 5,
    }

    public enum TypeOfImageSize
    {
        tis_CommonSize = 0,
        tis_NativeSize = 1,
        tis_Invalid = 2,
        kCommonSize = 3,
        kNativeSize = 4,
        kVariableSize = 5,
    }

    public enum EstimationMethods
    {
        LossLeastSquaresGaussNewton = 0,
        LossLeastSquaresLevenbergMarquardt = 1,
        EstimationUnivariateNewtonMethodOn2ndThenSimplex = 2,
        EstimationNewtonMethod = 3,
        EstimationQuasiNewtonMethod = 4,
        EstimationSimplexProcedure = 5,
        EstimationHooke_JeevesPatternMoves = 6,
        EstimationRosenbrockPatternSearch = 7,
        EstimationHookeJeevesAndThenQuasiNewton = 8,
    }

    public enum E_DialogResult
    {
        E_DialogButtonOK = 0,
        E_DialogButtonUnknownError = 1,
        E_DialogButtonCancel = 2,
    }

    public enum DataSourceGroup
    {
        MatrixGroup1 = 0,
    }

    public enum InputFileTypes
    {
        TypeContainsRawData = 0,
        TypeContainsMeansSDsAndN = 1,
    }

    public enum MultiPlot
    {
        overlaid = 0,
        superimposed = 1,
        OverlaidMiddlePoints = 2,
        IndividualMiddlePoints = 3,
        RP_MULTIPLOT_OVERLAID = 4,
        RP_MULTIPLOT_SEPARATE = 5,
        // names used by sta_net_DMModel; values not confirmed by the type library
        scOverLaid = 6,
        scSeparate = 7,
    }

    public enum PlotTypePieLegend
    {
        kNoLegend = 0,
        kCentral = 1,
        kLegendBox = 2,
        kLegendColumn = 3,
        kLegendRow = 4,
        kBestLegend = 5,
    }

    public enum VarSelDialogExtraSettings
    {
        VSEDITFROMONE = 0,
        VSEDITALLOWZERO = 1,
        VSEDITFROMTWO = 2,
    }

    public enum TypeOfGraphAutoUpdate
    {
        NO_UPDATING = 0,
        staAutoUpdateOnReanalysis = 1,
        MtlOnChange = 2,
        // names used by sta_net_DMModel; values not confirmed by the type library
        TypeOfGraphAutoUpdateAlways = 3,
    }

    public enum SurfaceTestType
    {
        SURF_TEST_NORMAL = 0,
        SURF_TEST_PEARSON = 1,
        SURF_TEST_FREEMAN_TUKEY = 2,
        SURF_TEST_NEWMAN_GRIGG = 3,
        SURF_USER_SPECIFIED = 4,
    }

    public enum TypeOfVarsToDisplay
    {
        ALLVARIABLES = 0,
        INDEPENDENTVARS = 1,
    }

    public enum TitlePosition
    {
        AUTO_TITLE = 0,
        ABOVE_GRAPH = 1,
        BELOW_GRAPH = 2,
        THROUGH_GRAPH = 3,
    }

    public enum PlotTitle
    {
        kCenteredOnPlot = 0,
        kCentered = 1,
        kLeftAligned = 2,
        kRightAligned = 3,
    }

    public enum DMSelectVarTypeValues
    {
        DMSELVAR_ALL = 0,
        DMSELVAR_CONTINUOUS = 1,
        DMSELVAR_CATEGORICAL = 2,
    }

    public enum DMSelectedFilterValues
    {
        DMSELFILTERED = 0,
        DMSELALL = 1,
    }

    public enum StatusCodes
    {
        FAILED = 0,
        SUCCESSFUL = 1,
    }

    public enum TGTypeBagWhisker
    {
        Normal = 0,
        Range = 1,
        Off = 2,
    }

    public enum DisplayFitExpression
    {
        kDefaultTitleWithFitExpression = 0,
        kUserTitleWithFitExpression = 1,
        kNoExpression = 2,
    }

    public enum SMVariableSelectSettings
    {
        dmvsrGroup = 0,
    }

    public enum VARSELECT_V1
    {
        MustBeContinuous = 0,
        MustBeCategorical = 1,
    }

    public enum XYZContourStyle
    {
        XYZ_SMOOTH_AREAS = 0,
        XYZ_NON_SMOOTH_AREAS = 1,
    }

    public enum SPCAPPPERMISSIONS
    {
        SPCAP_SERVER_ADMIN = 0,
        SPCAP_MANAGE_DATABASE = 1,
    }

    public enum ObjectAccessType
    {
        objAccessAdmin = 0,
    }

    public enum XYAxisPosition
    {
        Default = 0,
        Origin = 1,
    }

    public enum BooleanOption
    {
        On = 0,
        Off = 1,
    }

    public enum Coordinate_System
    {
        kCartesian = 0,
        kPolar = 1,
    }

    public enum TypeAxesCrossAtOrigin
    {
        kXYAxisonY = 0,
        kXYAxisonX = 1,
    }

    public enum LogBase
    {
        kLogBase10 = 0,
        kNaturalLog = 1,
    }

    public enum SubSampling
    {
        kNumberOfCases = 0,
        kPercentOfCases = 1,
    }

    public enum PlotType
    {
        kGraphMemberPieChart = 0,
        kGraphMemberRoseChart = 1,
    }

    public enum PlotTypePie
    {
        kCircular = 0,
        kRectangular = 1,
    }

    public enum PlotDimension
    {
        k2D = 0,
        k3D = 1,
    }

    public enum TypeOfMatrixDisplay
    {
        tmdHistogram = 0,
        tmdScatterplot = 1,
    }

    public enum MatrixPlotStyle
    {
        mpsPairwise = 0,
        mpsCasewise = 1,
    }

    public enum PieStyle
    {
        Circle = 0,
        Oval = 1,
    }

    public enum PieDimension
    {
        D2 = 0,
        D3 = 1,
    }

    public enum ModeRange
    {
        RP_RANGE_ABS = 0,
        RP_RANGE_REL = 1,
    }

    public enum VarPVerticalInfoLocation
    {
        stVerticalInfoHeaderLong = 0,
    }

    public enum VariableSelectionTypes
    {
        FirstVar = 0,
        Dependent = 1,
    }

    public enum ExecuteQueryOptions
    {
        GetSpreadsheetFromHive = 0,
    }

    public enum InputPorts
    {
        InputPort1 = 0,
    }

    public enum SpreadSheetReturnType2
    {
        SPREAD_SHEET_RETURN_FLAG_FORCE_SINGLE_PAGE = 0,
    }

    public enum GraphTitle
    {
        GT_TOP = 0,
    }

    public enum AnalysisType
    {
        Analysis_Breakdown = 0,
    }

    public enum VARSELECT_V3
    {
        NoDefaultRequired = 0,
    }

    public enum VarListCombineType
    {
        VLCT_LEAVE_SINGLE_AS_STRING = 0,
    }

    public enum DMStateFlags
    {
        dmStateExecuted = 2, // tested as a bit of IDMNodeHelper.StateFlags; apart from DMNodeHelperStateFlags' bits
    }

    public enum SelectionType
    {
        IncludeOnlySelectedVariables = 0,
    }

    public enum AnalysisIdentifierConstants
    {
        ANALYSIS_IDENTIFIER_LINE_PLOT_2D = 0,
    }

    public enum GlobalAnalysisIdentifiers
    {
        BOXPLOTS = 0,
    }

    public enum DMVarSelFlags
    {
        DM_VSFLAG_INCCASENAMES = 0,
    }

    public enum VarDialogSelectionType
    {
        ContinuousAndCategorical = 0,
    }

    public enum SpecialVariableTypes
    {
        ALLVARS = 0,
    }

    public enum VARTYPE
    {
        VARIABLE = 0,
    }

    public enum VarSelectVariablesFlags
    {
        VARIABLE_LIST = 0,
    }

    public enum VariableTypeIdentifier
    {
        AllVars = 0,
    }

    public enum VerticalAlignments
    {
        vaTOP = 0,
    }

    public enum CodesSelectionStyle
    {
        codesSelDualBox = 0,
    }

    public enum VariableSelectionLimitations
    {
        None = 0,
    }

    public enum VariableSelectionFlags
    {
        FLAGFOR_CONTINUOUS = 0,
    }

    public enum SELECTION_MODES
    {
        FLAG_MULTIPLE = 0,
    }

    public enum NodeInput
    {
        SingleDataSet = 0,
    }

    public enum AnalysisIdentifiers
    {
        kAdvTrees = 0,
    }
}
