/*
 * Declares the COM-visible settings type held in MissingRangeDataPlots2D.Specifications; its
 * members all come from MissingRangeDataPlots2DSpec, and its public parameterless constructor adds
 * nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true),
     Guid("c9e2a457-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class MissingRangeDataPlots2DSpecifications : MissingRangeDataPlots2DSpec, IMissingRangeDataPlots2DSpecifications
    {
        public MissingRangeDataPlots2DSpecifications() { }
    }



}
