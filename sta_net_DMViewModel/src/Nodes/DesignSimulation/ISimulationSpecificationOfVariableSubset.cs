/*
 * Declares the dual COM interface for the simulation entry of one variable: the variable, its
 * distribution and the distribution parameters, all as strings.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    #region ISimulationSpecificationOfVariableSubset
    [Guid("c9e2a383-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISimulationSpecificationOfVariableSubset
    {
        String Variable { get; set; }
        String Distribution { get; set; }
        String Parameters { get; set; }
    }
    #endregion
}
