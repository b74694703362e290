/*
 * Declares the COM-visible contract for a predictor-screening node. IPredictorScreeningSpec holds
 * the inputs: variable and code strings and the sort-order flags. IPredictorScreeningResultsSpec
 * holds per-response-kind output flags and save options. IPredictorScreening ties both to a
 * weight, a selection condition, Home and an output document type taken from the enum at the end.
 * COM clients bind to each interface through its fixed Guid attribute, so the Guid and the member
 * order form a contract.
 */
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening
{
    /// <summary>
    /// Flags come in three groups, one each for binary, continuous and categorical responses, and
    /// each group has its own selected-predictor string below.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a312-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPredictorScreeningResultsSpec
    {
        bool SummaryBinaryResponse { get; set; }
        bool CrossTabulationBinaryResponse { get; set; }
        bool DistributionBinaryResponse { get; set; }
        bool DefaultRatesBinaryResponse { get; set; }

        bool SummaryContinuousResponse { get; set; }
        bool BreakDownContinuousResponse { get; set; }
        bool BoxPlotContinuousResponse { get; set; }
        bool OverlaidScatterPlotContinuousResponse { get; set; }

        bool SummaryCategoricalResponse { get; set; }
        bool CrossTabulationCategoricalResponse { get; set; }
        bool InteractionPlotCategoricalResponse { get; set; }
        bool CategorizedHistogramsCategoricalResponse { get; set; }
        bool ThreeDHistogramsCategoricalResponse { get; set; }

        /// <summary>
        /// Each response kind keeps its own selected predictor, so switching kinds does not
        /// overwrite the choice made for another kind.
        /// </summary>
        string SelectedPredictorForBinaryResponse { get; set; }

        string SelectedPredictorForContinuousResponse { get; set; }

        string SelectedPredictorForCategoricalResponse { get; set; }

        /// <summary>
        /// The save options below are independent bools, so several save targets can be requested
        /// together.
        /// </summary>
        int NumberOfPredictorsToSave { get; set; }

        bool SavePredictorsToVariableBundle { get; set; }

        bool AddCodedVarsToSprSheet { get; set; }

        bool SaveToVariableBundle { get; set; }

        bool SaveAsDataRecodeConditions { get; set; }

        /// <summary>
        /// File path used together with the SaveAsDataRecodeConditions flag above.
        /// </summary>
        string SaveAsDataRecodeConditionsFile { get; set; }

        bool SaveAsRules { get; set; }

        bool RulesReport { get; set; }
    }

    /// <summary>
    /// Specifications and Results are get-only, so callers change settings by editing the returned
    /// objects rather than replacing them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a314-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPredictorScreening
    {
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Exposed as the concrete spec class rather than the IPredictorScreeningSpec interface.
        /// </summary>
        DataMinerNodes.ViewModel.Nodes.PredictorScreening.PredictorScreeningSpec Specifications { get; }
        DataMinerNodes.ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpec Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        /// <summary>
        /// Uses this file's own PredictorScreeningOutputDocumentTypes enum, not a shared output
        /// enum.
        /// </summary>
        DataMinerNodes.ViewModel.Nodes.PredictorScreening.PredictorScreeningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a310-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPredictorScreeningSpec
    {
        /// <summary>
        /// The code strings below sit beside Variables and assign codes to the chosen variables.
        /// </summary>
        bool UsePreviousVariableSelection { get; set; }

        string Variables { get; set; }

        string BadCode { get; set; }

        string GoodCode { get; set; }

        string ResponseCodes { get; set; }

        string FactorCodes { get; set; }

        /// <summary>
        /// The six sort keys are separate bools; this interface does not make them mutually
        /// exclusive.
        /// </summary>
        bool SortByChiSqPValue { get; set; }

        bool SortByChiSqValue { get; set; }

        bool SortByGiniCoeff { get; set; }

        bool SortByInfovalue { get; set; }

        bool SortByRSqValue { get; set; }

        bool SortByFStat { get; set; }
    }

    /// <summary>
    /// scNone is 0 and scScreenedPredictors is implicitly 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("09326415-4d6c-4ecd-ae03-d26449f81efb")]
    public enum PredictorScreeningOutputDocumentTypes
    {
        scNone = 0,
        scScreenedPredictors
    }
}
