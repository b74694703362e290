/*
 * Numbers the host's analysis modules and graph types, as StatisticaModule returns them, then
 * gives many extra names for the same numbers. After the sc* members, nearly every member is set
 * to an sc* member and so shares its value; only a few take literals of their own. Because values
 * repeat, compare by value. ToString or Enum.GetName on a shared value returns just one of its
 * names, Enum.GetValues lists the value once per name, and a switch cannot hold two case labels
 * with equal values.
 */
namespace STATISTICA {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Members are not in numeric order: scAdvancedPCA (2144) follows scSEPATH (3801), and
    /// scNeuralNetworks (2530) follows scGAM (4950), so nothing may rely on declaration order.
    /// </summary>
    public enum AnalysisIdentifier {
        
        scByGroupAnalysis = 6730,
        
        scByGroupGraphAnalysis = 6731,
        
        scGeneticFeatureSelection = 6750,
        
        scSimulationOfPrediction = 6760,
        
        scProceedOptimization = 6770,

        scPROCEEDModelBuilder = 14222,
        
        scPNN = 6780,

        scSANN = 6782,
        
        scBasicStatistics = 1301,
        
        scNonparametrics = 1601,
        
        scDistributions = 1645,
        
        scMultipleRegression = 1701,
        
        scFixedNonlinearRegression = 1748,
        
        scNonlinearEstimation = 1791,
        
        scTimeSeries = 1901,
        
        scFactorAnalysis = 2101,
        
        scClusterAnalysis = 2201,
        
        scCanonicalAnalysis = 2281,
        
        scMultidimensionalScaling = 2321,
        
        scReliabilityAndItemAnalysis = 2401,
        
        scANOVA = 2601,
        
        scDiscriminantAnalysis = 2801,
        
        scLogLinearAnalysis = 2901,
        
        scSurvivalAnalysis = 3001,
        
        scProcessAnalysis = 3101,
        
        scQualityControl = 3251,
        
        scDesignOfExperiments = 3401,
        
        scSEPATH = 3801,
        
        scAdvancedPCA = 2144,
        
        scCorrespondenceAnalysis = 3907,

        scVarianceComponents = 3951,
        
        scQuickTrees = 4001,
        
        scGLM = 4100,
        
        scGLZ = 4501,
        
        scPLS = 4651,
        
        scGRM = 4601,
        
        scGTrees = 4731,
        
        scGDA = 4751,
        
        scGCHAID = 4851,
        
        scPowerAnalysis = 4900,
        
        scGAM = 4950,
        
        scNeuralNetworks = 2530,
        
        scNeuralNetworkDesigner = 3700,
        
        scAssociation = 4400,
        
        scGoodnessOfFit = 4801,
        
        scDrillDown = 4811,
        
        scFeatureSelection = 4870,
        
        /// <summary>
        /// scMarsSplines and scMARSplines are both 3711, one of only two values that repeat among
        /// the sc* members; the other is 11035.
        /// </summary>
        scMarsSplines = 3711,
        
        scMARSplines = 3711,
        
        scGeneralClusterAnalysis = 4830,
        
        scBoostingTrees = 4911,
        
        scInteractiveTrees = 4971,
        
        scRapidDeploy = 3721,
        
        scMachineLearning = 3731,
        
        scDocRetrieval = 3762,
        
        scTextMining = 3763,
        
        scResponseOptimization = 3857,
        
        scIndependentComponents = 3865,
        
        scQCCVariableLists = 6601,
        
        /// <summary>
        /// scMSPC (3390) and scPcaPlsMSPC (3391) are distinct values, so an alias of one never
        /// equals the other.
        /// </summary>
        scMSPC = 3390,
        
        scPcaPlsMSPC = 3391,
        
        scPredictiveQualityControl = 6602,
        
        scRootCauseAnalysis = 6603,
        
        scCombiningGroups = 4822,
        
        scLinkAnalysis = 6670,
        
