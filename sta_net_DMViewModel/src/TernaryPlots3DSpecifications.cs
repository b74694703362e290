/*
 * Ternary plot specifications that differ from TernaryPlots3DSpec only in setting UseGraphStyle to
 * "Ternary Graph" when constructed.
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
  [Guid("c9e2a40c-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class TernaryPlots3DSpecifications : TernaryPlots3DSpec, ITernaryPlots3DSpecifications
  {
    public TernaryPlots3DSpecifications()
      : base()
    {
      UseGraphStyle = "Ternary Graph";
    }
  }
}
