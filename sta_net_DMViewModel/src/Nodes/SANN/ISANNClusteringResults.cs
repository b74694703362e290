/*
 * Declares the COM-visible result options for a SANN clustering node as plain read/write
 * properties: which samples to report, code-export flags, graph choices, and clustering-specific
 * output choices. Its members repeat, name for name and type for type, those of
 * ISANNGeneralResultsSpecifications followed by those of ISANNClusteringResultsSpecifications. It
 * inherits neither, so a change to either of those interfaces has to be copied here by hand.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible with a fixed Guid gives this interface a stable identity for COM callers.
    /// Changing the Guid, or inserting, removing or reordering members, changes the layout those
    /// callers bind to; appending keeps existing members in place.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4d4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClusteringResults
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

        bool IncludeInputs { get; set; }
        bool IncludeWinningNeuronPosition { get; set; }
        bool IncludeWinningNeuronActivation { get; set; }
        bool IncludeVariables { get; set; }
        string PredictionsVariable { get; set; }
        bool Summary { get; set; }
        bool Predictions { get; set; }
        bool Weights { get; set; }
        bool DataStatistics { get; set; }
        bool Frequency { get; set; }
        bool FrequencyGraphs { get; set; }
        bool Activations { get; set; }
        bool ActivationsGraphs { get; set; }
        int Datacase { get; set; }
        bool SelectAllNeurons { get; set; }
        bool KohonenSpreadsheet { get; set; }
        bool KohonenPlot { get; set; }
    }
}
