/*
 * Declares a three-part COM contract under its own Guids: output flags, model settings, and a node
 * interface exposing both. Results and specifications are reached through getter-only properties
 * typed by concrete classes, while Weight, SelectionCondition and OutputDocumentType are settable.
 * Member names match the general discriminant interfaces, but COM clients bind by interface ID and
 * declaration order, so a client bound to one set does not reach the other.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    /// <summary>
    /// Members below are declared in the same order as IGDMGeneralDiscriminantAnalysisResults; if
    /// both are meant to stay parallel, keep any edit in step, because order sets each member's
    /// vtable slot.
    /// </summary>
    [Guid("c9e2a218-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMTraditionalAnalysisResults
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
        /// <summary>
        /// ConfidenceLimit and SignificanceLevel are the only doubles among the results; no bounds
        /// are enforced at this level.
        /// </summary>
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
        /// SortObsByIndex is an int in an otherwise boolean run; its allowed values are set by the
        /// implementing class, not here.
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
        /// <summary>
        /// The X, Y and Z axis indexes are independent ints, so nothing here stops two axes from
        /// pointing to the same index.
        /// </summary>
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

    /// <summary>
    /// Settings interface with its own fixed COM ID; adding members anywhere but the end shifts
    /// later vtable slots for early-bound clients.
    /// </summary>
    [Guid("c9e2a216-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMTraditionalAnalysisSpecifications
    {
        bool WtsSelected { get; set; }
        bool WghtdMomnts { get; set; }
        /// <summary>
        /// Both degrees-of-freedom switches can be set at once through this contract; choosing
        /// exactly one is the caller's job.
        /// </summary>
        bool DfEqualsWMinus1 { get; set; }
        bool DfEqualsNMinus1 { get; set; }
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string SecondVariableCode { get; set; }
        bool UseEstimatedPriors { get; set; }
        bool UseEqualPriors { get; set; }
        bool UseUserSpecifiedPriors { get; set; }
        /// <summary>
        /// Typed object, so it crosses COM as a VARIANT holding whatever the caller supplies; the
        /// interface does not check it against UseUserSpecifiedPriors.
        /// </summary>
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
        /// <summary>
        /// Two parallel threshold schemes: UsePModelBuilding with P1Enter and P2Remove,
        /// UseFModelBuilding with F1Enter and F2Remove, plus a shared MaxSteps; the contract does
        /// not stop both switches being on.
        /// </summary>
        bool UsePModelBuilding { get; set; }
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
        /// CrossValidation is a settable object reference, so assigning it replaces the whole
        /// test-sample specification.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }

        bool SetFactorsAtMean { get; set; }
        bool SetFactorsAtUserDefinedValue { get; set; }
        bool SetFactorsAtOptimum { get; set; }
        /// <summary>
        /// Unlike the general discriminant specifications, ProfilerDependents does not follow the
        /// factor-setting switches here but is declared at the very end, giving it a different
        /// vtable slot.
        /// </summary>
        int CategoricalFactorIndexProfiler { get; set; }
        int DependentIndexProfiler { get; set; }
        bool ShowDesirabilityFunction { get; set; }
        Object DependentVariablesForResiduals { get; set; }
        Object DependentVariablesForProfiler { get; set; }

        bool PosteriorProb { get; set; }
        bool RegressionPredictedValues { get; set; }

        /// <summary>
        /// Grid bounds and steps, factor levels with desirability values, and the S and T curvature
        /// parameters are VARIANT-backed objects whose lengths the interface does not relate.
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
        bool DefaultDesign { get; set; }
        bool CustomDesign { get; set; }
        String BetweenEffectDisplay { get; set; }
        Object UserDefinedFactorValues { get; set; }
        Object ProfilerDependents { get; set; }
    }

    /// <summary>
    /// Node interface under its own COM ID; its six members match the general discriminant node in
    /// order, but Specifications and Results return GDMTraditionalAnalysisSpecifications and
    /// GDMTraditionalAnalysisResults.
    /// </summary>
    [Guid("c9e2a21a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGDMTraditionalAnalysis
    {

        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Getter-only references, so callers cannot reassign the settings or results objects
        /// through this interface.
        /// </summary>
        GDMTraditionalAnalysisSpecifications Specifications { get; }
        GDMTraditionalAnalysisResults Results { get; }

        Home Home { get; }

        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
