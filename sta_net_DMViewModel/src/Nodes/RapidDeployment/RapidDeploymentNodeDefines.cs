/*
 * Declares the COM-visible contract for a rapid deployment node. IRapidDeploymentResults collects
 * prediction, write-back, chart, ROC and confusion matrix options. IRapidDeployment has no
 * Specifications, Weight or SelectionCondition, unlike the other node interfaces; it exposes only
 * Results, Home and an output document type from the enum declared here.
 */
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment
{


    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0e6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRapidDeploymentResults
    {
        bool PredictedValues { get; set; }
        bool SavePrediction { get; set; }
        /// <summary>
        /// Variables to save alongside the prediction, held as a single string.
        /// </summary>
        string SaveVariablesForPrediction { get; set; }
        bool IncludePredictionProbabilities { get; set; }
        /// <summary>
        /// Typed by an enum from STARapidDeployment, so its values come from that namespace.
        /// </summary>
        STARapidDeployment.UnmatchedCategoryHandlingMode UnmatchedCategoryHandling { get; set; }
        bool ModelFileList { get; set; }
        bool CummulativeLiftCharts { get; set; }
        bool GainsChart { get; set; }
        bool LiftChartResponsePercentage { get; set; }
        bool LiftChartLiftValue { get; set; }
        bool LiftTables { get; set; }
        /// <summary>
        /// Write-back is switched by this flag and targets the file named on the next line.
        /// </summary>
        bool WriteBackToInput { get; set; }
        string DataInputFileNameToWriteBack { get; set; }
        string ResultsOutputFields { get; set; }
        /// <summary>
        /// Cost and profit are doubles kept beside the ProfitChart flag.
        /// </summary>
        double CostParameter { get; set; }
        double ProfitParameter { get; set; }
        bool ProfitChart { get; set; }
        bool ROCCurve { get; set; }
        /// <summary>
        /// Category string used with the ROC and lift options.
        /// </summary>
        string CategoryofResponse { get; set; }
        bool IncludeNodeID { get; set; }
        bool PredictCasesWithMissingInputs { get; set; }
        /// <summary>
        /// Confusion matrix options: a merge flag, three percentage views and the matrix itself,
        /// all separate bools.
        /// </summary>
        bool MergeConfusionMatrixResultsAcrossModels { get; set; }
        bool ConfusionMatrixPercentTotalCount { get; set; }
        bool ConfusionMatrixPercentRowCounts { get; set; }
        bool ConfusionMatrixPercentColumnCounts { get; set; }
        bool ConfusionMatrix { get; set; }
        bool AllowCategoryNamesAsVarLongNamesInPredProbsCols { get; set; }
        bool EvaluateLatestPMML { get; set; }
        bool OverlayROCCurves { get; set; }
    }


    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0e8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRapidDeployment
    {
        DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeploymentResults Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeploymentOutDocTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// None is 0; the other three values take 1 to 3 in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("8233a7a9-1e95-4d94-ac69-a16be772fc74")]
    public enum RapidDeploymentOutDocTypes
    {
        None = 0,
        SummaryOfDeployment,
        InputSpreadsheetFromDeployment,
        AssignedStatisticsToSelectedVariables
    }
}
