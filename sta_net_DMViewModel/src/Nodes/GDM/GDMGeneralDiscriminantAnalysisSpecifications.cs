namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    using System.Runtime.InteropServices;
    using Support;

    /// <summary>
    /// Class containing specifications of Generalized Discriminant analysis analysis.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a21e-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class GDMGeneralDiscriminantAnalysisSpecifications : GDMSpecifications, IGDMGeneralDiscriminantAnalysisSpecifications
    {
    }
}
