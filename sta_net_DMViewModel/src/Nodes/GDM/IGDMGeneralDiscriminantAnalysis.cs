/*
 * Three COM-visible interfaces describe one analysis node: a results interface of output switches
 * (mostly bools, plus two doubles and several int indexes), a specifications interface of model
 * settings, and a top interface that gathers them. Callers reach settings and output choices
 * through the top interface's getter-only Specifications and Results properties. Weight,
 * SelectionCondition and OutputDocumentType can be replaced outright. Each interface carries a
 * fixed Guid, so COM clients bind to it by that ID.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    /// <summary>
    /// The Guid fixes this interface's COM ID; changing it, or reordering, inserting or removing
    /// members below, changes what early-bound COM clients see, since their vtable follows
    /// declaration order.
    /// </summary>
    [Guid("c9e2a21f-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMGeneralDiscriminantAnalysisResults
    {
        bool PredictedVsResidual { get; set; }
        bool ObservedVsPredicted { get; set; }
        bool ObservedVsResidual { get; set; }
        bool PMML { get; set; }
        bool SVB { get; set; }
        bool CPP { get; set; }
        bool ClassMeanPredictors { get; set; }
        bool ClassStdDeviationPredictors { get; set; }
        bool ChiSqTestSuccessiveRoots { get; set; }
        bool SummaryOfStepwiseResults { get; set; }
        bool SummaryOfBestSubsetSearch { get; set; }
        bool StandardCoefficients { get; set; }
        bool RawCoefficients { get; set; }
        bool ClassMeanOfCanonicalVariable { get; set; }
        bool FactorStructureCoefficients { get; set; }
        bool ClassSquMahalannobisDistance { get; set; }
        bool TestOfSignificanceDistance { get; set; }
        bool ClassificationsFunctionsCoefficients { get; set; }
        bool AnalysisSampleClassificationMatrix { get; set; }
        bool SummaryPillais { get; set; }
        bool SummaryHotelling { get; set; }
        bool SummaryRoys { get; set; }
        double ConfidenceLimit { get; set; }
        double SignificanceLevel { get; set; }
        bool ClassifyAnalysisSample { get; set; }
        bool ClassifyCrossValidationSample { get; set; }
        bool ClassifyAnalysisAndCrossValidationSamples { get; set; }
        bool ClassifyPredictionSample { get; set; }
        bool SampleClassificationmatrix { get; set; }
        bool DisplayPriorProbabilities { get; set; }
        bool SquMahalanobisDistance { get; set; }
        bool PosteriorProbabilities { get; set; }
        bool ClassificationsStatistics { get; set; }
        bool CanonicalsScores { get; set; }
        bool DisplayStatistics { get; set; }
        bool AllEffects { get; set; }
        bool WithinSCPInv { get; set; }
        bool DesignTerms { get; set; }
        bool TotalSSCPInv { get; set; }
        bool Coefficients { get; set; }
        bool UnivariateResults { get; set; }
        bool PredValues { get; set; }
        bool PredResidual { get; set; }
        bool Residual { get; set; }
        bool ObsPredicted { get; set; }
        bool PlotOfResids { get; set; }
        bool ObsResids { get; set; }
        bool HalfN { get; set; }
        bool Abs { get; set; }
        bool ResidualDelRes { get; set; }
        bool DetrNormPlot { get; set; }
        bool CaseRes { get; set; }
        bool SpreadsheetPreResidual { get; set; }
        bool ExtendedStats { get; set; }
        bool SeperateSpreadSheet { get; set; }
        /// <summary>
        /// SortObsByIndex and the three Graph axis indexes further down are ints whose meaning and
        /// valid range come from the implementer, not from this contract.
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
        bool LiftChart { get; set; }
        int GraphXAxisIndex { get; set; }
        int GraphYAxisIndex { get; set; }
        int GraphZAxisIndex { get; set; }
        bool AnalysisSample { get; set; }
        bool CrossValidationSample { get; set; }
        bool AnalysisAndCrossValidationSamples { get; set; }
        bool PredictionSample { get; set; }
        bool View { get; set; }
        bool Graph1 { get; set; }
        bool Graph2 { get; set; }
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
    }

    [Guid("c9e2a21d-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMGeneralDiscriminantAnalysisSpecifications
    {
        bool WtsSelected { get; set; }
        bool WghtdMomnts { get; set; }
        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are two independent bools, so the contract itself
        /// lets both, or neither, be true; picking one is left to the caller.
        /// </summary>
        bool DfEqualsWMinus1 { get; set; }
        bool DfEqualsNMinus1 { get; set; }
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string SecondVariableCode { get; set; }
        /// <summary>
        /// The three prior-probability switches are likewise independent; UserSpecifiedPriors is
        /// typed object, so COM marshals it as a VARIANT whose contents this interface does not
        /// constrain.
        /// </summary>
        bool UseEstimatedPriors { get; set; }
        bool UseEqualPriors { get; set; }
        bool UseUserSpecifiedPriors { get; set; }
        Object UserSpecifiedPriors { get; set; }
        int SweepDelta { get; set; }
        int InverseDelta { get; set; }
        int EffectTPForce { get; set; }

        bool Alleffects { get; set; }
        bool ForwardStepwise { get; set; }
        bool BackwardStepwise { get; set; }
        bool ForwardEntry { get; set; }
        bool BackwardRemoval { get; set; }
        bool BestSubset { get; set; }
        bool UsePModelBuilding { get; set; }
        /// <summary>
        /// Entry and removal thresholds come in two pairs, P1Enter with P2Remove and F1Enter with
        /// F2Remove, each beside its own UsePModelBuilding or UseFModelBuilding switch; the
        /// interface does not order enter against remove or tie a pair to its switch.
        /// </summary>
        double P1Enter { get; set; }
        double P2Remove { get; set; }
        int MaxSteps { get; set; }
        bool UseFModelBuilding { get; set; }
        double F1Enter { get; set; }
        double F2Remove { get; set; }

        bool WilksLambda { get; set; }

        bool AnalysisMisclass { get; set; }
        bool CrossValMisClass { get; set; }

        int Start { get; set; }
        int Stop { get; set; }
        int SubsettoDisplay { get; set; }
        /// <summary>
        /// CrossValidation holds a TestSampleSpecification object and is settable, so a caller may
        /// swap in a new one rather than editing the current one.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }

        bool SetFactorsAtMean { get; set; }
        bool SetFactorsAtUserDefinedValue { get; set; }
        bool SetFactorsAtOptimum { get; set; }
        /// <summary>
        /// ProfilerDependents sits here, right after the factor-setting switches, while
        /// IGDMTraditionalAnalysisSpecifications declares it last, so the two interfaces share
        /// member names but not vtable layout.
        /// </summary>
        Object ProfilerDependents { get; set; }
        int CategoricalFactorIndexProfiler { get; set; }
        int DependentIndexProfiler { get; set; }
        bool ShowDesirabilityFunction { get; set; }
        Object DependentVariablesForResiduals { get; set; }
        Object DependentVariablesForProfiler { get; set; }

        bool PosteriorProb { get; set; }
        bool RegressionPredictedValues { get; set; }

        /// <summary>
        /// The grid, factor-level, desirability and curvature values are all object-typed and cross
        /// COM as VARIANTs; nothing here makes the Low, Medium and High factor values agree in
        /// shape with their Desirability counterparts.
        /// </summary>
        Object FactorGridMinValues { get; set; }
        Object FactorGridMaxValues { get; set; }
        Object FactorGridSteps { get; set; }
        Object LowFactorValues { get; set; }
        Object DesirabilityLowValues { get; set; }
        Object MediumFactorValues { get; set; }
        Object DesirabilityMedValues { get; set; }
        Object HighFactorValues { get; set; }
        Object DesirabilityHighValues { get; set; }
        Object CurvatureParametersS { get; set; }
        Object CurvatureParametersT { get; set; }
        /// <summary>
        /// DefaultDesign and CustomDesign are separate bools, not one choice, so keeping them
        /// consistent falls to whoever sets them.
        /// </summary>
        bool DefaultDesign { get; set; }
        bool CustomDesign { get; set; }
        String BetweenEffectDisplay { get; set; }
        Object UserDefinedFactorValues { get; set; }
    }

    /// <summary>
    /// The top interface, under its own COM ID, gathers weight, selection condition, settings,
    /// outputs and output document type for one node.
    /// </summary>
    [Guid("c9e2a221-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMGeneralDiscriminantAnalysis
    {

        /// <summary>
        /// Weight and SelectionCondition are read-write, so the whole object can be replaced,
        /// unlike Specifications and Results below.
        /// </summary>
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Getter-only and typed by concrete classes rather than by the interfaces above, so
        /// callers cannot reassign either object through this interface.
        /// </summary>
        GDMGeneralDiscriminantAnalysisSpecifications Specifications { get; }
        GDMGeneralDiscriminantAnalysisResults Results { get; }

        Home Home { get; }

        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
