/*
 * Gives COM callers read-only access to a summary-data node's Specifications and Home objects.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2dc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPISummaryData
    {
        PISummaryDataSpecifications Specifications { get; }
        Home Home { get; }
    }
}
