/*
 * Declares the dual COM interface for design simulation settings. It holds the variable string and
 * integer indexes for the current variable, distribution and custom specification. Two Object
 * members let COM clients pass the custom distribution and per-variable simulation collections.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    #region IDesignSimulationSpecs
    [Guid("c9e2a372-3d45-11d4-9ff4-00c04fa0d540")]

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDesignSimulationSpecs
    {
        String Variables { get; set; }
        Int32 VariableIndex { get; set; }
        Int32 DistributionIndex { get; set; }
        Int32 CustomDistributionSpecIndex { get; set; }
        Int32 SelectedDistributionIndex { get; set; }
        Object CustomDistributionSpecifications { get; set; }
        Object SimulationSpecificationOfVariables { get; set; }
    }
    #endregion
}
