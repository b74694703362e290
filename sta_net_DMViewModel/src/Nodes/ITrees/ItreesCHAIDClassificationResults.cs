/*
 * Results settings for a CHAID classification node, built on the CRT results. The constructor
 * turns the analysis data set on by default. The ShouldSerialize overrides choose which inherited
 * options reach the saved XML: predicted-versus-observed by class and the misclassification cost
 * matrix are always written, while priors, adjusted priors, the tree sequence and all-samples are
 * never written.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a107-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDClassificationResults :ItreesCRTResults, IItreesCHAIDClassificationResults
  {
    public ItreesCHAIDClassificationResults()
    {
      this.AnalysisDataSet = true;
    }

    public override bool ShouldSerializePredictedVsObservedByClasses()
    {
      return true;
    }

    public override bool ShouldSerializeMisclassificationCostMatrix()
    {
      return true;
    }
    public override bool ShouldSerializeAdjustedPriors()
    {
      return false;
    }
    public override bool ShouldSerializePriors()
    {
      return false;
    }

    /// <summary>
    /// Marks these results as classification, which the classification-only outputs above rely on.
    /// </summary>
    public override bool IsClassificationAnalysis
    {
      get { return true; }
    }
    #region ViewModel members.Overriding members and properties

    public override bool ShouldSerializeTreeSequence()
    {
      return false;
    }
    #endregion

    #region New Members
    public override bool ShouldSerializeAllSamples()
    {
      return false;
    }
    #endregion
  }
}
