/*
 * Declares the COM-visible result options for a SANN regression node as plain get/set properties.
 * Its first 22 members match ISANNGeneralResultsSpecifications, and the rest match
 * ISANNRegressionClassificationResultsSpecifications up to LocalSensitivityAnalysis, in the same
 * order, without inheriting either. The lift chart, ROC, projection and time-series options of the
 * latter have no counterpart here.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed Guid is this interface's COM identity. COM clients bind by that identity and by
    /// member layout, so appending members keeps existing ones in place, whereas inserting or
    /// reordering shifts them.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4bb-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNRegressionResults
    {
        bool Train { get; set; }
        bool Test { get; set; }
        bool Validation { get; set; }
        bool Missing { get; set; }
        bool PMML { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQL { get; set; }
        bool UDF { get; set; }
        bool TeraData { get; set; }
        bool PMML4_2 { get; set; }
        bool UseCaseNames { get; set; }
        bool GraphX { get; set; }
        bool GraphXY { get; set; }
        bool GraphXYZ { get; set; }
        string TargetVariableSelectedForGraph { get; set; }
        string GraphXParameter { get; set; }
        string GraphXYParameter { get; set; }
        string GraphXYZParameter { get; set; }
        bool TrainingErrorGraph { get; set; }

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
    }
}
