/*
 * Stores a correlation analysis's options as flat public fields: on/off flags for output tables
 * and graph types, display flags, state flags, one threshold and two format choices. No methods
 * validate or link these values, so any combination survives a load.
 */
using System.Windows;
using System.Windows.Controls;

using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Correlations
{
  /// <summary>
  /// Saved option set for correlation analyses. The field initializers are the defaults an XML load
  /// keeps for any element it lacks. The fields are public, so XmlSerializer writes each one as an
  /// element.
  /// </summary>
  [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Correlations")]
  public class Statistics
  {
    /// <summary>
    /// Summary correlations is the only result or graph turned on by default; every later flag
    /// through surface plots starts false.
    /// </summary>
    public bool m_SummaryCorrelations = true;
    public bool m_SummaryGraphs = false;
    public bool m_PartialCorrelations = false;
    public bool m_CorrelationMatrix = false;
    public bool m_PartialCorrelationsMatrix = false;
    public bool m_Colormap = false;
    public bool m_TwoDScatterplots = false;
    public bool m_TwoDScatterplotsWithCaseNames = false;
    public bool m_ThreeDHistograms = false;
    public bool m_ScatterplotMatrix = false;
    public bool m_ThreeDScatterplots = false;
    public bool m_ThreeDScatterplotsWithCaseNames = false;
    public bool m_Surfaceplots = false;
    public bool m_DisplayLongVariableNames = false;
    public bool m_ExtendedPrecisionCalculations = false;
    /// <summary>
    /// This option and its paired Enable flag both default to true.
    /// </summary>
    public bool m_IncludeMeansAndSDInSquareMatrices = true;
    public bool m_EnableIncludeMeansAndSDInSquareMatricesCheckBox = true;
    /// <summary>
    /// Both list-mode flags start false, and nothing here stops both from being true.
    /// </summary>
    public bool m_IsOneListCorrelation = false;
    public bool m_IsTwoListsCorrelation = false;
    public bool m_Enable3Variablesplot = false;
    public bool m_EnableBasedOnWgtdMomntsAndFirstList = false;
    public bool m_CategorizedScatterplots = false;
    public bool m_ReorderColorMapVariables = false;
    /// <summary>
    /// Defaults to 0.05, with no range check, so a load keeps any double.
    /// </summary>
    public double d_pValueForHighlighting = 0.05;
    /// <summary>
    /// Both format fields name their default explicitly.
    /// </summary>
    public DisplayFormat DisplayFormatType = DisplayFormat.Display_SimpleMatrix;
    public Colormaps_DisplayFormat Colormaps_DisplayFormatType = Colormaps_DisplayFormat.Display_Simple_rValueMatrix;
  }
}
