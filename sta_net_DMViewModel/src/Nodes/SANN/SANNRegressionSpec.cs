/*
 * Configures a regression-only analysis without time series, with subsampling shown, continuous
 * targets only, and ANS strategy, random sampling and random subsampling on.
 */
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4b7-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNRegressionSpec : SANNRegressionSpecifications, ISANNRegressionSpec
  {
    #region Constructors

    public SANNRegressionSpec()
    {
      IsClassificationTypeAnalysis = false;
      IsRegressionTypeAnalysis = true;
      IsClusteringTypeAnalysis = false;
      IsTimeSeriesVisible = false;
      IsSubSamplingVisible = true;

      AreContinuousTargetsEnabled = true;
      AreCategoricalTargetsEnabled = false;
      
      UseANSStrategy = true;
      UseRandomSampling = true;
      UseRandomSubsampling = true;
    }

    #endregion
  }
}
