using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// COM-interface wrapper for serialization/deserialization of QuickSpecifications part of 
    /// specified node's ValueModel. RangePlots2DSpecifications has a "Standard" radiobutton on the UI 
    /// so it is separated this way.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a267-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RangePlots2DSpecifications : RangePlots2DSpec, IRangePlots2DSpecifications
    {

    }
}
