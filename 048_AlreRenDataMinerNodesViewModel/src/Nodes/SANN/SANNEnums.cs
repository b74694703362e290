namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    // Enumerations of the SANN node view models that no file of this folder holds, written from their
    // callers here and in the model (034) and the view's converters (004).

    /// <summary>
    /// Activation functions, in the order of the names the SANN module reports (034's
    /// SetActivationFunctionNamesFromSANNModule); scNone is the unset value the view's converter gives.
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
