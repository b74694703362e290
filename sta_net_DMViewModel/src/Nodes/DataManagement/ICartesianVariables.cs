/*
 * COM node interface with read-only Specifications and Home getters. Settings change through the
 * returned Specifications object, not by replacing it.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2be-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICartesianVariables
    {
        CartesianVariablesSpecifications Specifications { get; }
        Home Home { get; }
    }
}
