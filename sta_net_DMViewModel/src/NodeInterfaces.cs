using System.Runtime.InteropServices;

// COM interfaces (and one enum) that node view models of this assembly implement, with the members
// those expose in the pattern of the other node interfaces. Their IIDs (but one) are not confirmed, so
// COM gives them generated ones.

namespace AlreRen.DataMinerNodes.ViewModel.TWJC
{
    // c9e2a48a: the free id between the results class (…489) and the node class (…48b), as the
    // cluster nodes number interface, class, interface, class.
    [ComVisible(true), Guid("c9e2a48a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITwoWayJoiningClustering
    {
        TwoWayJoiningClusteringSpecifications Specifications { get; set; }
        TwoWayJoiningClusteringResults Results { get; set; }
        TwoWayJoiningClusteringDocumentTypes OutputDocumentType { get; set; }
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    [ComVisible(true)]
    public interface IRandomSampling
    {
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    [ComVisible(true)]
    public interface INonLinearEstimation
    {
        NonLinearEstimationResults Results { get; }
        DataMinerNodes.ViewModel.DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true)]
    public interface INonLinearEstimationSpecs
    {
    }

    [ComVisible(true)]
    public interface INonLinearEstimationResults
    {
    }

    [ComVisible(true)]
    public interface IParametersDialog
    {
    }

    [ComVisible(true)]
    public interface IBoxWhiskerTypeDialog
    {
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.TextMining
{
    [ComVisible(true)]
    public interface ITextmining
    {
        TextminingSpecifications Specifications { get; set; }
        TextminingResults Results { get; set; }
        TextMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true)]
    public interface ITextminingSpecifications
    {
    }

    [ComVisible(true)]
    public interface ITextminingResults
    {
    }

    /// <summary>
    /// The text mining node's downstream documents; scNone (0) sends nothing downstream, as in the
    /// other nodes' output document types.
    /// </summary>
    public enum TextMiningOutputDocumentTypes
    {
        scNone = 0,
        scSaveFrequencies,
        scFrequencyMatrix,
        scDocumentScores,
        scSummaryOfDocuments,
        scWordsSummary,
        scWordCoefficients
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(true)]
    public interface ICNTKDefinitionBase
    {
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    [ComVisible(true)]
    public interface ISANNTimeSeriesRegressionSpec
    {
    }
}
