/*
 * Lists the data health check settings as COM-visible get/set properties. In declaration order
 * they cover variable selection and classification, categorical variables with too many levels,
 * sparse data, rare categorical levels, casewise deletion, outliers, invariance and redundancy,
 * then report and plot switches. Most checks are an enabling bool followed by the thresholds it
 * uses, and the interface never links the two. Percent thresholds are doubles; case and level
 * counts are ints.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a399-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDataHealthCheckSpecifications
    {
        bool UsePreviousVariableSelection { get; set; }
        bool ManuallyClassifyVariables { get; set; }
        bool AutomaticallyClassifyVariables { get; set; }
        string Variables { get; set; }
        bool TreatVariableAsCategoricalIfLabelsTypeTextOrOneByte { get; set; }
        bool TreatVariableAsCategoricalIfLabelsTypeTextOrOneByteOrContainsOnlyIntegers { get; set; }
        int ContainsIntegersInFirstNumberOfCases { get; set; }
        /// <summary>
        /// Each percent-or-number choice comes as two bools, each with its own value: the PercentOf
        /// value is a double and the NumberOf value is an int. Nothing here makes the two bools
        /// exclusive, so that rule sits in the implementation.
        /// </summary>
        bool PerformAutomaticClassificationOnPercentOfCases { get; set; }
        bool PerformAutomaticClassificationOnNumberOfCases { get; set; }
        double PercentOfCasesUsedForAutomaticClassification { get; set; }
        int NumberOfCasesUsedForAutomaticClassification { get; set; }
        bool SetAutomaticVariableClassificationAsDefaultVariableMeasurementTypes { get; set; }
        bool IdentifyAllCategoricalVariablesWithTooManyLevels { get; set; }
        int NumberOfLevelsThresholdForACategoricalVariable { get; set; }
        bool RemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels { get; set; }
        bool ShowTypesOfDataOnVariableSummary { get; set; }
        bool CheckForSparseData { get; set; }
        double MaxPercMDPerVariable { get; set; }
        double MaxPercMDPerCase { get; set; }
        bool RepeatUntilAllInvalidCasesAndVariablesHaveBeenRemoved { get; set; }
        bool HighlightMissingDataInSparseSummarySpreadsheet { get; set; }
        bool IdentifyCategoricalVariableThatHaveLevelsWithFewCases { get; set; }
        /// <summary>
        /// SparseCategoryThresholdType is an enum rather than a bool pair. The percent and number
        /// thresholds after it remain separate properties whichever value it holds.
        /// </summary>
        SparseCategoryThresholdTypes SparseCategoryThresholdType { get; set; }
        double PercentOfCasesThresholdForCategoricalLevels { get; set; }
        int NumberOfCasesThresholdForCategoricalLevels { get; set; }
        bool IdentifyConditonWhenCasewiseDeletionOfMDDeletesLargePercentageOfCases { get; set; }
        double PercentageThresholdForCasewiseDeletionOfMD { get; set; }
        bool CheckForOutliers { get; set; }
        /// <summary>
        /// The two continuous outlier tests share one double, ContinuousOutlierValue, and the two
        /// categorical modes share one int, CategoricalOutlierValue. Switching mode therefore
        /// reinterprets the same number.
        /// </summary>
        bool UseOutsideKStandardDeviationsOutlierTest { get; set; }
        bool UseTukeyBoxPlotOutlierTest { get; set; }
        double ContinuousOutlierValue { get; set; }
        bool UseCategoricalOutlierLessThanPercentage { get; set; }
        bool UseCategoricalOutlierLessThanNumber { get; set; }
        int CategoricalOutlierValue { get; set; }
        bool RepeatUntilAllOutliersHaveBeenIdentified { get; set; }
        bool HighlightOutliersInSummarySpreadsheet { get; set; }
        bool CheckForInvariance { get; set; }
        double CoefficientOfVariationInvariantThreshold { get; set; }
        bool CategoricalInvariantPercentage { get; set; }
        bool CategoricalInvariantNumberOfObservations { get; set; }
        double CategoricalInvariantThreshold { get; set; }
        bool CheckForRedundancy { get; set; }
        double CorrelationThreshold { get; set; }
        double R2Threshold { get; set; }
        double CramersVThreshold { get; set; }
        bool RemoveRedundantVariables { get; set; }
        bool GenerateColorMaps { get; set; }
        /// <summary>
        /// DisplayDiagnosticReportOnly and DisplayDiagnosticReportAndApplyDataCleaning are separate
        /// bools, so the interface itself allows both or neither.
        /// </summary>
        bool DisplayDiagnosticReportOnly { get; set; }
        bool DisplayDiagnosticReportAndApplyDataCleaning { get; set; }
        bool GraphicalComparativeSummaryForContinuousVariables { get; set; }
        bool NormalProbabilityPlotForContinuousVariables { get; set; }
        bool HistogramsForCategoricalVariables { get; set; }
        bool FrequencyTablesForCategoricalVariables { get; set; }
        bool ParallelCoordinatePlotAllVariables { get; set; }
    }
}
