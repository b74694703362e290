using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// COM-interface wrapper for the 3D raw data plots specifications part of specified node's view model.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3f3-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RawDataPlots3DSpecifications : RawDataPlots3DSpec, IRawDataPlots3DSpecifications
    {

    }
}
