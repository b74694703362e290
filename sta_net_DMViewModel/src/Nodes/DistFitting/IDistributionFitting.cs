/*
 * Declares the dual COM interface for a distribution fitting node. Weight and selection condition
 * can be set, while specifications, results and Home are read-only, so clients cannot replace
 * those objects.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    [Guid("c9e2a491-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDistributionFitting
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        DistributionFittingSpecifications Specifications
        {
            get;
        }

        DistributionFittingResults Results
        {
            get;
        }

        Home Home { get; }
    }
}
