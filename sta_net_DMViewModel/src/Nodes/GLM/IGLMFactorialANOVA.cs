/*
 * Declares the COM-visible contract of a factorial ANOVA node and the two property sets it
 * exposes. IGLMFactorialANOVA joins them: Weight, SelectionCondition and OutputDocumentType can be
 * replaced, while Specifications, Results and Home are get-only, so a client changes those objects
 * by writing their properties. Every specification member except MethodDegree, and every results
 * member, also appears with the same name and type in IGLMCustomDesignSpecifications and
 * IGLMCustomDesignResults. These are still separate COM interfaces with their own GUIDs and member
 * order, so one cannot be used in place of the other through vtable binding.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM {

    /// <summary>
    /// Specifications and Results are typed as concrete classes, not as the interfaces declared
    /// below. This contract alone does not guarantee that those classes implement those interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]  
    [System.Runtime.InteropServices.Guid("c9e2a1e9-3d45-11d4-9ff4-00c04fa0d540")]  
    public interface IGLMFactorialANOVA {  

        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// These are get-only, so the node keeps its own specification and results objects, and
        /// clients edit them in place instead of assigning new ones.
        /// </summary>
        GLMFactorialANOVASpecifications Specifications { get; }
        GLMFactorialANOVAResults Results { get; }
        Home Home { get; }

        /// <summary>
        /// This is an enum setter. C# does not range-check enum values, so an integer cast to an
        /// undeclared member can still be stored.
        /// </summary>
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }


    /// <summary>
    /// Compared with IGLMCustomDesignSpecifications, this interface drops the weighting,
    /// within-effect, interval and surface-fitting groups along with FirstVariableCode, and adds
    /// only MethodDegree. All of its members are independent read/write properties.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1e5-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLMFactorialANOVASpecifications {

        string Variables { get; set; }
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
        /// <summary>
        /// Only whole numbers fit here; no range or sign is declared.
        /// </summary>
        int SweepDelta { get; set; }
        int InverseDelta { get; set; }

        bool SetFactorsAtMean { get; set; }
        bool SetFactorsAtUserDefinedValue { get; set; }
        /// <summary>
        /// Typed as object, this crosses COM as a VARIANT. Whether it holds an array or a scalar is
        /// agreed between caller and implementer, not fixed by this signature.
        /// </summary>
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

        object VariablesForObservedWeightPlot { get; set; }
        object VariablesForObservedUnWeightPlot { get; set; }
        object VariablesForObservedLSMPlot { get; set; }
        object DependentVariablesForResiduals { get; set; }
        object VariablesForPostHocTest { get; set; }
        object VariablesForTestAssumptions { get; set; }
        /// <summary>
        /// DefaultDesign and CustomDesign are separate booleans, so this contract allows both to be
        /// true or both to be false.
        /// </summary>
        bool DefaultDesign { get; set; }
        bool CustomDesign { get; set; }
        /// <summary>
        /// MethodDegree is the one member with no counterpart in the custom-design specifications.
        /// Because it is an int, the signature accepts zero and negative values.
        /// </summary>
        int MethodDegree { get; set; }
        string BetweenEffectDisplay { get; set; }
        object DependentVariablesForProfiler { get; set; }

        object RandomVariables { get; set; }

        string Contrast { get; set; }

        /// <summary>
        /// Because it is settable, a client can replace the whole TestSampleSpecification instance.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }
    }

    /// <summary>
    /// Each member here appears with the same name and type in IGLMCustomDesignResults, which adds
    /// a further block after Roys. The two interfaces still differ in slot order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1e7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLMFactorialANOVAResults {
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

        /// <summary>
        /// These sample flags sit after the graph axis indices here but after ShowIntercept in
        /// IGLMCustomDesignResults, which is one reason the two vtables do not line up.
        /// </summary>
        bool AnalysisSample { get; set; }
        bool CrossValidationSample { get; set; }
        bool AnalysisAndCrossValidationSamples { get; set; }
        bool PredictionSample { get; set; }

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
        /// No range is declared for these doubles, so only the implementer can reject out-of-range
        /// values.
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
        bool Dunnett { get; set; }
        bool LessthanCG { get; set; }
        bool GreaterthanCG { get; set; }
        bool NotEqualtoCG { get; set; }
        int CGCellNumber { get; set; }
        int CategoricalFactorIndexComps { get; set; }

        bool DisplayLSM { get; set; }
        bool ComputeLS { get; set; }

        /// <summary>
        /// Roys is the last slot. New members go after it so that compiled COM clients keep finding
        /// existing properties at the same positions.
        /// </summary>
        bool Pillais { get; set; }
        bool Hotelling { get; set; }
        bool Roys { get; set; }
    }

}
