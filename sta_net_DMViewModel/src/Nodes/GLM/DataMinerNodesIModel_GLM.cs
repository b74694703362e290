/*
 * Declares the COM-visible property contracts for a GLM node's settings. A root interface holds
 * the settable weight, selection condition and output document type, and hands out read-only
 * specifications, results and home objects. Separate specification and result interfaces are given
 * for multiple regression and for main-effect ANOVA. No member computes anything: the declarations
 * fix only names, types and order, not ranges, defaults or how flags interact. Each interface has
 * a fixed GUID, and its member order sets its COM slot layout. Renaming breaks only source, but
 * reordering, inserting or removing members breaks COM clients built against the old layout.
 */
using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    /// <summary>
    /// With ComVisible(true), the Guid becomes this interface's IID in the exported type library,
    /// so it must stay unique and unchanged for as long as clients bind to it. With no
    /// InterfaceType attribute the interface is exposed as dual, so clients may call through the
    /// vtable as well as by name.
    /// </summary>
    [Guid("c9e2a1f1-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMMultipleRegression
    {
        /// <summary>
        /// Weight and SelectionCondition have setters, so a client can replace either object
        /// outright instead of only editing it.
        /// </summary>
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Specifications, Results and Home have getters only, so a COM client cannot swap these
        /// objects through this interface, only read them and work with what they return.
        /// </summary>
        GLMMultipleRegressionSpecifications Specifications { get; }
        GLMMultipleRegressionResults Results { get; }
        Home Home { get; }
        /// <summary>
        /// The enum-typed property crosses COM as its underlying integer, so the numeric values of
        /// DataMiningOutputDocumentTypes matter to clients as much as its names.
        /// </summary>
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// Every member is an independent property. Strings marshal as BSTR, bool as VARIANT_BOOL, int
    /// as a 32-bit integer and object as VARIANT, so a client may pass an array or a scalar
    /// wherever object appears.
    /// </summary>
    [Guid("c9e2a1ec-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMMultipleRegressionSpecifications
    {
        /// <summary>
        /// The variable selection arrives as one string; nothing in this declaration fixes its
        /// format.
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Sequential, Partial and the flags after it are separate bools. Setting one through this
        /// interface does not clear another, so any exclusivity among them has to be kept by
        /// whoever sets them.
        /// </summary>
        bool Sequential { get; set; }

        /// <summary>
        /// Type II SS Partial
        /// </summary>
        bool Partial { get; set; }

        /// <summary>
        /// Orthogonal Via QR Decomposition
        /// </summary>
        bool Orthogonal { get; set; }

        /// <summary>
        /// Estimable Via Gauss Jordan Elimination
        /// </summary>
        bool Estimable { get; set; }


        /// <summary>
        /// Full Rank Via Gauss Jordan Elimination
        /// </summary>
        bool FullRank { get; set; }

        /// <summary>
        /// Unique sits between FullRank and SigmaRestricted in slot order, like every member here,
        /// so moving it shifts the slots of all later members.
        /// </summary>
        bool Unique { get; set; }

        /// <summary>
        /// Sigma Restricted Parameterization
        /// </summary>
        bool SigmaRestricted { get; set; }

        /// <summary>
        /// No Intercept
        /// </summary>
        bool NoIntercept { get; set; }

        /// <summary>
        /// Pure Error Of Lack Of Fit
        /// </summary>
        bool LackofFit { get; set; }


        /// <summary>
        /// 4/5-swept model matrix
        /// </summary>
        int SweepDelta { get; set; }

        /// <summary>
        /// Inverse of cross-product matrix
        /// </summary>
        int InverseDelta { get; set; }

        /// <summary>
        /// Set Factors At Mean
        /// </summary>
        bool SetFactorsAtMean { get; set; }

        /// <summary>
        /// Set Factors At User Defined Value
        /// </summary>
        bool SetFactorsAtUserDefinedValue { get; set; }
        /// <summary>
        /// Typed as object, this value reaches the node as whatever VARIANT the client sends. No
        /// element count or element type is checked at this level, and no link to
        /// SetFactorsAtUserDefinedValue is enforced.
        /// </summary>
        object UserDefinedFactorValues { get; set; }

        /// <summary>
        /// Set Factors At Optimum
        /// </summary>
        bool SetFactorsAtOptimum { get; set; }


        /// <summary>
        /// CategoricalFactor Specify With Values
        /// </summary>
        int CategoricalFactorIndexProfiler { get; set; }

        /// <summary>
        /// Factor Grid Min
        /// </summary>
        object FactorGridMinValues { get; set; }

        /// <summary>
        /// Factor Grid Max
        /// </summary>
        object FactorGridMaxValues { get; set; }

        /// <summary>
        /// Factor Grid Steps
        /// </summary>
        object FactorGridSteps { get; set; }

        /// <summary>
        /// Show Desirability Of Response Function
        /// </summary>
        bool ShowDesirabilityFunction { get; set; }

        /// <summary>
        /// Dependent Variable For Profiling
        /// </summary>
        int DependentIndexProfiler { get; set; }

        /// <summary>
        /// Low Values
        /// </summary>
        object LowFactorValues { get; set; }
        /// <summary>
        /// Low factor values and their desirability values are two separate object properties. The
        /// interface does not require their lengths to match, so a caller setting one should set
        /// the other consistently.
        /// </summary>
        object DesirabilityLowValues { get; set; }

        /// <summary>
        /// Medium Values
        /// </summary>
        object MediumFactorValues { get; set; }
        /// <summary>
        /// The medium pair works like the low pair: two independent VARIANT properties with no
        /// enforced length agreement.
        /// </summary>
        object DesirabilityMedValues { get; set; }

        /// <summary>
        /// High Values
        /// </summary>
        object HighFactorValues { get; set; }
        /// <summary>
        /// The high pair completes the three levels, again with nothing here tying the two values
        /// together.
        /// </summary>
        object DesirabilityHighValues { get; set; }

        /// <summary>
        /// FactorComparison S Parameter
        /// </summary>
        object CurvatureParametersS { get; set; }

        /// <summary>
        /// FactorComparison T Parameter
        /// </summary>
        object CurvatureParametersT { get; set; }

        /// <summary>
        /// Dependent Residual Variables
        /// </summary>
        object DependentVariablesForResiduals { get; set; }

        /// <summary>
        /// Variables For Post Hoc Test
        /// </summary>
        object VariablesForPostHocTest { get; set; }

        /// <summary>
        /// Variables For Test Assumptions
        /// </summary>
        object VariablesForTestAssumptions { get; set; }

        /// <summary>
        /// Custom Design Variables
        /// </summary>
        bool CustomDesign { get; set; }

        /// <summary>
        /// Between Effects For Displaying Means
        /// </summary>
        string BetweenEffectDisplay { get; set; }

        /// <summary>
        /// Dependent Variables For Profiler
        /// </summary>
        object DependentVariablesForProfiler { get; set; }


        /// <summary>
        /// The fully qualified type comes from the DataMiningAnalysis namespace. Because it has a
        /// setter, a client can replace the whole cross-validation object.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

    }

    /// <summary>
    /// The result options are plain properties, mostly bools, plus a few int indices and double
    /// settings. The same names appear in IGLMMainEffectANOVAResults, but the sample-selection
    /// flags sit at a different position there and PredValues is absent there. The two layouts
    /// therefore differ slot by slot, and a COM client cannot treat one interface as the other even
    /// where the names match.
    /// </summary>
    [Guid("c9e2a1ee-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMMultipleRegressionResults
    {
        /// <summary>
        /// Each output flag is independent, so any combination, including none, can be set through
        /// this interface.
        /// </summary>
        bool PredictedValues { get; set; }
        bool PredictedVsResidual { get; set; }
        bool ObservedVsPredicted { get; set; }
        bool ObservedVsResidual { get; set; }
        bool ProbabilityPlotOfResiduals { get; set; }
        bool HistogramOfResiduals { get; set; }
        /// <summary>
        /// PMML and PMML4_2 are distinct properties. Setting one leaves the other unchanged.
        /// </summary>
        bool PMML { get; set; }
        bool SVB { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQLCSharp { get; set; }
        bool TeraData { get; set; }
        bool UDF { get; set; }
        bool PMML4_2 { get; set; }
        /// <summary>
        /// The matrix and correlation flags from here to EffectCorrs are declared in the same order
        /// in both results interfaces, up to ShowIntercept.
        /// </summary>
        bool DesignTermsMatrix { get; set; }
        bool PartialCorrs { get; set; }
        bool EstFunctions { get; set; }
        bool GeneralForm { get; set; }
        bool RawSSCP { get; set; }
        bool RawSSCPInv { get; set; }
        bool DevSSCP { get; set; }
        bool DevSSCPInv { get; set; }
        bool Covariance { get; set; }
        bool CovarianceInv { get; set; }
        bool Correlations { get; set; }
        bool CorrelationsInv { get; set; }
        bool ErrorSS { get; set; }
        bool Cov { get; set; }
        bool DVPartialCorr { get; set; }
        bool DVSemipartl { get; set; }
        bool EffectSSCPs { get; set; }
        bool EffectCovs { get; set; }
        bool EffectCorrs { get; set; }

        bool ShowIntercept { get; set; }

        // Dialog Case Review
        bool AnalysisSample { get; set; }
        /// <summary>
        /// The four sample flags are separate bools, so all of them can be true at once; nothing at
        /// this level forces a single choice.
        /// </summary>
        bool CrossValidationSample { get; set; }
        bool AnalysisAndCrossValidationSamples { get; set; }
        bool PredictionSample { get; set; }
        /// <summary>
        /// PredValues exists only in this results interface, so code that handles both result
        /// interfaces the same way cannot rely on it.
        /// </summary>
        bool PredValues { get; set; }

        bool PredResidual { get; set; }
        bool Residual { get; set; }
         bool ObsPredicted { get; set; }
         bool PlotOfResids { get; set; }
         bool ObsResids { get; set; }
        bool HalfN { get; set; }
        bool PlotAbsoluteValues { get; set; }
        bool ResidualDelRes { get; set; }
        bool DetrNormPlot { get; set; }
        bool CaseRes { get; set; }
        bool SpreadsheetPreResidual { get; set; }
        bool ExtendedStats { get; set; }
        bool SeperateSpreadSheet { get; set; }
        /// <summary>
        /// SortObsByIndex is an int among bools. No range, and no choice of zero- or one-based
        /// counting, is fixed by this declaration.
        /// </summary>
        int SortObsByIndex { get; set; }
        bool ResidsRaw { get; set; }
        bool ResidsStandardized { get; set; }
        bool ResidsDeleted { get; set; }
        bool ResidsStudentized { get; set; }
        bool ResidsStudentizedDeleted { get; set; }

        bool ProbPLotOfX { get; set; }
        bool HistogramOfX { get; set; }
        bool HalfNormal { get; set; }
        bool Detrended { get; set; }

        bool ScatteredPlotofSelectedXvsY { get; set; }
        bool SurfacePlotofSelectedXvsY { get; set; }
        /// <summary>
        /// The three axis indices are plain ints with no range or base fixed here. The Z index is
        /// declared whether or not the surface plot flag is set.
        /// </summary>
        int GraphXAxisIndex { get; set; }
        int GraphYAxisIndex { get; set; }
        int GraphZAxisIndex { get; set; }

        /// <summary>
        /// CategoricalVariableAssumption is an index rather than a flag, with no range stated.
        /// </summary>
        int CategoricalVariableAssumption { get; set; }
        bool CCHB { get; set; }
        bool BoxMTest { get; set; }
        bool LeveneTest { get; set; }

        bool DistributionHistogram { get; set; }
        bool DistributionNormalPP { get; set; }
        bool DistributionDetrented { get; set; }
        bool DistributionScatterplots { get; set; }
        bool DistributionMatrix { get; set; }
        bool ResidualHistogram { get; set; }
        bool ResidualNormalPP { get; set; }
        bool ResidualDetrented { get; set; }
        bool ResidualScatterplots { get; set; }
        bool HalfNormalPlotCorrs { get; set; }

        bool PlotMeansStdDeviation { get; set; }
        bool AssumptionVariances { get; set; }

        bool View { get; set; }
        bool Graph1 { get; set; }
        bool Graph2 { get; set; }
        bool AllEffectsGraph { get; set; }
        bool AllEffects { get; set; }
        bool EffectsSize { get; set; }
        bool DesignTerms { get; set; }
        bool WholeModelR { get; set; }
        bool AllEffectUnweighted { get; set; }
        bool AllEffectWeighted { get; set; }
        bool AllEffectLSM { get; set; }
        bool AllEffectGraphDisplay { get; set; }
        bool AllEffectSpreadsheetDisplay { get; set; }

        bool UniVariateResults { get; set; }
        bool CellStatistics { get; set; }
        bool Coefficient { get; set; }
        bool VarComs { get; set; }
        bool ExpectdMSc { get; set; }
        bool PieCharts { get; set; }
        bool DenomSynth { get; set; }

        bool BarPlots { get; set; }
        bool PLotRelativeVariance { get; set; }
        bool SummaryPillais { get; set; }
        bool SummaryHotelling { get; set; }
        bool SummaryRoys { get; set; }
        /// <summary>
        /// ConfidenceLimit and SignificanceLevel are unconstrained doubles. This declaration does
        /// not say whether values are fractions or percentages, nor reject values outside any
        /// range.
        /// </summary>
        double ConfidenceLimit { get; set; }
        double SignificanceLevel { get; set; }

        /// <summary>
        /// An int index selects the categorical factor for the means output; its valid range is not
        /// expressed here.
        /// </summary>
        int MeansCategoricalFactorIndex { get; set; }
        bool ObservedUnweighted { get; set; }
        bool ObservedUnweightedPlot { get; set; }
        bool AllMarginTablesUnWeighted { get; set; }
        bool Observedweighted { get; set; }
        bool ObservedweightedPlot { get; set; }
        bool AllMarginTablesWeighted { get; set; }
        bool LeastSquaredMeans { get; set; }
        bool LeastSquaredMeansPlot { get; set; }
        bool AllMarginTablesLSM { get; set; }
        bool CovariateMeans { get; set; }
        bool UserDefinedValues { get; set; }
        bool AdjustMeans { get; set; }
        bool ShowStdError { get; set; }
        bool ShowMeanStdError { get; set; }

        /// <summary>
        /// EffectsIndex and ErrorIndex are independent ints; nothing ties one to the other or to a
        /// count.
        /// </summary>
        int EffectsIndex { get; set; }
        int ErrorIndex { get; set; }

        bool ComputeTest { get; set; }
        int EffectCategoricalIndexPHoc { get; set; }
        bool BetweenError { get; set; }
        bool WithinError { get; set; }
        bool BetweenWithinPooled { get; set; }
        bool MSCheck { get; set; }
        /// <summary>
        /// These doubles sit next to MSCheck and the comparison flags, but the interface does not
        /// link any value to the flag beside it. Each keeps whatever a client last set.
        /// </summary>
        double HomogeneousGroupValue { get; set; }
        double CriticalRangeValue { get; set; }
        double MSValue { get; set; }
        double DfValue { get; set; }

        bool SignificantDifferences { get; set; }
        bool ConfidenceInterval { get; set; }
        bool HomogeneousGroupCheck { get; set; }
        bool CriticalRangeCheck { get; set; }
        bool FisherLSD { get; set; }
        bool Bonferroni { get; set; }
        bool Scheffe { get; set; }
        bool TukeyHSD { get; set; }
        bool UnequalNHSD { get; set; }
        bool NewmanKeuls { get; set; }
        bool CritRanges1 { get; set; }
        bool Duncans { get; set; }
        bool CritRanges2 { get; set; }
        /// <summary>
        /// The three control-group flags after Dunnett are separate bools, so a client can set more
        /// than one of them.
        /// </summary>
        bool Dunnett { get; set; }
        bool LessthanCG { get; set; }
        bool GreaterthanCG { get; set; }
        bool NotEqualtoCG { get; set; }
        /// <summary>
        /// CGCellNumber is a bare int with no range check at this level.
        /// </summary>
        int CGCellNumber { get; set; }
        int CategoricalFactorIndexComps { get; set; }

        bool DisplayLSM { get; set; }
        bool ComputeLS { get; set; }
        /// <summary>
        /// Pillais, Hotelling and Roys are distinct properties from SummaryPillais,
        /// SummaryHotelling and SummaryRoys, so setting one of a pair leaves the other unchanged.
        /// </summary>
        bool Pillais { get; set; }
        bool Hotelling { get; set; }
        bool Roys { get; set; }


    }

    /// <summary>
    /// This interface repeats the multiple-regression specification members and adds
    /// SecondVariableCode, three plot-variable lists, RandomVariables and Contrast, some in the
    /// middle. Slot numbers therefore diverge from IGLMMultipleRegressionSpecifications after
    /// Variables. Its own GUID keeps the two contracts apart.
    /// </summary>
    [Guid("c9e2a1df-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMMainEffectANOVASpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// SecondVariableCode exists only in this specification interface and takes its second
        /// slot, so every later member sits one slot further on than its namesake in the regression
        /// interface.
        /// </summary>
        string SecondVariableCode { get; set; }
        bool Sequential { get; set; }
        bool Partial { get; set; }
        bool Orthogonal { get; set; }
        bool Estimable { get; set; }
        bool FullRank { get; set; }
        bool Unique { get; set; }
        bool SigmaRestricted { get; set; }
        bool NoIntercept { get; set; }
        bool LackofFit { get; set; }
        int SweepDelta { get; set; }
        int InverseDelta { get; set; }

        bool SetFactorsAtMean { get; set; }
        bool SetFactorsAtUserDefinedValue { get; set; }
        object UserDefinedFactorValues { get; set; }
        bool SetFactorsAtOptimum { get; set; }
        int CategoricalFactorIndexProfiler { get; set; }

        object FactorGridMinValues { get; set; }
        object FactorGridMaxValues { get; set; }
        object FactorGridSteps { get; set; }
        bool ShowDesirabilityFunction { get; set; }
        int DependentIndexProfiler { get; set; }

        object LowFactorValues { get; set; }
        object DesirabilityLowValues { get; set; }
        object MediumFactorValues { get; set; }
        object DesirabilityMedValues { get; set; }
        object HighFactorValues { get; set; }
        object DesirabilityHighValues { get; set; }
        object CurvatureParametersS { get; set; }
        object CurvatureParametersT { get; set; }
        /// <summary>
        /// The three observed and least-squares plot variable lists are object-typed and appear
        /// only here.
        /// </summary>
        object VariablesForObservedWeightPlot { get; set; }
        object VariablesForObservedUnWeightPlot { get; set; }
        object VariablesForObservedLSMPlot { get; set; }
        object DependentVariablesForResiduals { get; set; }
        object VariablesForPostHocTest { get; set; }
        object VariablesForTestAssumptions { get; set; }
        bool CustomDesign { get; set; }
        string BetweenEffectDisplay { get; set; }
        object DependentVariablesForProfiler { get; set; }
        /// <summary>
        /// RandomVariables accepts any VARIANT, while Contrast is a string; neither format is fixed
        /// by the declaration.
        /// </summary>
        object RandomVariables { get; set; }
        string Contrast { get; set; }
         /// <summary>
         /// CrossValidation is the last slot, so new members appended after it leave existing slots
         /// unchanged.
         /// </summary>
         AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }
    }

    /// <summary>
    /// Most member names match IGLMMultipleRegressionResults, but the sample flags come after the
    /// graph axis indices instead of after ShowIntercept, and PredValues does not appear. The COM
    /// layout is therefore its own, and edits must keep this order rather than copying the other
    /// interface's.
    /// </summary>
    [Guid("c9e2a1e1-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMMainEffectANOVAResults
    {
        bool PredictedValues { get; set; }
        bool PredictedVsResidual { get; set; }
        bool ObservedVsPredicted { get; set; }
        bool ObservedVsResidual { get; set; }
        bool ProbabilityPlotOfResiduals { get; set; }
        bool HistogramOfResiduals { get; set; }
        bool PMML { get; set; }
        bool SVB { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQLCSharp { get; set; }
        bool TeraData { get; set; }
        bool UDF { get; set; }
        bool PMML4_2 { get; set; }
        bool DesignTermsMatrix { get; set; }
        bool PartialCorrs { get; set; }
        bool EstFunctions { get; set; }
        bool GeneralForm { get; set; }
        bool RawSSCP { get; set; }
        bool RawSSCPInv { get; set; }
        bool DevSSCP { get; set; }
        bool DevSSCPInv { get; set; }
        bool Covariance { get; set; }
        bool CovarianceInv { get; set; }
        bool Correlations { get; set; }
        bool CorrelationsInv { get; set; }
        bool ErrorSS { get; set; }
        bool Cov { get; set; }
        bool DVPartialCorr { get; set; }
        bool DVSemipartl { get; set; }
        bool EffectSSCPs { get; set; }
        bool EffectCovs { get; set; }
        bool EffectCorrs { get; set; }
        bool ShowIntercept { get; set; }

        // Dialog Case Review
        bool PredResidual { get; set; }
        bool Residual { get; set; }
        bool ObsPredicted { get; set; }
        bool PlotOfResids { get; set; }
        bool ObsResids { get; set; }
        bool HalfN { get; set; }
        bool PlotAbsoluteValues { get; set; }
        bool ResidualDelRes { get; set; }
        bool DetrNormPlot { get; set; }
        bool CaseRes { get; set; }
        bool SpreadsheetPreResidual { get; set; }
        bool ExtendedStats { get; set; }
        bool SeperateSpreadSheet { get; set; }
        int SortObsByIndex { get; set; }
        bool ResidsRaw { get; set; }
        bool ResidsStandardized { get; set; }
        bool ResidsDeleted { get; set; }
        bool ResidsStudentized { get; set; }
        bool ResidsStudentizedDeleted { get; set; }

        bool ProbPLotOfX { get; set; }
        bool HistogramOfX { get; set; }
        bool HalfNormal { get; set; }
        bool Detrended { get; set; }

        bool ScatteredPlotofSelectedXvsY { get; set; }
        bool SurfacePlotofSelectedXvsY { get; set; }
        int GraphXAxisIndex { get; set; }
        int GraphYAxisIndex { get; set; }
        int GraphZAxisIndex { get; set; }

        // STATISTiCA sample selection
        bool AnalysisSample { get; set; }
        /// <summary>
        /// The sample flags are independent bools, as in the regression results, only at a
        /// different slot position.
        /// </summary>
        bool CrossValidationSample { get; set; }
        bool AnalysisAndCrossValidationSamples { get; set; }
        bool PredictionSample { get; set; }

        // STATISTiCA categorical variables assumption
        int CategoricalVariableAssumption { get; set; }
        bool CCHB { get; set; }
        bool BoxMTest { get; set; }
        bool LeveneTest { get; set; }

        bool DistributionHistogram { get; set; }
        bool DistributionNormalPP { get; set; }
        bool DistributionDetrented { get; set; }
        bool DistributionScatterplots { get; set; }
        bool DistributionMatrix { get; set; }
        bool ResidualHistogram { get; set; }
        bool ResidualNormalPP { get; set; }
        bool ResidualDetrented { get; set; }
        bool ResidualScatterplots { get; set; }
        bool HalfNormalPlotCorrs { get; set; }

        bool PlotMeansStdDeviation { get; set; }
        bool AssumptionVariances { get; set; }

        bool View { get; set; }
        bool Graph1 { get; set; }
        bool Graph2 { get; set; }
        bool AllEffectsGraph { get; set; }
        bool AllEffects { get; set; }
        bool EffectsSize { get; set; }
        bool DesignTerms { get; set; }
        bool WholeModelR { get; set; }
        bool AllEffectUnweighted { get; set; }
        bool AllEffectWeighted { get; set; }
        bool AllEffectLSM { get; set; }
        bool AllEffectGraphDisplay { get; set; }
        bool AllEffectSpreadsheetDisplay { get; set; }

        bool UniVariateResults { get; set; }
        bool CellStatistics { get; set; }
        bool Coefficient { get; set; }
        bool VarComs { get; set; }
        bool ExpectdMSc { get; set; }
        bool PieCharts { get; set; }
        bool DenomSynth { get; set; }

        // STATISTICA advance
        bool BarPlots { get; set; }
        bool PLotRelativeVariance { get; set; }
        bool SummaryPillais { get; set; }
        bool SummaryHotelling { get; set; }
        bool SummaryRoys { get; set; }
        /// <summary>
        /// The bounds of these doubles are not enforced by this interface.
        /// </summary>
        double ConfidenceLimit { get; set; }
        double SignificanceLevel { get; set; }
        int MeansCategoricalFactorIndex { get; set; }
        bool ObservedUnweighted { get; set; }
        bool ObservedUnweightedPlot { get; set; }
        bool AllMarginTablesUnWeighted { get; set; }
        bool Observedweighted { get; set; }
        bool ObservedweightedPlot { get; set; }
        bool AllMarginTablesWeighted { get; set; }
        bool LeastSquaredMeans { get; set; }
        bool LeastSquaredMeansPlot { get; set; }
        bool AllMarginTablesLSM { get; set; }
        bool CovariateMeans { get; set; }
        bool UserDefinedValues { get; set; }
        bool AdjustMeans { get; set; }
        bool ShowStdError { get; set; }
        bool ShowMeanStdError { get; set; }

        int EffectsIndex { get; set; }
        int ErrorIndex { get; set; }

        bool ComputeTest { get; set; }
        int EffectCategoricalIndexPHoc { get; set; }
        bool BetweenError { get; set; }
        bool WithinError { get; set; }
        bool BetweenWithinPooled { get; set; }
        bool MSCheck { get; set; }
        double HomogeneousGroupValue { get; set; }
        double CriticalRangeValue { get; set; }
        double MSValue { get; set; }
        double DfValue { get; set; }

        bool SignificantDifferences { get; set; }
        bool ConfidenceInterval { get; set; }
        bool HomogeneousGroupCheck { get; set; }  // STATISTICA Homogeneous groups
        bool CriticalRangeCheck { get; set; }     // STATISTICA Critical Value...
        bool FisherLSD { get; set; }
        bool Bonferroni { get; set; }
        bool Scheffe { get; set; }
        bool TukeyHSD { get; set; }
        bool UnequalNHSD { get; set; }
        bool NewmanKeuls { get; set; }
        bool CritRanges1 { get; set; }
        bool Duncans { get; set; }
        bool CritRanges2 { get; set; }
        bool Dunnett { get; set; }
        bool LessthanCG { get; set; }
        bool GreaterthanCG { get; set; }
        bool NotEqualtoCG { get; set; }
        /// <summary>
        /// The control-group cell number is a bare int with no range declared.
        /// </summary>
        int CGCellNumber { get; set; }
        int CategoricalFactorIndexComps { get; set; }

        bool DisplayLSM { get; set; }
        bool ComputeLS { get; set; }
        // STATISTICA ADVANCE
        bool Pillais { get; set; }
        /// <summary>
        /// Hotelling and Roys, like Pillais before them, are separate from their Summary
        /// counterparts.
        /// </summary>
        bool Hotelling { get; set; }
        bool Roys { get; set; }

    }
}
