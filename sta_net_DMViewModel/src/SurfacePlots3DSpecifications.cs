/*
 * COM-visible specifications class for 3D surface plots that adds nothing to SurfacePlots3DSpec
 * and only gives that behavior a fixed COM identity.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(true)]
  [Guid("c9e2a3e9-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class SurfacePlots3DSpecifications : SurfacePlots3DSpec, ISurfacePlots3DSpecifications
  {

  }
}
