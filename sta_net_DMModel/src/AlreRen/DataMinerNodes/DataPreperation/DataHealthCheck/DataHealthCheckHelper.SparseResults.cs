/*
 * Holds the per-variable summary record and the part of DataHealthCheckHelper that reports sparse
 * data. IdentifySparseCatVars appends a heading, the threshold and the names of flagged
 * categorical variables to the end of the health report. GenerateSparseResults gathers the sparse
 * spreadsheets, a missing-data plot or a placeholder report into the supplied collection, routes
 * them under one output name, then empties the collection. Both methods read specifications
 * through Parameters, which forwards to the owning node in m_DataHealthCheck.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.DataMinerNodes.View;
using STATISTICA;
using SolteNor;
using STATISTICADataMiner;
namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
/// <summary>
/// One record per analysed variable, made of public fields that are filled in and read directly.
/// </summary>
public class DataHealthCheckVariableSummary
{
  /// <summary>
  /// Gives the nested enum an explicit XML type name for XmlSerializer instead of the bare name
  /// TypeOfData.
  /// </summary>
  [System.Xml.Serialization.XmlType(TypeName = "DataHealthCheckVariableSummary_TypeOfData")]
  public enum TypeOfData
  {
    ContainsOnlyFloatingPointNumbers,
    ContainsIntegerValuesOnly,
    ContainsTextLabelsAndNumericValues,
    ContainsTextLabelsOnly,
    ContainsTextOnly,
    ContainsOnlyMissingData
  }  
  // 4 is the sparse code of the variable health column; the other values are not confirmed.
  public enum VarRemovalReason
  {
    /// <summary>
    /// These bits do not overlap with DataHealthCheck.RemovalReasonTypes (2, 8, 16, 32), so one
    /// integer can carry reasons from both enums; for example, 4 + 2 = 6.
    /// </summary>
    SparseData = 4,
    Constant = 64,
    RecodeAllSame = 128,
    LowCompleteness = 256
  }
  public int m_iPairwiseValidN;
  public int m_iVarNo;
  public string m_sVarName = "";
  public int m_iDistinctValues;
  public int m_iNoOutliers;
  public double m_dPercOutliers;
  public bool m_bTooManyValues = false;
  public MeasurementType m_MeasurementType;
  public double m_dMean;
  public double m_dSD;
  public double m_dVariance;
  public double m_dCV;
  public double m_dIQR;
  public double m_dQ75;
  public double m_dQ25;
  public int m_iNMissing;
  public double m_dPercMissing;
  public double m_dMin;
  public double m_dMax;
  public double m_dMeanSansOutliers;
  public double m_dSDSansOutliers;
  public double m_dCVSansOutliers;
  public double m_dIQRSansOutliers;
  public double m_dQ75SansOutliers;
  public double m_dQ25SansOutliers;
  public double m_dNSansOutliers;
  public bool m_bSparseCategories = false;
  public bool m_bHasLabels = false;
  public double[] m_dvalues;
  public string[] m_slabels;
  public int m_iNoRedundancies = 0;
  /// <summary>
  /// Stays null until a list of redundant variable indexes is assigned.
  /// </summary>
  public List<int> m_iRedundantVars = null;
  public TypeOfData m_DataType;
  public int m_iVarRemovalReason;//0 - not removed; 1 - sparse; 2 - affected perc of complete cases; 3 - too few values; 4 - incompatibe with sparse data; 5 - incompatible with outliers removal; 6 - too many values; 7 - too many distinct values; 8 - only 1 distinct value; 9 - too many missing values; 10 - no valid data
  public Boolean m_bRemoved = false;
  public bool m_bHTestDiff = false;
}
public partial class DataHealthCheckHelper
{
    /// <summary>
    /// Read once from resources when the type is first used.
    /// </summary>
    private static readonly string SPARSE_VAR_NAME = Resource.ID_DATAHEALTHCHECK_SPARSE;
    private Spreadsheet m_ssErrorWarningRedundancyCheck = (Spreadsheet)new SpreadsheetClass();
    /// <summary>
    /// Keyed by string, with a list of integers for each key.
    /// </summary>
    private Dictionary<String, List<int>> m_dicCatVarsErrors = new Dictionary<string, List<int>>();
    /// <summary>
    /// Does nothing unless FlagSparseCategories is set. Otherwise it writes the section after any
    /// text already in the report.
    /// </summary>
    private void IdentifySparseCatVars()
    {
      DataHealthCheckSpec specifications = Parameters.Specifications;
      if (specifications.FlagSparseCategories)
      {
        Boolean bFound = false;
        // Collapsing the selection to the end of the report makes each later SelectionText append
        // rather than overwrite existing text.
        m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
        m_DataHealthReport.SelectionFont.Bold = true;
        m_DataHealthReport.SelectionFont.Underline = true;
        m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_Sparsecategoricalvariableswithfewerthan;
        // The threshold is printed in the unit the user chose, either as a percentage of cases or
        // as a case count.
        if (specifications.SparseCategoryThresholdType == SparseCategoryThresholdTypes.PercentageOfCases)
        {
          m_DataHealthReport.SelectionText += " " + Convert.ToString(specifications.SparseCategoryPercentageThreshold) + Resource.ID_DATAHEALTHCHECK_percentofcases;
          m_DataHealthReport.SelectionText += "\n";
        }
        else
        {
          m_DataHealthReport.SelectionText += " " + Convert.ToString(specifications.SparseCategoryNumberThreshold) + Resource.ID_DATAHEALTHCHECK_cases;
          m_DataHealthReport.SelectionText += "\n";
        }

        // Lists every variable whose summary has m_bSparseCategories set, one name per line.
        for (int i=0; i<m_lVariableSummary.Length; i++)
        {
          if (m_lVariableSummary[i].m_bSparseCategories)
          {
            bFound = true;
            m_DataHealthReport.SelectionText += m_lVariableSummary[i].m_sVarName;
            m_DataHealthReport.SelectionText += "\n";
          }
        }
        // Writes the None text so the section is never left empty.
        if (!bFound)
        {
          m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_None;
          m_DataHealthReport.SelectionText += "\n";
        }
      }
    }
    /// <summary>
    /// Does nothing unless RunSparseDataCheck is set. Everything added to oDocs here is routed
    /// together and then removed from the caller's collection.
    /// </summary>
    private void GenerateSparseResults(StaDocCollection oDocs, DataMinerNode pThisNode)
    {
      if (Parameters.Specifications.RunSparseDataCheck)
      {
        if (m_bSparseVarRemovalFlag)
        {
          oDocs.Add(m_ssSparseVariables);
        }
        if (m_bSparseCaseRemovalFlag)
        {
          oDocs.Add(m_ssSparseDataCheckRemovedCases);
        }
        // Exact comparison: the plot is considered only when the complete-case percentage is
        // anything other than exactly 100.
        if (m_dPercOfCompleteCases != 100)
        {
          int iTotVars = 0;
          if ((m_iContVars != null) && (m_iContVars.Count > 0))
          {
            iTotVars += m_iContVars.Count;
          }
          if ((m_iCatVars != null) && (m_iCatVars.Count > 0))
          {
            iTotVars += m_iCatVars.Count;
          }
          // The plot is drawn only for 1 to 300 variables in total; for example, 200 continuous +
          // 150 categorical = 350 skips it.
          if ((iTotVars > 0) && (iTotVars <= 300))
          {
            PlotMissingData();
            m_MDplot.Name = Resource.ID_DATAHEALTHCHECK_Missingdataplot;
            oDocs.Add(m_MDplot);
          }
        }
        // When no variables or cases were removed, a one-line report is added so the user still
        // sees an output for the check.
        if (!m_bSparseVarRemovalFlag && !m_bSparseCaseRemovalFlag)
        {
          Report rOut = (Report)new ReportClass();
          rOut.TreeVisible = false;
          rOut.SelectAll();
          rOut.SelectionText = Resource.ID_DATAHEALTHCHECK_Nosparsevariablesorcasesdetected;
          rOut.Name = Resource.ID_DATAHEALTHCHECK_Nosparsevariablesorcasesdetected; 
          oDocs.Add(rOut);
          rOut = null;
        }
        if (oDocs.Count > 0)
        {
          // Everything is routed under the Sparse Data Check name, then cleared so the caller's
          // collection is empty for whatever it adds next.
          pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_SparseDataCheck, true);
          oDocs.RemoveAll();
        }
      }
    }
    /// <summary>
    /// Reads through the owning node on each access, so it reflects that node's current parameters.
    /// </summary>
    private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck Parameters
    {
      get { return m_DataHealthCheck.Parameters; }
    }
}    
}
