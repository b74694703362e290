/*
 * Declares two COM-visible interfaces made only of read/write properties, with no methods and no
 * required call order: a client sets values by writing properties and reads the same properties
 * back. The first mixes booleans, integers, strings, untyped object values and one
 * TestSampleSpecification. The second is almost all boolean switches, with a few integer selectors
 * and double values. Each has a fixed GUID, so its member list is a binary contract for
 * vtable-bound COM clients: add members at the end and never reorder, retype or remove them, or
 * compiled callers would reach the wrong slot.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM {

    /// <summary>
    /// ComVisible(true) without an InterfaceType attribute makes the interface dual by default.
    /// Late-bound clients reach these properties by name through IDispatch, while compiled clients
    /// call them by vtable position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1f3-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLMCustomDesignSpecifications {

        /// <summary>
        /// These four booleans are independent setters with nothing here keeping them consistent.
        /// Writing one never clears another, and all four can be true together.
        /// </summary>
        bool WtsSelected { get; set; }
        bool WghtdMomnts { get; set; }
        bool DfEqualsWMinus1 { get; set; }
        bool DfEqualsNMinus1 { get; set; }

        /// <summary>
        /// Strings cross COM as BSTR by default. The signature fixes no format for their contents,
        /// and nothing here rejects a null value.
        /// </summary>
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string SecondVariableCode { get; set; }

        /// <summary>
        /// These are two booleans rather than one enum, so as far as this contract goes both can be
        /// true, or both false, at the same time.
        /// </summary>
        bool WithinEffectsDefaultDesign { get; set; }
        bool WithinEffectsCustomDesign { get; set; }

        /// <summary>
        /// Six fixed name/level slots take the place of a collection, so this interface can carry
        /// at most six such pairs. Each level is a plain int with no declared range, and an unused
        /// slot has no marker beyond whatever values its setter receives.
        /// </summary>
        string WithinFactorOne { get; set; }       
        int WithinFactorLevelOne { get; set; }
        string WithinFactorTwo { get; set; }
        int WithinFactorLevelTwo { get; set; }
        string WithinFactorThree { get; set; }
        int WithinFactorLevelThree { get; set; }
        string WithinFactorFour { get; set; }
        int WithinFactorLevelFour { get; set; }
        string WithinFactorFive { get; set; }
        int WithinFactorLevelFive { get; set; }
        string WithinFactorSix { get; set; }
        int WithinFactorLevelSix { get; set; }

        string WithinEffectDisplay { get; set; }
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
        /// Both are int, so only whole numbers fit; no sign or range is declared.
        /// </summary>
        int SweepDelta { get; set; }
        int InverseDelta { get; set; }

        bool SetFactorsAtMean { get; set; }
        bool SetFactorsAtUserDefinedValue { get; set; }
        /// <summary>
        /// Typed as object, this travels through COM interop as a VARIANT and may hold an array, a
        /// scalar or nothing. The signature fixes no shape, element type or length, so a mismatch
        /// shows up only when the implementation reads the value. The other object members below
        /// follow the same rule.
        /// </summary>
        object UserDefinedFactorValues { get; set; }
        bool SetFactorsAtOptimum { get; set; }
        /// <summary>
        /// This index and the ones below are plain ints with no declared base or bounds. This
        /// contract does not fix whether zero or one selects the first item.
        /// </summary>
        int CategoricalFactorIndexProfiler { get; set; }
        object FactorGridMinValues { get; set; }
        object FactorGridMaxValues { get; set; }
        object FactorGridSteps { get; set; }
        /// <summary>
        /// These three flags are independent, and nothing here stops a caller from setting more
        /// than one, or none.
        /// </summary>
        bool NoIntervals { get; set; }
        bool ConfidenceIntervals { get; set; }
        bool PredictionIntervals { get; set; }
        bool ShowSpreadsheetsWithPlottedValues { get; set; }
        bool LabelConfPredLimitsForPredValues { get; set; }
        bool ShowTextValsForFactorSettings { get; set; }
        bool FitQuadraticSurface { get; set; }
        bool FitLeastSquaresSurface { get; set; }
        bool FitNegativeExponentialSurface { get; set; }
        bool FitSplineSurface { get; set; }
        bool ShowTheGridPoints { get; set; }
        bool ShowAreaContours { get; set; }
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

        object UserDefineCovariateValuesForLSMeans { get; set; }

        object VariablesForObservedWeightPlot { get; set; }
        object VariablesForObservedUnWeightPlot { get; set; }
        object VariablesForObservedLSMPlot { get; set; }
        object DependentVariablesForResiduals { get; set; }
        object VariablesForPostHocTest { get; set; }
        object VariablesForTestAssumptions { get; set; }
        object CategoricalEffectsForResults { get; set; }
        object ContinuousEffectsForResults { get; set; }
        /// <summary>
        /// DefaultDesign, CustomDesign and FullFactorialDesign are separate booleans, and this
        /// interface enforces no rule that exactly one is set.
        /// </summary>
        bool DefaultDesign { get; set; }
        bool CustomDesign { get; set; }
        bool FullFactorialDesign { get; set; }



        bool EnablePlannedComps { get; set; }
        string BetweenEffectDisplay { get; set; }
        object DependentVariablesForProfiler { get; set; }

        object RandomVariables { get; set; }

        string Contrast { get; set; }

        /// <summary>
        /// This is the only strongly typed object member, from the DataMiningAnalysis namespace
        /// imported above. Because it has a setter, a client can replace the whole
        /// TestSampleSpecification instance rather than only edit it.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }
    }


    /// <summary>
    /// This is a second dual COM interface with its own GUID. Nearly every member is a bool switch.
    /// The exceptions are int selectors such as SortObsByIndex, the graph axis indices and several
    /// category indices, plus double members such as ConfidenceLimit and MSValue.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1f5-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLMCustomDesignResults {
        bool PredictedValues { get; set; }
        bool PredictedVsResidual { get; set; }
        bool ObservedVsPredicted { get; set; }
        bool ObservedVsResidual { get; set; }
        bool ProbabilityPlotOfResiduals { get; set; }
        bool HistogramOfResiduals { get; set; }
        /// <summary>
        /// These switches are independent, so any combination can be requested at once.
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

        bool DesignTermsMatrix { get; set; }
        bool PartialCorrs { get; set; }
        bool EstFunctions { get; set; }
        bool GeneralForm { get; set; }
        bool RawSSCP { get; set; }
        bool RawSSCPInv { get; set; }
        bool DevSSCP { get; set; }
        bool DevSSCPInv { get; set;  }
        bool Covariance { get; set;  }
        bool CovarianceInv { get; set;  }
        bool Correlations { get; set;  }
        bool CorrelationsInv { get; set;  }
        bool ErrorSS { get; set;  }
        bool Cov { get; set; }
        bool DVPartialCorr { get; set; }
        bool DVSemipartl { get; set; }
        bool EffectSSCPs { get; set; }
        bool EffectCovs { get; set; }
        bool EffectCorrs { get; set; }
        bool ShowIntercept { get; set;  }

        bool AnalysisSample { get; set;  }
        bool CrossValidationSample { get; set;  }
        bool AnalysisAndCrossValidationSamples { get; set;  }
        bool PredictionSample { get; set;  }

        bool PredValues { get; set; }
        bool PredResidual { get; set; }
        bool Residual { get; set;  }
        bool ObsPredicted { get; set;  }
        bool PlotOfResids { get; set;  }
        bool ObsResids { get; set;  }
        bool HalfN { get; set;  }
        bool PlotAbsoluteValues { get; set;  }
        bool ResidualDelRes { get; set;  }
        bool DetrNormPlot { get; set;  }
        bool CaseRes { get; set;  }
        bool SpreadsheetPreResidual { get; set;  }
        bool ExtendedStats { get; set;  }
        bool SeperateSpreadSheet { get; set;  }
        int SortObsByIndex { get; set;  }
        bool ResidsRaw { get; set;  }
        bool ResidsStandardized { get; set;  }
        bool ResidsDeleted { get; set;  }
        bool ResidsStudentized { get; set;  }
        bool ResidsStudentizedDeleted { get; set;  }

        bool ProbPLotOfX { get; set;  }
        bool HistogramOfX { get; set;  }
        bool HalfNormal { get; set;  }
        bool Detrended { get; set;  }
        bool ScatteredPlotofSelectedXvsY { get; set;  }
        bool SurfacePlotofSelectedXvsY { get; set;  }
        /// <summary>
        /// There are three separate axis indices, and nothing here stops two axes from naming the
        /// same index.
        /// </summary>
        int GraphXAxisIndex { get; set; }
        int GraphYAxisIndex { get; set; }
        int GraphZAxisIndex { get; set; }

        int CategoricalVariableAssumption { get; set; }
        bool CCHB { get; set;  }
        bool BoxMTest { get; set;  }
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


        bool WholeModelR { get; set;  }
        bool AllEffectUnweighted { get; set;  }
        bool AllEffectWeighted { get; set;  }
        bool AllEffectLSM { get; set;  }
        bool AllEffectGraphDisplay { get; set;  }
        bool AllEffectSpreadsheetDisplay { get; set;  }
        bool UniVariateResults { get; set; }


        bool CellStatistics { get; set; }      
        bool Coefficient { get; set;  }
        bool VarComs { get; set;  }
        bool ExpectdMSc { get; set;  }
        bool PieCharts { get; set;  }
        bool DenomSynth { get; set;  }
        bool BarPlots { get; set;  }

        bool PLotRelativeVariance { get; set;  }
        bool SummaryPillais { get; set;  }
        bool SummaryHotelling { get; set;  }
        bool SummaryRoys { get; set;  }

        /// <summary>
        /// These doubles have no declared range. A value such as 1.5 or -0.05 is accepted by the
        /// signature, and only the implementer can reject it.
        /// </summary>
        double ConfidenceLimit { get; set; }
        double SignificanceLevel { get; set; }
        int MeansCategoricalFactorIndex { get; set;  }
        bool ObservedUnweighted { get; set;  }
        bool ObservedUnweightedPlot { get; set;  }
        bool AllMarginTablesUnWeighted { get; set;  }
        bool Observedweighted { get; set;  }
        bool ObservedweightedPlot { get; set;  }
        bool AllMarginTablesWeighted { get; set;  }

        bool LeastSquaredMeans { get; set;  }
        bool LeastSquaredMeansPlot { get; set;  }
        bool AllMarginTablesLSM { get; set;  }
        bool CovariateMeans { get; set;  }
        bool UserDefinedValues { get; set;  }
        bool AdjustMeans { get; set;  }
        bool ShowStdError { get; set;  }
        bool ShowMeanStdError { get; set;  }

        int EffectsIndex { get; set;  }
        int ErrorIndex { get; set;  }
        bool ComputeTest { get; set;  }

        int EffectCategoricalIndexPHoc { get; set;  }
        bool BetweenError { get; set;  }
        bool WithinError { get; set;  }
        bool BetweenWithinPooled { get; set;  }
        bool MSCheck { get; set;  }
        double HomogeneousGroupValue { get; set;  }
        double CriticalRangeValue { get; set;  }
        double MSValue { get; set;  }
        double DfValue { get; set;  }

        bool SignificantDifferences { get; set;  }
        bool ConfidenceInterval { get; set;  }
        bool HomogeneousGroupCheck { get; set;  }
        bool CriticalRangeCheck { get; set;  }
        bool FisherLSD { get; set;  }
        bool Bonferroni { get; set;  }
        bool Scheffe { get; set;  }
        bool TukeyHSD { get; set;  }
        bool UnequalNHSD { get; set;  }
        bool NewmanKeuls { get; set;  }
        bool CritRanges1 { get; set;  }
        bool Duncans { get; set;  }
        bool CritRanges2 { get; set;  }
        bool Dunnett { get; set;  }
        bool LessthanCG { get; set;  }
        bool GreaterthanCG { get; set;  }
        bool NotEqualtoCG { get; set;  }
        int CGCellNumber { get; set;  }
        int CategoricalFactorIndexComps { get; set;  }

        bool DisplayLSM { get; set;  }
        bool ComputeLS { get; set;  }

        bool Pillais { get; set;  }
        bool Hotelling { get; set;  }
        bool Roys { get; set;  }

        /// <summary>
        /// This block after Roys has no counterpart in IGLMFactorialANOVAResults. Keeping it last
        /// leaves the earlier slots of this interface where existing clients expect them.
        /// </summary>
        bool MultiVariateTest { get; set;  }
        bool GGandFH { get; set;  }
        bool UnivTest { get; set;  }
        bool SphericityTest { get; set;  }
        bool MMatrix { get; set;  }
        bool WithinEffectSSCPs { get; set;  }
        bool WithinErrorSSCPs { get; set;  }
        bool WithinErrorCorrelations { get; set;  }
    }
}