        scRandomForest = 6690,
        
        scReliabilitySurvival = 14140,
        
        scVEPAC = 14200,
        
        scDataMinerRecipe = 25710,
        
        scBoxCox = 25691,
        
        scMQuality = 25761,
        
        /// <summary>
        /// FHidden keeps scDataAggregationAndAlignment out of type-library browsers; its value
        /// 25973 still converts and compares as usual.
        /// </summary>
        [TypeLibVarAttribute(TypeLibVarFlags.FHidden)]
        scDataAggregationAndAlignment = 25973,

        scETLTimeBased = 25996,

        scETLIDBased = 25997,
        
        scGeneralOptimization = 25987,
        
        scSimulationAndRisk = 25693,
        
        scCox = 6784,
        
        /// <summary>
        /// The sc2d, sc3d, categorized and plot members from here to scCategorizedPCPlots all take
        /// values between 11002 and 11059.
        /// </summary>
        sc2dBoxPlots = 11010,
        
        sc2dFunctions = 11017,
        
        sc2dHistograms = 11002,
        
        sc2dLinePlots = 11012,
        
        sc2dCaseLinePlots = 11013,
        
        sc2dPies = 11015,
        
        sc2dProbabilityPlots = 11006,
        
        sc2dRange = 11009,
        
        sc2dScatterplots = 11003,
        
        sc2dStacked = 11014,
        
        sc3dCategorizedPlots = 11035,
        
        sc3dContourPlots = 11033,
        
        sc3dCustomFunctions = 11037,
        
        sc3dHistograms = 11022,
        
        sc3dRangePlots = 11023,
        
        sc3dScatterplots = 11031,
        
        sc3dSequentialPlots = 11021,
        
        sc3dBoxPlots = 11024,
        
        sc3dSurfacePlots = 11032,
        
        scBarColumn = 11011,
        
        scCategorizedBoxPlots = 11057,
        
        scCategorizedHistograms = 11051,
        
        scCategorizedLinePlots = 11056,
        
        scCategorizedMDPlots = 11059,
        
        scCategorizedPies = 11058,
        
        scCategorizedPPPlots = 11055,
        
        scCategorizedProbabilityPlots = 11053,
        
        scCategorizedQQPlots = 11054,
        
        scCategorizedScatterplots = 11052,
        
        /// <summary>
        /// scCategorized3DScatterplots is 11035, the same value as sc3dCategorizedPlots, so the two
        /// compare equal.
        /// </summary>
        scCategorized3DScatterplots = 11035,
        
        scCategorizedTernaryPlots = 11036,
        
        scIconPlots = 11042,
        
        scMatrixPlots = 11041,
        
        scMDPlots = 11016,
        
        scPPPlots = 11008,
        
        scQQPlots = 11007,
        
        scScatterplotWithBoxPlots = 11005,
        
        scScatterplotWithHistograms = 11004,
        
        scTernaryPlots = 11034,
        
        scScatterplotWithIcons = 11045,
        
        scImagePlots = 11046,
        
        sc3dImagePlots = 11047,
        
        scMeansPlots = 11048,
        
        scCategorizedMeansPlots = 11049,
        
        scVariabilityPlots = 11050,
        
        sc2dScatterWithErrorPlots = 11018,
        
        sc3dWaferPlots = 11038,
        
        sc2dBagPlots = 11019,
        
        scPCPlots = 11039,
        
        scCategorizedPCPlots = 11040,
        
        scWoEInteractiveTrees = 16052,
        
        scWoEView = 16053,
        
        scStepwiseModelBuilding = 16054,
        
        scFeatureSelectionTemplate = 16055,
        
        scReportingTable = 16062,
        
        /// <summary>
        /// The six model-type builder ids take the consecutive values 16075 to 16080.
        /// </summary>
        scCOXStepwiseModelBuilding = 16075,
        
        scGLMStepwiseModelBuilding = 16076,
        
        scBTRStepwiseModelBuilding = 16077,
        
