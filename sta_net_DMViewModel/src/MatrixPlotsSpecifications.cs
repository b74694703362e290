/*
 * Provides the COM-visible matrix plot settings class, which adds only a graph style set in its
 * constructor to MatrixPlotsSpec.
 */
using System;
using System.Xml.Serialization;
using System.Windows;

using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(true)]
  [Guid("c9e2a42a-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class MatrixPlotsSpecifications : MatrixPlotsSpec, IMatrixPlotsSpecifications
  {
    public MatrixPlotsSpecifications() : base()
    {
      // Runs after the base constructor, so this style replaces any style the base set.
      UseGraphStyle = "Matrix Graph";
    }
  }
}
