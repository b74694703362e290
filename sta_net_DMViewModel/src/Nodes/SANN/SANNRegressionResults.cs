/*
 * Sets default SANN regression result options. Time series and lift charts are hidden, and
 * confidence, confusion matrix, confidence levels and local sensitivity are disabled. It also sets
 * the interval and residual labels and target and output graph axes, with no third axis.
 */
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4bc-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNRegressionResults : SANNRegressionResultsSpecifications, ISANNRegressionResults
  {
    #region Constructors

    public SANNRegressionResults()
    {
      IsTimeSeriesVisible = false;
      IsLiftChartsVisible = false;

      IncludeConfidenceIsEnabled = false;
      ConfusionMatrixIsEnabled = false;
      ConfidenceLevelsIsEnabled = false;

      LocalSensitivityAnalysisIsEnabled = false;

      ConfidenceLabel = Resource.ID_SANNCONFIDENCELABEL_INTERVAL;
      ResidualsLabel = Resource.ID_SANNRESIDUALLABEL_RESIDUAL;

      GraphXParameter = Resource.ID_RESULT_GRAPH_TARGET;
      GraphXYParameter = Resource.ID_RESULT_GRAPH_OUTPUT;
      GraphXYZParameter = null;
    }

    #endregion
  }
}
