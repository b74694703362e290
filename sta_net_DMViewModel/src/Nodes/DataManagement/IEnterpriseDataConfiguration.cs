/*
 * COM node interface with read-only getters for its Specifications and Home objects. Settings
 * change through the returned object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a330-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IEnterpriseDataConfiguration
    {
        EnterpriseDataConfigurationSpecifications Specifications { get; }
        Home Home { get; }
    }
}
