using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Main GUID component to boosted tree regression ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a0c7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoostedTreeRegressionSpecifications : BoostedTreeSpecifications, IBoostedTreeRegressionSpecifications
    {
    }
}
