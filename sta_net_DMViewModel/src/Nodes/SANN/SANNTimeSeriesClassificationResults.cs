/*
 * Sets default SANN time-series classification result options. Time series and lift charts are
 * shown, and the IncludeStandardRes, IncludeAbsoluteRes and IncludeSquareRes options are disabled.
 * Prediction statistics, correlation coefficients and both sensitivity analyses are disabled too.
 * It sets the level and accuracy labels and target and output graph axes with no third, and hides
 * all eight visibility flags from CSharpIsVisible through PMML4_2IsVisible.
 */
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4ce-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNTimeSeriesClassificationResults : SANNTimeSeriesClassificationResultsSpecifications, ISANNTimeSeriesClassificationResults
  {
    #region Contructors

    public SANNTimeSeriesClassificationResults()
    {    
      IsTimeSeriesVisible = true;

      IsLiftChartsVisible = true;

      IncludeStandardResIsEnabled = false;
      IncludeAbsoluteResIsEnabled = false;
      IncludeSquareResIsEnabled = false;
      PredictionStatisticsIsEnabled = false;
      CorrelationCoefficientsIsEnabled = false;

      LocalSensitivityAnalysisIsEnabled = false;
      GlobalSensitivityAnalysisIsEnabled = false;

      ConfidenceLabel = Resource.ID_SANNCONFIDENCELABEL_LEVEL;
      ResidualsLabel = Resource.ID_SANNRESIDUALLABEL_ACCURACY;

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
