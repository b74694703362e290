/*
 * Declares the dual COM interface for a design simulation node. Specifications, weight, selection
 * condition and output document type can be set, while Home is read-only and cannot be replaced.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    #region IDesignSimulation
    [Guid("c9e2a370-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDesignSimulation
    {
        DesignSimulationSpecs Specifications { get; set; }
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        // Output document type
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

        Home Home { get; }
    }
    #endregion
}
