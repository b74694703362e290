/*
 * Concrete COM-visible settings class for the histogram scatterplot; its empty constructor leaves
 * all defaults to ScatterPlotsWithHistograms2DSpec and its bases.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3da-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlotsWithHistograms2DSpecifications : ScatterPlotsWithHistograms2DSpec, IScatterPlotsWithHistograms2DSpecifications
    {
        public ScatterPlotsWithHistograms2DSpecifications()
        {
        }
    }
}
