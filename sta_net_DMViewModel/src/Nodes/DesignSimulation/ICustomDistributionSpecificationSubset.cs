/*
 * Declares the dual COM interface for one custom distribution entry, which holds the distribution
 * and its parameters as plain strings in no format fixed here.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    #region ICustomDistributionSpecificationSubset
    [Guid("c9e2a381-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICustomDistributionSpecificationSubset
    {
        String Distribution { get; set; }
        String Parameters { get; set; }
    }
    #endregion
}
