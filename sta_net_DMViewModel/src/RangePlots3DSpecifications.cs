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
    /// COM-interface wrapper for serialization/deserialization of QuickSpecifications part of 
    /// specified node's ValueModel. RangePlots3DSpecifications has a "Standard" radiobutton on the UI 
    /// so it is separated this way.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3ee-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RangePlots3DSpecifications : RangePlots3DSpec, IRangePlots3DSpecifications
    {

    }
}
