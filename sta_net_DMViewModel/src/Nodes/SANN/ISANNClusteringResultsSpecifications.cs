/*
 * Declares the clustering-only result options as plain get/set properties, with no COM attributes
 * on the interface itself. The same 17 members also appear, in the same order, at the end of
 * ISANNClusteringResults, which does not inherit from this interface.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNClusteringResultsSpecifications
    {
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
