/*
 * Pairs a PI EF node's Specifications object with its Home, both read-only to COM callers.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a538-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPIEF
    {
        PIEFSpecifications Specifications { get; }
        Home Home { get; }
    }
}
