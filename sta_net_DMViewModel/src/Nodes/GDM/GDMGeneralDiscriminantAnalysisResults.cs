namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    using System.Runtime.InteropServices;
    using DataMiningAnalysis;

    /// <summary>
    /// General discriminant analysis results class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a220-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class GDMGeneralDiscriminantAnalysisResults : GDMResults, IGDMGeneralDiscriminantAnalysisResults
    {
    }
}
