/*
 * Configures a regression-only analysis with time series and subsampling shown, and ANS strategy,
 * random sampling and random subsampling on.
 */
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4c5-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNTimeSeriesRegressionSpec : SANNTimeSeriesRegressionSpecifications, ISANNTimeSeriesRegressionSpec
  {
    #region Constructors

    public SANNTimeSeriesRegressionSpec()
    {
      IsClassificationTypeAnalysis = false;
      IsRegressionTypeAnalysis = true;
      IsClusteringTypeAnalysis = false;
      IsTimeSeriesVisible = true;
      IsSubSamplingVisible = true;

      // These go through the pinned overrides of the base class, so they store true and false
      // whatever is passed; they still raise change notifications.
      AreContinuousTargetsEnabled = true;
      AreCategoricalTargetsEnabled = false;
      
      UseANSStrategy = true;
      UseRandomSampling = true;
      UseRandomSubsampling = true;
    }

    #endregion
  }
}
