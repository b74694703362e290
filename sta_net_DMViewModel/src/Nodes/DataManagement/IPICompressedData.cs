/*
 * COM node interface with read-only Specifications and Home getters. Callers modify the returned
 * Specifications, not replace it.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2d2-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPICompressedData
    {
        PICompressedDataSpecifications Specifications { get; }
        Home Home { get; }
    }
}
