namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    // Enumerations of the SANN node view models, also used by the node models and the view's converters.

    /// <summary>
    /// Activation functions, in the order of the names the SANN module reports (the node
    /// models' SetActivationFunctionNamesFromSANNModule); scNone is the unset value the view's converter gives.
    /// </summary>
    public enum SANNActivationFunctionType
    {
        scNone = -1,
        scIdentity = 0,
        scLogistic = 1,
        scTanh = 2,
        scSine = 3,
        scExponential = 4,
        scGaussian = 5,
        scSoftmax = 6
    }

    public enum SANNTrainingAlgorithmType
    {
        scBFGS = 0,
        scGradientDescent = 1
    }

    public enum SANNRegressionClassificationOutputDocumentTypes
    {
        scNone,
        scSummary,
        scPredictions,
        scROCSpreadsheet,
        scTimeSeriesData
    }

    public enum SANNClusteringOutputDocumentTypes
    {
        scNone,
        scSummary,
        scPredictions
    }
}
