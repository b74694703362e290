/*
 * Declares the regression and classification result options as plain get/set properties:
 * prediction type, which columns to include with predictions, report and statistics flags, lift
 * and ROC outputs, and projection and time-series outputs. ISANNRegressionResults repeats the
 * members up to LocalSensitivityAnalysis in the same order. It has none of the lift, ROC,
 * projection or time-series members.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNRegressionClassificationResultsSpecifications
    {
        /// <summary>
        /// The three prediction-type flags are separate bools, so the interface itself does not
        /// stop more than one of them, or none, from being true.
        /// </summary>
        bool UseEnsemblePredictionType { get; set; }
        bool UseStandAlonePredictionType { get; set; }
        bool UseStandAloneAndEnsemblePredictionType { get; set; }

        bool IncludeInputs { get; set; }
        bool IncludeTargets { get; set; }
        bool IncludeOutput { get; set; }
        bool IncludeResiduals { get; set; }
        bool IncludeStandardRes { get; set; }
        bool IncludeAbsoluteRes { get; set; }
        bool IncludeSquareRes { get; set; }
        bool IncludeConfidence { get; set; }

        bool IncludeVariables { get; set; }
        string PredictionsVariable { get; set; }
        bool Predictions { get; set; }
        bool Summary { get; set; }
        bool Weights { get; set; }
        bool CorrelationCoefficients { get; set; }
        bool ConfusionMatrix { get; set; }
        bool ConfidenceLevels { get; set; }
        bool PredictionStatistics { get; set; }
        bool DataStatistics { get; set; }
        bool GlobalSensitivityAnalysis { get; set; }
        bool LocalSensitivityAnalysis { get; set; }

        bool LiftChartGains { get; set; }
        bool LiftChartResponsePercentage { get; set; }
        bool LiftChartLiftValue { get; set; }
        bool LiftChart { get; set; }
        bool ROCCurve { get; set; }
        bool ROCSpreadsheet { get; set; }
        bool LiftChartCumulative { get; set; }
        /// <summary>
        /// This is a string rather than a typed value, and nothing here checks it against the
        /// categories of any target.
        /// </summary>
        string CategoryTargetValueSelectedForLiftChart { get; set; }

        int ProjectionLength { get; set; }
        int ProjectionCase { get; set; }
        bool ProjectionGraph { get; set; }
        bool ProjectionSpreadsheet { get; set; }
        bool TimeSeriesGraph { get; set; }
        bool TimeSeriesData { get; set; }

    }
}
