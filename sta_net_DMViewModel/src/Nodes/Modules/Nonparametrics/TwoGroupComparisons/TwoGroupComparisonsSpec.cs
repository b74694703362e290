/*
 * Exposes the inherited two-group comparison settings to COM under a fixed GUID, and adds no
 * members of its own.
 */
#region Using directives

using System;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM callers reach these
    /// settings only through the interfaces the class implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("c9e2a28c-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true)]
    public class TwoGroupComparisonsSpec : TwoGroupComparisonsSpecifications, ITwoGroupComparisonsSpec
    {
    }
}
