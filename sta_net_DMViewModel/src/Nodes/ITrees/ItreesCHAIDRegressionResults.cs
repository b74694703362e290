/*
 * Results settings for a CHAID regression node on top of the CRT results. The analysis data set is
 * on by default, the tree sequence and all-samples options are never serialized, and the list of
 * variables in the output is always visible.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a100-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDRegressionResults :ItreesCRTResults, IItreesCHAIDRegressionResults
  {
    public ItreesCHAIDRegressionResults()
    {
      this.AnalysisDataSet = true;
    }

    #region ViewModel members.Overriding members and properties

    #region New Members

    public override bool ShouldSerializeTreeSequence()
    {
      return false;
    }
    public override bool ShouldSerializeAllSamples()
    {
      return false;
    }

    /// <summary>
    /// XmlIgnore because this is a fixed display flag, not a saved setting.
    /// </summary>
    [XmlIgnore]
    public override bool IsVariablesInOutputVisible
    {
      get
      {
        return true;
      }
    }
    #endregion
    #endregion
  }
}
