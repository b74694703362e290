/*
 * Makes the bar and column plot specification available to COM: a public class with a fixed GUID
 * that adds nothing to its base class and the interface it implements.
 */
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using _Graphs = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the object only through the interfaces it
    /// implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a275-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BarColumnPlots2DSpecifications : DataMinerNodes.ViewModel.BarColumnPlots2DSpec, IBarColumnPlots2DSpecifications
    {
        /// <summary>
        /// COM creation needs this public parameterless constructor.
        /// </summary>
        public BarColumnPlots2DSpecifications() { }
    }
}
