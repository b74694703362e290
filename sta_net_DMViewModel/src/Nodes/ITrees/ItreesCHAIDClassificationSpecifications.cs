/*
 * CHAID specification that reports itself as a classification analysis and otherwise keeps
 * everything from ItreesCHAIDSpecification.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a105-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDClassificationSpecifications :ItreesCHAIDSpecification, IItreesCHAIDClassificationSpecifications
  {
    #region ViewModel members.Overriding members and properties

    public override bool IsClassificationAnalysis
    {
      get { return true; }
    }
    #endregion
  }
}