        scRFRStepwiseModelBuilding = 16078,
        
        scBTCStepwiseModelBuilding = 16079,
        
        scRFCStepwiseModelBuilding = 16080,
        
        scModelConverter = 16181,
        
        scLassoRegression = 6785,
        
        scInDBInteractiveTrees = 16233,
        // the names of other versions that the Data Miner Recipe uses: the model builders by the ids that
        // its model building step names (CART 4971, random forest 6690, boosted trees 4911, multiple
        // regression 1701, SVM 3731, neural networks 6782), the analyses and graphs it runs in DataMiner
        // workspaces, and the keys of its step options
        STA_Cart = scInteractiveTrees,
        /// <summary>
        /// STA_Cart and STA_CART differ only by case. Enum.Parse is case-sensitive by default, so
        /// each name parses on its own; with ignoreCase set, "sta_cart" still gives
        /// scInteractiveTrees, because both names hold that value.
        /// </summary>
        STA_CART = scInteractiveTrees,
        StatisticaMbcart = scInteractiveTrees,
        STA_AdvancedCARTForTrees = scGTrees,
        ClassificationTreeAnalysis = scGTrees,
        ADVANCED_SCREENING_CHAID_REGRESSION_TREES = scGTrees,
        /// <summary>
        /// STA_CHAID, ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES, STA_SC_RTree and
        /// atSAE_FeatureSelectionCART all equal scGCHAID, 4851, and ToString on 4851 returns only
        /// one name among these and scGCHAID.
        /// </summary>
        STA_CHAID = scGCHAID,
        ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES = scGCHAID,
        STA_SC_RTree = scGCHAID,
        atSAE_FeatureSelectionCART = scGCHAID,
        STA_Forest = scRandomForest,
        STA_RndForest = scRandomForest,
        STA_RandomForests = scRandomForest,
        STA_Boost = scBoostingTrees,
        STA_BrT_FitB = scBoostingTrees,
        STA_SMLSR = scMultipleRegression,
        ADVANCEDREGRESSION = scGLM,
        STA_SVM = scMachineLearning,
        MBSVM = scMachineLearning,
        svm = scMachineLearning,
        STA_SANN = scSANN,
        ID_STATISTICA_scSANN = scSANN,
        aiMLP = scNeuralNetworks,
        /// <summary>
        /// FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS and atSAE_FeatureSelection are
        /// scRootCauseAnalysis (6603), while FeatureSelectionAnalysis is scFeatureSelection (4870),
        /// so these similar names hold different values.
        /// </summary>
        FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS = scRootCauseAnalysis,
        atSAE_FeatureSelection = scRootCauseAnalysis,
        FeatureSelectionAnalysis = scFeatureSelection,
        RapidDeployment = scRapidDeploy,
        saiApplicationsPlatform = scRapidDeploy,
        aidDataMining = scRapidDeploy,
        ID_STATISTICA_ComputeOverlayedLiftChartsComputeOverlayedLiftChart = scRapidDeploy,
        BasicStatisticsTablesAnalysis = scBasicStatistics,
        aiBasicStatistics = scBasicStatistics,
        /// <summary>
        /// Correlations and DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_REMOVAL take
        /// scBasicStatistics (1301), but the SPEARMAN name below takes scNonparametrics (1601).
        /// </summary>
        Correlations = scBasicStatistics,
        DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_REMOVAL = scBasicStatistics,
        NonParametricCorrelationsC = scNonparametrics,
        DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_SPEARMAN = scNonparametrics,
        ScatterPlots2DAnalysis = sc2dScatterplots,
        SCATTERPLOT = sc2dScatterplots,
        ID_STATISTICA_GPBivariateScatterplots = sc2dScatterplots,
        STA_TrueVsPred = sc2dScatterplots,
        Histograms2DAnalysis = sc2dHistograms,
        STA_ResidHistoPlot = sc2dHistograms,
        BoxPlots2DAnalysis = sc2dBoxPlots,
        ProbPlots2DAnalysis = sc2dProbabilityPlots,
        STA_NormalProbaPlot = sc2dProbabilityPlots,
        // Called by the Data Miner Recipe; their values are not confirmed.
        NONEXISTENT_ANALYSIS = 0,
        /// <summary>
        /// No sc* member takes 0 or any of 16300 to 16304, so a reverse lookup of these numbers
        /// yields only these names. NONEXISTENT_ANALYSIS, at 0, is also
        /// default(AnalysisIdentifier), so an unset field reads as it.
        /// </summary>
        STA_Custom = 16300,
        STA_BatchDeploymentWith1file = 16301,
        aidECP = 16302,
        saiCAPSCorePlus = 16303,
        STA_GRSDC = 16304,
        // The names that the Stepwise Model Builder uses, given the id of the module each one names; not
        // confirmed. DM*: the module ids under which the host opens the builder for each model
        // type (the sc*StepwiseModelBuilding ids above).
        DMStepwiseModelBuilder = scStepwiseModelBuilding,
        /// <summary>
        /// (int)AnalysisIdentifier.DMCoxRegression is 16075 and equals scCOXStepwiseModelBuilding
        /// in any comparison; each DM* name pairs with its builder id in the same way.
        /// </summary>
        DMCoxRegression = scCOXStepwiseModelBuilding,
        DMLinearRegression = scGLMStepwiseModelBuilding,
        DMBoostedTreeRegression = scBTRStepwiseModelBuilding,
        DMRandomForestRegression = scRFRStepwiseModelBuilding,
        DMBoostedTreeClassification = scBTCStepwiseModelBuilding,
        DMRandomForestClassification = scRFCStepwiseModelBuilding,
        /// <summary>
        /// LOGISTICREGRESSION, IDA_GENERALLOGISTIC and STA_GLZ all give 4501, while GLM gives 4100.
        /// </summary>
        LOGISTICREGRESSION = scGLZ,
        IDA_GENERALLOGISTIC = scGLZ,
        STA_GLZ = scGLZ,
        GLM = scGLM,
        // The names that the monitor deployment wizard gives the analyses whose models it deploys. Where a
        // module above is the same analysis it is its value (MSPC, the automated neural networks, boosted
        // trees, MARSplines, the recipe, trees, discriminant analysis); the others take values that are
        // not confirmed.
        analysisMSPC = scMSPC,
        /// <summary>
        /// analysisMSPC and this name take scMSPC, 3390, not scPcaPlsMSPC, 3391, which the MSPC
        /// name further down takes.
        /// </summary>
        ID_STATISTICA_MultivariateSPCDeployment = scMSPC,
        ID_STATISTICA_MultivariateAdaptiveNeuralNetworks = scSANN,
        ID_STATISTICA_BoostedTrees = scBoostingTrees,
        /// <summary>
        /// This name, scMARSplines and scMarsSplines are all 3711.
        /// </summary>
        ID_STATISTICA_MultivariateAdaptiveRegressionSplines = scMARSplines,
        ID_STATISTICA_DataMinerRecipeAtQualib = scDataMinerRecipe,
        ID_STATISTICA_TreeAnalysisClassificationAndRegression = scGTrees,
        ID_STATISTICA_DiscriminantFunctionAnalysis = scDiscriminantAnalysis,
        ID_STATSTICA_NeuralNetworksClassificationUnknownError = scNeuralNetworks,
        /// <summary>
        /// 16310 to 16320 are consecutive literals that match no sc* value, so these eleven names
        /// are the only names for those numbers.
        /// </summary>
        ID_STATISTICA_NaiveBayes = 16310,
        ID_STATISTICA_MultiLayerPerceptron = 16311,
        ID_STATISTICA_RadialBasisFunctionPerceptron = 16312,
        ID_STATISTICA_TreeGain = 16313,
        ID_STATISTICA_MARSplinesForSPC = 16314,
        ID_STATISTICA_ClassificationTreesQualibLimits = 16315,
        ID_STATISTICA_ClassificationTreesProductionLimits = 16316,
        ID_STATISTICA_EnhancedClassificationTreesQualibLimits = 16317,
        ID_STATISTICA_EnhancedClassificationTreesProductionLimits = 16318,
        ID_STATISTICA_DataMinerBinaryOutcomeProjectAtQualib = 16319,
        ID_STATISTICA_DataMinerBinaryOutcomeProjectAtProduction = 16320,
        /// <summary>
        /// STA_GLM and the three names after it take scGLM, 4100, the same value as GLM above.
        /// </summary>
        STA_GLM = scGLM,
        atGLM = scGLM,
        idGreatGLM = scGLM,
        STA_GEN_LIN_MODEL = scGLM,
        STA_LIN_REG = scMultipleRegression,
        STA_MultipleRegressionAnalysis = scMultipleRegression,
        /// <summary>
        /// These four names, like idSurvivalTechniquesCox further down, take scCox, 6784, not
        /// scSurvivalAnalysis, which KSampleTests takes.
        /// </summary>
        COXPROPORTIONALHAZARDSREGRESSION = scCox,
        IDA_COXPROPHAZARD = scCox,
        STA_CoxProportionalHazardsAnalysis = scCox,
        atCoxPropHazard = scCox,
        KSampleTests = scSurvivalAnalysis,
        BOOSTEDTREES = scBoostingTrees,
        BOOSTED_TREE = scBoostingTrees,
        idGreatBoostedTrees = scBoostingTrees,
        STA_ANA_Random_Forest = scRandomForest,
        IDC_STCTRLBTRANDOM_FOREST = scRandomForest,
        /// <summary>
        /// SCSSpSTATtrees takes scBoostingTrees (4911), and SCSSpSTATmarginalForestTree takes
        /// scRandomForest (6690).
        /// </summary>
        SCSSpSTATtrees = scBoostingTrees,
        SCSSpSTATmarginalForestTree = scRandomForest,
        Basicstatisticstables = scBasicStatistics,
        IDST_DESCRIPTIVESTATS = scBasicStatistics,
        Categorybreakdown = scBasicStatistics,
        FitGoodnessAndResiduals = scGoodnessOfFit,
        /// <summary>
        /// scRAPD_Validation begins with sc but is an alias of scRapidDeploy (3721), not a module
        /// of its own; scBoxPlot2D and scSurfacePlot3D below are aliases too.
        /// </summary>
        scRAPD_Validation = scRapidDeploy,
        Scatterplots2D = sc2dScatterplots,
        STA_2D_SCATTERPLOTS = sc2dScatterplots,
        atScatterplot2D = sc2dScatterplots,
        STA_ANA_2D_Histograms = sc2dHistograms,
        Statistics2DHistograms = sc2dHistograms,
        /// <summary>
        /// BoxPlots, like BoxPlot2DAnalysis, BoxPlots2DAnalysis and scBoxPlot2D, is 11010, while
        /// staCategorizedBoxPlots is 11057.
        /// </summary>
        BoxPlots = sc2dBoxPlots,
        // the name the Weight of Evidence solution uses for the tree analysis that computes the WoE groups
        TreesAnalysis = scWoEInteractiveTrees,
        // The names that the DataMiner node models use, given the id of the module each one names; not
        // confirmed.
        AA_LassoRegression = scLassoRegression,
        ANALYSISID_BARCOLUMNPLOT = scBarColumn,
        AdvancedModels_ParallelCoordinatePlot = scPCPlots,
        AnIdDescriptive = scBasicStatistics,
        /// <summary>
        /// AnIdTrees takes scInDBInteractiveTrees (16233), TreesAnalysis above takes
        /// scWoEInteractiveTrees (16052), and AnalysisTreesChaidClassification takes
        /// scInteractiveTrees (4971); no two of these three compare equal.
        /// </summary>
        AnIdTrees = scInDBInteractiveTrees,
        AnalysisIDTernaryPlots = scTernaryPlots,
        AnalysisIdBTreesModule = scBoostingTrees,
        /// <summary>
        /// AnalysisNaiveBayes takes scMachineLearning (3731), not ID_STATISTICA_NaiveBayes (16310),
        /// so the two names never compare equal.
        /// </summary>
        AnalysisNaiveBayes = scMachineLearning,
        AnalysisTreesChaidClassification = scInteractiveTrees,
        BasicStats = scBasicStatistics,
        BoxPlot2DAnalysis = sc2dBoxPlots,
        CLSID_BASDESCRIPTIVES_GENERALSTART = scBasicStatistics,
        CNPlot2 = scCategorizedProbabilityPlots,
        ContourPlotsXYZ = sc3dContourPlots,
        EXTGLM = scGLM,
        GOF = scGoodnessOfFit,
        GlmLauncher = scGLM,
        Histograms = sc2dHistograms,
        IDA_BasicStats = scBasicStatistics,
        IDA_GRAPHS_RANGEPLOT_2D = sc2dRange,
        IDA_PLOTICONSPLOT = scIconPlots,
        ID_BASADV_DESCRIPTIVESTATISTICS = scBasicStatistics,
        ID_BASGRAPH_MISSINGDATARANGEPLOT = scMDPlots,
        ItreesCRAnalysis = scInteractiveTrees,
        /// <summary>
        /// MSPC here is 3391 (scPcaPlsMSPC), as are PLSPCANIPALS, STAMSPCA_Analysis,
        /// STA_MSPC_ANALYSIS and atSTAMSPC.
        /// </summary>
        MSPC = scPcaPlsMSPC,
        MethodSRADist = scSimulationAndRisk,
        MissingDataRangePlot = scMDPlots,
        NONPARAMETRICSANDDISTRIBUTIONFITTING = scNonparametrics,
        Nlnestimation = scNonlinearEstimation,
        Nonparametrics = scNonparametrics,
        NonparametricsIdentifier = scNonparametrics,
        PLSPCANIPALS = scPcaPlsMSPC,
        QM_GeneralDiscriminantAnalysis = scGDA,
        Quick_Plot_2D = sc2dLinePlots,
        SANNAnalysis = scSANN,
        SA_Basic_Statistics_And_Tables = scBasicStatistics,
        /// <summary>
        /// SCATTERPLOT_2D is scImagePlots (11046), while SCATTERPLOT above is sc2dScatterplots
        /// (11003) and ScatterPlot_2D below is scCategorizedScatterplots (11052). SCATTERPLOT_2D
        /// and ScatterPlot_2D differ only by case, so they must be parsed case-sensitively to keep
        /// them apart.
        /// </summary>
        SCATTERPLOT_2D = scImagePlots,
        /// <summary>
        /// STA3DXYZPlot is sc3dScatterplots (11031), but XYZPlot3D below is sc3dWaferPlots (11038).
        /// </summary>
        STA3DXYZPlot = sc3dScatterplots,
        STAANALYSIS_NONPARAMETRICS = scNonparametrics,
        STABASIC_STATISTICS = scBasicStatistics,
        STAMSPCA_Analysis = scPcaPlsMSPC,
        STAMULTIPLE_HISTOGRAM_2D = sc2dHistograms,
        STAPROBABILITY_PLOTS = sc2dProbabilityPlots,
        STA_BagPlot = sc2dBagPlots,
        STA_BarColumnPlot = scBarColumn,
        STA_BasicStatistics = scBasicStatistics,
        STA_Basic_Stats = scBasicStatistics,
        STA_CLU1 = scANOVA,
        STA_GDA = scDiscriminantAnalysis,
        /// <summary>
        /// STA_GRA_PROBABILITY_PROBABILITY_PLOT is scCategorizedPPPlots (11055), while
        /// staProbabilityProbabilityPlot below is scPPPlots (11008).
        /// </summary>
        STA_GRA_PROBABILITY_PROBABILITY_PLOT = scCategorizedPPPlots,
        STA_LIB_ANALYSIS_GRAPH_MATRIX = scMatrixPlots,
        STA_ML_K_NEAREST_NEIGHBORS = scMachineLearning,
        STA_MSPC_ANALYSIS = scPcaPlsMSPC,
        /// <summary>
        /// STA_ModelMissingDataRangePlot is scCategorizedMDPlots (11059); MissingDataRangePlot and
        /// ID_BASGRAPH_MISSINGDATARANGEPLOT above are scMDPlots (11016).
        /// </summary>
        STA_ModelMissingDataRangePlot = scCategorizedMDPlots,
        STA_OutWGDC = scScatterplotWithIcons,
        STA_RAP_STARTUP = scRapidDeploy,
        STA_ScatterPlotsWithBoxPlots2DStatBase = scScatterplotWithBoxPlots,
        STA_ScatterPlotsWithHistogram = scScatterplotWithHistograms,
        STA_StatisticalAndMachineLearning = scSANN,
        STA_dxT_Test_t_for_dependent_samples = scBasicStatistics,
        ScatterPlot_2D = scCategorizedScatterplots,
        StatisticaBoostedTreeRegression = scBoostingTrees,
        StatisticaModuleSann_ClusteringOfDataandSelfOrga = scSANN,
        TextMiningStartup = scTextMining,
        TreeClassificationAnalysis = scInteractiveTrees,
        /// <summary>
        /// VTResPlot is scQQPlots (11007), but anQuantileQuantilePlot below is scCategorizedQQPlots
        /// (11054).
        /// </summary>
        VTResPlot = scQQPlots,
        VariabilityPlotsIdentifier = scVariabilityPlots,
        XYZPlot3D = sc3dWaferPlots,
        anQuantileQuantilePlot = scCategorizedQQPlots,
        anaNonParametrics = scNonparametrics,
        atImagePlot3DGraphs = sc3dImagePlots,
        atPredictorScreening = scFeatureSelection,
        atSTAMSPC = scPcaPlsMSPC,
        dmaiGlzMainEffectAnalysisOfVariance = scGLZ,
        dmnidBasFrequencyTables = scBasicStatistics,
        /// <summary>
        /// etProcess is scETLTimeBased (25996), not scETLIDBased (25997).
        /// </summary>
        etProcess = scETLTimeBased,
        glm_analysis_ID = scGLM,
        idBasCrosstabulation = scBasicStatistics,
        idSurvivalTechniquesCox = scCox,
        kAnalysisBasicStatistics = scBasicStatistics,
        kGSeqPlots2D = sc2dStacked,
        oaBasicStatistics = scBasicStatistics,
        sanonNonparametricStatisticsGroup = scNonparametrics,
        scBoxPlot2D = sc2dBoxPlots,
        scSurfacePlot3D = sc3dSurfacePlots,
        siaBasicStatistics = scBasicStatistics,
        soGeneralizedCluster = scGeneralClusterAnalysis,
        stA_MARSplines = scMARSplines,
        stCMultipleRegression = scMultipleRegression,
        staCategorizedBoxPlots = scCategorizedBoxPlots,
        staFGeneral = scGLM,
        staProbabilityProbabilityPlot = scPPPlots,
        stanCluster = scClusterAnalysis,
        statDescriptiveStatistics = scBasicStatistics,
        stavglm_idGLMStartup = scGLM,
        stavglz_idGLZStartup = scGLZ,
        /// <summary>
        /// ternaryplots is scCategorizedTernaryPlots (11036), while AnalysisIDTernaryPlots above is
        /// scTernaryPlots (11034), so the two never compare equal.
        /// </summary>
        ternaryplots = scCategorizedTernaryPlots,
    }
}
