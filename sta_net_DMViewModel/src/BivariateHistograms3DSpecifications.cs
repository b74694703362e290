/*
 * Presents the settings of the 3D bivariate histogram to COM clients. All of its behavior is
 * inherited from BivariateHistograms3DSpec.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows.Media.Media3D;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Has a fixed GUID and no generated class interface, so COM clients use
    /// IBivariateHistograms3DSpecifications.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true), global::System.Runtime.InteropServices.Guid("c9e2a3d5-3d45-11d4-9ff4-00c04fa0d540"), global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]    
    public class BivariateHistograms3DSpecifications : BivariateHistograms3DSpec, IBivariateHistograms3DSpecifications
    {
    }
}
