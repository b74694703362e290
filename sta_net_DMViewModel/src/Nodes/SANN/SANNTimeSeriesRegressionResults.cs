/*
 * Sets default SANN time-series regression result options. Time series is shown and lift charts
 * hidden, and confidence, confusion matrix, confidence levels and both sensitivity analyses are
 * disabled. It sets the interval and residual labels and target and output graph axes with no
 * third, and hides all eight flags from CSharpIsVisible through PMML4_2IsVisible.
 */
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4c7-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNTimeSeriesRegressionResults : SANNTimeSeriesRegressionResultsSpecifications, ISANNTimeSeriesRegressionResults
  {
    #region Constructors

    public SANNTimeSeriesRegressionResults()
    {
      IsTimeSeriesVisible = true;
      IsLiftChartsVisible = false;

      IncludeConfidenceIsEnabled = false;
      ConfusionMatrixIsEnabled = false;
      ConfidenceLevelsIsEnabled = false;

      LocalSensitivityAnalysisIsEnabled = false;
      GlobalSensitivityAnalysisIsEnabled = false;

      ConfidenceLabel = Resource.ID_SANNCONFIDENCELABEL_INTERVAL;
      ResidualsLabel = Resource.ID_SANNRESIDUALLABEL_RESIDUAL;

      GraphXParameter = Resource.ID_RESULT_GRAPH_TARGET;
      GraphXYParameter = Resource.ID_RESULT_GRAPH_OUTPUT;
      GraphXYZParameter = null;

      CSharpIsVisible = false;
      JavaIsVisible = false;
      SASIsVisible = false;
      SQLIsVisible = false;
      UDFIsVisible = false;
      TeraDataIsVisible = false;
      SVBIsVisible = false;
      PMML4_2IsVisible = false;
    }

    #endregion
  }
}
