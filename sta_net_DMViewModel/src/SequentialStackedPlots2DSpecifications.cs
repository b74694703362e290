/*
 * COM-visible specifications class for sequential stacked 2D plots; all of its behavior comes from
 * SequentialStackedPlots2DSpec, and the fixed Guid keeps its COM identity stable.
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
  [Guid("c9e2a3f8-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class SequentialStackedPlots2DSpecifications : SequentialStackedPlots2DSpec, ISequentialStackedPlots2DSpecifications
  {
  }

}
