/*
 * Holds the view-model state for a correspondence analysis node: a main object that owns one
 * specifications object and one results object, both raising property-change notifications for
 * bound UI. Constructing with a model calls WireCommands, which wires the base and then passes the
 * main object to both children; the specifications' button handlers later cast it back and forward
 * clicks to the model. Copies and node defaults are made by serializing the whole main object to
 * XML and reading it back, so members marked XmlIgnore (computed show and enable flags, commands,
 * the analysis-type flags) are not carried along. Option groups that behave like radio buttons
 * stay exclusive inside their setters, which clear sibling fields directly and then raise
 * notifications for the whole group.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence
{
  /// <summary>
  /// ClassInterfaceType.None generates no class interface, so COM clients reach this object only
  /// through the interfaces it implements.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a34d-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CorrespondenceAnalysis : DataMiningViewModelMainBase, ICorrespondenceAnalysis
  {
    /// <summary>
    /// Created eagerly so that a default-constructed instance has both child objects before
    /// anything wires or loads it.
    /// </summary>
    private CorrespondenceAnalysisSpecifications m_Specifications = new CorrespondenceAnalysisSpecifications();
    private CorrespondenceAnalysisResults m_Results = new CorrespondenceAnalysisResults();

    /// <summary>
    /// The parameterless constructor does no wiring, so the command properties on Specifications
    /// stay null until WireCommands runs.
    /// </summary>
    public CorrespondenceAnalysis() : base() { }
    /// <summary>
    /// this() runs first, so the child objects already exist when WireCommands hands them the main
    /// object.
    /// </summary>
    public CorrespondenceAnalysis(IModel model) : this()
    {
      WireCommands(model);
    }

    /// <summary>
    /// Both overrides return the typed children through base-class types. XmlIgnore stops each
    /// child from being written twice, because Specifications and Results are already serialized.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public override Specifications QuickSpecifications { get { return Specifications; } }
    [System.Xml.Serialization.XmlIgnore]
    public override Results BaseResults { get { return Results; } }

    #region implementation of ICorrespondenceAnalysis
    /// <summary>
    /// The setter does not call WireCommands, so an assigned child keeps whatever ParametersObject
    /// and commands it already had.
    /// </summary>
    public CorrespondenceAnalysisSpecifications Specifications { get { return m_Specifications; } set { m_Specifications = value; } }

    public CorrespondenceAnalysisResults Results { get { return m_Results; } set { m_Results = value; } }
    #endregion

    /// <summary>
    /// The order matters: base wiring runs first, then each child gets this object as its
    /// parameters object. The specification buttons cast that object back to CorrespondenceAnalysis
    /// and do nothing when the cast fails.
    /// </summary>
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);

      Specifications.WireCommands(this);
      Results.WireCommands(this);
    }

    #region Set the flags for actions enabled for this analysis
    /// <summary>
    /// Both flags are constant true and are computed rather than stored, so they are kept out of
    /// the XML.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public override bool VisibleCase { get { return true; } }
    [System.Xml.Serialization.XmlIgnore]
    public override bool VisibleWeight { get { return true; } }
    #endregion

    #region Methods needed for the base class DataMiningViewModelBase
    /// <summary>
    /// Tags the copy's Results with the serialization flag. A copy of another type, or one whose
    /// Results is null, is returned unchanged. Specifications is not tagged here.
    /// </summary>
    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
    {
      object oCopy = base.ObjectCopyFor(flag);
      if (null != oCopy)
      {
        CorrespondenceAnalysis oAnalysis = oCopy as CorrespondenceAnalysis;
        if (null != oAnalysis && null != oAnalysis.Results)
        {
          oAnalysis.Results.SetXMLSerializationFlag(flag);
        }
      }
      return oCopy;
    }

    /// <summary>
    /// Deep copy by writing this object to XML and reading it back. The copy gets new child objects
    /// and none of the XmlIgnore members.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<CorrespondenceAnalysis>(SaveXML());
    }

    /// <summary>
    /// Serializes the whole main object, child objects included.
    /// </summary>
    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<CorrespondenceAnalysis>(this);
    }

    /// <summary>
    /// Takes the other object's children by reference, so both view models then share the same
    /// specifications and results instances, and an edit through one shows in the other. For an
    /// object of another type, only the base load runs.
    /// </summary>
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      CorrespondenceAnalysis oAnalysis = obj as CorrespondenceAnalysis;
      if (null != oAnalysis)
      {
        Specifications = oAnalysis.Specifications;
        Results = oAnalysis.Results;
      }
    }

    /// <summary>
    /// Replaces only the two child objects from the default XML and leaves base-level state alone.
    /// The deserialized object is used without a null check.
    /// </summary>
    public override void LoadDefaultForNode(string xml)
    {
      CorrespondenceAnalysis oDefAnalysis = Serialization.DeserializeObject<CorrespondenceAnalysis>(xml);
      // the VariablesAction settings are always default
      Specifications = oDefAnalysis.Specifications;
      Results = oDefAnalysis.Results;

    }
    /// <summary>
    /// Produces the same full-object XML that LoadDefaultForNode reads back.
    /// </summary>
    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    #endregion
  }

  #region Results Tab
  /// <summary>
  /// Output options for the analysis. Most are independent flags; the dimension choice and the
  /// coordinate standardization form exclusive groups.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a349-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CorrespondenceAnalysisResults : Results, ICorrespondenceAnalysisResults
  {
    #region Members
    /// <summary>
    /// A fresh object starts with these values: a user-defined count of 2 dimensions, a 90 percent
    /// inertia threshold, standardization on row and column profiles, labels truncated to 2
    /// characters, and supplementary points included.
    /// </summary>
    private int m_iNumberOfCharsInTruncatedLabels = 2;
    private bool m_bUserDefinedNumberOfDimensions = true;
    private int m_iNumberOfDimensions = 2;
    private double m_dCumulativeContributionToInertia = 90.0;
    private bool m_bStandardizationOnRowAndColumnProfiles = true;

    private bool m_bIncludeSupplementaryPoints = true;
    #endregion

    #region Result Statistics
    // eigenvalues
    private bool m_bEigenvalues;
    /// <summary>
    /// Like the other plain flags below, the setter stores the value without validation and raises
    /// a change event under its own property name.
    /// </summary>
    public bool Eigenvalues { get { return m_bEigenvalues; } set { m_bEigenvalues = value; OnPropertyChanged("Eigenvalues"); } }
    private bool m_bPlotOfEigenvalues;
    public bool PlotOfEigenvalues { get { return m_bPlotOfEigenvalues; } set { m_bPlotOfEigenvalues = value; OnPropertyChanged("PlotOfEigenvalues"); } }
    private bool m_bUnstandardizedMatrices;
    public bool UnstandardizedMatrices { get { return m_bUnstandardizedMatrices; } set { m_bUnstandardizedMatrices = value; OnPropertyChanged("UnstandardizedMatrices"); } }

    // row and column coordinates
    private bool m_bPlotOfRowCoordinates1D;
    public bool PlotOfRowCoordinates1D { get { return m_bPlotOfRowCoordinates1D; } set { m_bPlotOfRowCoordinates1D = value; OnPropertyChanged("PlotOfRowCoordinates1D"); } }
    private bool m_bPlotOfRowCoordinates2D;
    public bool PlotOfRowCoordinates2D { get { return m_bPlotOfRowCoordinates2D; } set { m_bPlotOfRowCoordinates2D = value; OnPropertyChanged("PlotOfRowCoordinates2D"); } }
    private bool m_bPlotOfRowCoordinates3D;
    public bool PlotOfRowCoordinates3D { get { return m_bPlotOfRowCoordinates3D; } set { m_bPlotOfRowCoordinates3D = value; OnPropertyChanged("PlotOfRowCoordinates3D"); } }

    private bool m_bPlotOfColumnCoordinates1D;
    public bool PlotOfColumnCoordinates1D { get { return m_bPlotOfColumnCoordinates1D; } set { m_bPlotOfColumnCoordinates1D = value; OnPropertyChanged("PlotOfColumnCoordinates1D"); } }
    private bool m_bPlotOfColumnCoordinates2D;
    public bool PlotOfColumnCoordinates2D { get { return m_bPlotOfColumnCoordinates2D; } set { m_bPlotOfColumnCoordinates2D = value; OnPropertyChanged("PlotOfColumnCoordinates2D"); } }
    private bool m_bPlotOfColumnCoordinates3D;
    public bool PlotOfColumnCoordinates3D { get { return m_bPlotOfColumnCoordinates3D; } set { m_bPlotOfColumnCoordinates3D = value; OnPropertyChanged("PlotOfColumnCoordinates3D"); } }

    private bool m_bPlotOfRowAndColumnCoordinates1D;
    public bool PlotOfRowAndColumnCoordinates1D { get { return m_bPlotOfRowAndColumnCoordinates1D; } set { m_bPlotOfRowAndColumnCoordinates1D = value; OnPropertyChanged("PlotOfRowAndColumnCoordinates1D"); } }
    /// <summary>
    /// Derived from NumberOfDimensions. With 2 dimensions the 2D plot is enabled and the 3D plot is
    /// not; with 1 dimension, neither is enabled. The stored plot flags are not cleared when their
    /// enable flag turns false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool EnablePlotOfRowAndColumnCoordinates2D { get { return NumberOfDimensions >= 2; } }
    private bool m_bPlotOfRowAndColumnCoordinates2D;
    public bool PlotOfRowAndColumnCoordinates2D { get { return m_bPlotOfRowAndColumnCoordinates2D; } set { m_bPlotOfRowAndColumnCoordinates2D = value; OnPropertyChanged("PlotOfRowAndColumnCoordinates2D"); } }
    [System.Xml.Serialization.XmlIgnore]
    public bool EnablePlotOfRowAndColumnCoordinates3D { get { return NumberOfDimensions >= 3; } }
    private bool m_bPlotOfRowAndColumnCoordinates3D;
    public bool PlotOfRowAndColumnCoordinates3D { get { return m_bPlotOfRowAndColumnCoordinates3D; } set { m_bPlotOfRowAndColumnCoordinates3D = value; OnPropertyChanged("PlotOfRowAndColumnCoordinates3D"); } }

    private bool m_bPlotSelectedDimensionsOnly;
    public bool PlotSelectedDimensionsOnly { get { return m_bPlotSelectedDimensionsOnly; } set { m_bPlotSelectedDimensionsOnly = value; OnPropertyChanged("PlotSelectedDimensionsOnly"); } }
    private bool m_bTruncateLabels;
    public bool TruncateLabels { get { return m_bTruncateLabels; } set { m_bTruncateLabels = value; OnPropertyChanged("TruncateLabels"); } }
    /// <summary>
    /// Stored without a range check; zero or negative values pass through unchanged.
    /// </summary>
    public int NumberOfCharsInTruncatedLabels { get { return m_iNumberOfCharsInTruncatedLabels; } set { m_iNumberOfCharsInTruncatedLabels = value; OnPropertyChanged("NumberOfCharsInTruncatedLabels"); } }
    private bool m_bUseIdenticalXYZScales;
    public bool UseIdenticalXYZScales { get { return m_bUseIdenticalXYZScales; } set { m_bUseIdenticalXYZScales = value; OnPropertyChanged("UseIdenticalXYZScales"); } }
    /// <summary>
    /// Raises events for both members of the pair, because either setter can silently change the
    /// other's field.
    /// </summary>
    private void NotifyNumberOfDimensionsGroup()
    {
      OnPropertyChanged("UserDefinedNumberOfDimensions");
      OnPropertyChanged("UseCumulativeContributionToInertia");
    }
    /// <summary>
    /// Setting true clears the cumulative-inertia option through its field, and the group
    /// notification is what tells the UI. Setting false clears nothing, so both options can end up
    /// false. Example: from the defaults (true, false), setting UseCumulativeContributionToInertia
    /// to true gives (false, true).
    /// </summary>
    public bool UserDefinedNumberOfDimensions { get { return m_bUserDefinedNumberOfDimensions; } set { m_bUserDefinedNumberOfDimensions = value; if (value) { m_bUseCumulativeContributionToInertia = false; } NotifyNumberOfDimensionsGroup(); } }
    /// <summary>
    /// Also raises both enable notifications so the 2D and 3D plot options refresh. Example:
    /// setting 3 enables both; setting 1 disables both.
    /// </summary>
    public int NumberOfDimensions { get { return m_iNumberOfDimensions; } set { m_iNumberOfDimensions = value; OnPropertyChanged("NumberOfDimensions"); OnPropertyChanged("EnablePlotOfRowAndColumnCoordinates2D"); OnPropertyChanged("EnablePlotOfRowAndColumnCoordinates3D"); } }
    private bool m_bUseCumulativeContributionToInertia;
    public bool UseCumulativeContributionToInertia { get { return m_bUseCumulativeContributionToInertia; } set { m_bUseCumulativeContributionToInertia = value; if (value) { m_bUserDefinedNumberOfDimensions = false; } NotifyNumberOfDimensionsGroup(); } }

    /// <summary>
    /// The inertia threshold is stored as-is (90.0 by default), with no check that it stays between
    /// 0 and 100.
    /// </summary>
    public double CumulativeContributionToInertia { get { return m_dCumulativeContributionToInertia; } set { m_dCumulativeContributionToInertia = value; OnPropertyChanged("CumulativeContributionToInertia"); } }
    /// <summary>
    /// Raises events for all four standardization choices, because each setter may clear the other
    /// three through their fields.
    /// </summary>
    private void NotifyStandardizationOfCoordinatesGroup()
    {
      OnPropertyChanged("StandardizationOnRowAndColumnProfiles");
      OnPropertyChanged("CanonicalStandardization");
      OnPropertyChanged("StandardizationOnRowProfiles");
      OnPropertyChanged("StandardizationOnColumnProfiles");
    }
    /// <summary>
    /// Setting any of the four standardization options to true clears the other three, for example
    /// CanonicalStandardization = true turns the row-and-column default off. Setting false clears
    /// nothing, so all four can be false at once.
    /// </summary>
    public bool StandardizationOnRowAndColumnProfiles { get { return m_bStandardizationOnRowAndColumnProfiles; } set { m_bStandardizationOnRowAndColumnProfiles = value; if (value) { m_bCanonicalStandardization = false; m_bStandardizationOnRowProfiles = false; m_bStandardizationOnColumnProfiles = false; } NotifyStandardizationOfCoordinatesGroup(); } }

    private bool m_bCanonicalStandardization;
    public bool CanonicalStandardization { get { return m_bCanonicalStandardization; } set { m_bCanonicalStandardization = value; if (value) { m_bStandardizationOnRowAndColumnProfiles = false; m_bStandardizationOnRowProfiles = false; m_bStandardizationOnColumnProfiles = false; } NotifyStandardizationOfCoordinatesGroup(); } }
    private bool m_bStandardizationOnRowProfiles;
    public bool StandardizationOnRowProfiles { get { return m_bStandardizationOnRowProfiles; } set { m_bStandardizationOnRowProfiles = value; if (value) { m_bStandardizationOnRowAndColumnProfiles = false; m_bCanonicalStandardization = false; m_bStandardizationOnColumnProfiles = false; } NotifyStandardizationOfCoordinatesGroup(); } }
    private bool m_bStandardizationOnColumnProfiles;
    public bool StandardizationOnColumnProfiles { get { return m_bStandardizationOnColumnProfiles; } set { m_bStandardizationOnColumnProfiles = value; if (value) { m_bStandardizationOnRowAndColumnProfiles = false; m_bCanonicalStandardization = false; m_bStandardizationOnRowProfiles = false; } NotifyStandardizationOfCoordinatesGroup(); } }

    // raw data and profiles
    private bool m_bObservedFrequencies;
    public bool ObservedFrequencies { get { return m_bObservedFrequencies; } set { m_bObservedFrequencies = value; OnPropertyChanged("ObservedFrequencies"); } }
    private bool m_bRowPercentages;
    public bool RowPercentages { get { return m_bRowPercentages; } set { m_bRowPercentages = value; OnPropertyChanged("RowPercentages"); } }
    private bool m_bColumnPercentages;
    public bool ColumnPercentages { get { return m_bColumnPercentages; } set { m_bColumnPercentages = value; OnPropertyChanged("ColumnPercentages"); } }
    private bool m_bTotalPercentages;
    public bool TotalPercentages { get { return m_bTotalPercentages; } set { m_bTotalPercentages = value; OnPropertyChanged("TotalPercentages"); } }
    private bool m_bExpectedFrequencies;
    public bool ExpectedFrequencies { get { return m_bExpectedFrequencies; } set { m_bExpectedFrequencies = value; OnPropertyChanged("ExpectedFrequencies"); } }
    private bool m_bObservedMinusExpected;
    public bool ObservedMinusExpected { get { return m_bObservedMinusExpected; } set { m_bObservedMinusExpected = value; OnPropertyChanged("ObservedMinusExpected"); } }
    private bool m_bContributionsToChiSquare;
    public bool ContributionsToChiSquare { get { return m_bContributionsToChiSquare; } set { m_bContributionsToChiSquare = value; OnPropertyChanged("ContributionsToChiSquare"); } }
    private bool m_bStandardizedDeviates;
    public bool StandardizedDeviates { get { return m_bStandardizedDeviates; } set { m_bStandardizedDeviates = value; OnPropertyChanged("StandardizedDeviates"); } }

    public bool IncludeSupplementaryPoints { get { return m_bIncludeSupplementaryPoints; } set { m_bIncludeSupplementaryPoints = value; OnPropertyChanged("IncludeSupplementaryPoints"); } }
    #endregion
  }
  #endregion

  #region Specifications Tab
  [ComVisible(true)]
  [Guid("c9e2a34b-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CorrespondenceAnalysisSpecifications : Specifications, ICorrespondenceAnalysisSpecifications
  {
    /// <summary>
    /// Simple analysis and raw-data input are the starting choices of their groups.
    /// </summary>
    private bool m_bCorCorrespondenceAnalysis = true; /// default option if nothing has been chosen
    private bool m_bCorMultipleCorrespondenceAnalysis;
    private bool m_bInputIsDataRawData = true; /// default option if nothing has been chosen

    /// <summary>
    /// Returning false keeps UsePreviousVariableSelection out of the XML for this node.
    /// </summary>
    public override bool ShouldSerializeUsePreviousVariableSelection() { return false; } // for Correspondence Analysis, the default model chooses the nOption as last variable selected. logistic, multinom etc can use 0

    /// <summary>
    /// Raises events for both analysis types and for the three show-button properties, since which
    /// buttons appear depends on the analysis type.
    /// </summary>
    private void NotifyAnalysisTypeGroup()
    {
      OnPropertyChanged("CorCorrespondenceAnalysis");
      OnPropertyChanged("CorMultipleCorrespondenceAnalysis");
      OnPropertyChanged("ShowRowAndColumnVariablesButton");
      OnPropertyChanged("ShowVariablesFactorsInBurtTableButton");
      OnPropertyChanged("ShowSpecifyStructureOfTableButton");
    }
    /// <summary>
    /// Setting true clears the multiple-analysis flag. When this type was not already selected, it
    /// also calls ResetVariablesSelection, so switching types drops the chosen variables, while
    /// re-selecting the current type keeps them. XmlIgnore keeps the flag out of the XML, so a
    /// deserialized object starts from the field default of true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public virtual bool CorCorrespondenceAnalysis { get { return m_bCorCorrespondenceAnalysis; } set { if (value) { m_bCorMultipleCorrespondenceAnalysis = false; if (value != m_bCorCorrespondenceAnalysis) ResetVariablesSelection(); } m_bCorCorrespondenceAnalysis = value; NotifyAnalysisTypeGroup(); } }
    [System.Xml.Serialization.XmlIgnore]
    public bool CorMultipleCorrespondenceAnalysis { get { return m_bCorMultipleCorrespondenceAnalysis; } set { if (value) { m_bCorCorrespondenceAnalysis = false; if (value != m_bCorMultipleCorrespondenceAnalysis) ResetVariablesSelection(); } m_bCorMultipleCorrespondenceAnalysis = value; NotifyAnalysisTypeGroup(); } }
    /// <summary>
    /// Clears only the first and second variable strings. The grouping codes, frequency variable
    /// and supplementary columns are kept.
    /// </summary>
    public void ResetVariablesSelection()
    {
      FirstVariableString = null;
      SecondVariableString = null;

      NotifyIsVariableSelected();
    }

    /// <summary>
    /// Also raises events for the show-button properties, because each of them reads the input
    /// mode.
    /// </summary>
    private void NotifyInputGroup()
    {
      OnPropertyChanged("InputIsDataRawData");
      OnPropertyChanged("InputIsFrequenciesWithGroupingVariables");
      OnPropertyChanged("InputIsFrequenciesWithoutGroupingVariables");
      OnPropertyChanged("ShowRowAndColumnVariablesButton");
      OnPropertyChanged("ShowVariablesFactorsInBurtTableButton");
      OnPropertyChanged("ShowSpecifyStructureOfTableButton");
    }
    /// <summary>
    /// Same exclusive pattern as the analysis type: setting true clears the other two input modes,
    /// and a real change of mode resets the variable selection.
    /// </summary>
    public bool InputIsDataRawData { get { return m_bInputIsDataRawData; } set { if (value) { m_bInputIsFrequenciesWithGroupingVariables = false; m_bInputIsFrequenciesWithoutGroupingVariables = false; if (value != m_bInputIsDataRawData) ResetVariablesSelection(); } m_bInputIsDataRawData = value; NotifyInputGroup(); } }
    private bool m_bInputIsFrequenciesWithGroupingVariables;
    public bool InputIsFrequenciesWithGroupingVariables { get { return m_bInputIsFrequenciesWithGroupingVariables; } set { if (value) { m_bInputIsDataRawData = false; m_bInputIsFrequenciesWithoutGroupingVariables = false; if (value != m_bInputIsFrequenciesWithGroupingVariables) ResetVariablesSelection(); } m_bInputIsFrequenciesWithGroupingVariables = value; NotifyInputGroup(); } }
    private bool m_bInputIsFrequenciesWithoutGroupingVariables;
    public bool InputIsFrequenciesWithoutGroupingVariables { get { return m_bInputIsFrequenciesWithoutGroupingVariables; } set { if (value) { m_bInputIsDataRawData = false; m_bInputIsFrequenciesWithGroupingVariables = false; if (value != m_bInputIsFrequenciesWithoutGroupingVariables) ResetVariablesSelection(); } m_bInputIsFrequenciesWithoutGroupingVariables = value; NotifyInputGroup(); } }

    /// <summary>
    /// Public so that code setting the variable strings elsewhere can refresh the selected-state
    /// display.
    /// </summary>
    public void NotifyIsVariableSelected()
    {
      OnPropertyChanged("IsVariableSelected");
      OnPropertyChanged("SelectedVariablesDisplay");
    }

    public bool IsVariableSelected
    {
      get
      {
        // && binds tighter than ||. The first part accepts a simple analysis on ungrouped
        // frequencies with only the first variable set, or any input other than ungrouped
        // frequencies with both variables set; the second part does not look at the analysis type.
        // Example: a multiple analysis on raw data with only the first variable set fails
        // bInputFormatSatisfied but passes bMultipleAnalysisSatisfied.
        var bInputFormatSatisfied = CorCorrespondenceAnalysis && InputIsFrequenciesWithoutGroupingVariables && !String.IsNullOrEmpty(FirstVariableString) ||
                 (!InputIsFrequenciesWithoutGroupingVariables && !String.IsNullOrEmpty(FirstVariableString) && !String.IsNullOrEmpty( SecondVariableString));
        // A multiple analysis needs only the first variable list.
        var bMultipleAnalysisSatisfied = CorMultipleCorrespondenceAnalysis && !String.IsNullOrEmpty(FirstVariableString);
        return bInputFormatSatisfied || bMultipleAnalysisSatisfied;
      }
    }
    [System.Xml.Serialization.XmlIgnore]
    public TextDisplay SelectedVariablesDisplay
    {
      get
      {
        // Starts from the none text and joins the two variables with a space only when both are
        // set. With only the first set, as in a multiple analysis, it still shows none.
        string sFirstShortText = Resource.RESOURCE_DISPLAY_NONE;
        string sFirstLongText = Resource.RESOURCE_DISPLAY_NONE;
        string sFirstDefaultText = Resource.RESOURCE_DISPLAY_NONE;
        if (!String.IsNullOrEmpty(FirstVariableString) && !String.IsNullOrEmpty(SecondVariableString))
        {
          sFirstShortText = String.Format("{0} {1}", FirstVariableDisplay.ShortText, SecondVariableDisplay.ShortText);
          sFirstLongText = String.Format("{0} {1}", FirstVariableDisplay.LongText, SecondVariableDisplay.LongText);
          sFirstDefaultText = String.Format("{0} {1}", FirstVariableDisplay.DefaultText, SecondVariableDisplay.DefaultText);
        }
        // Past 40 characters, the short and default texts fall back to the selected text, while
        // the long text keeps the full names.
        if (sFirstShortText.Length > 40 || sFirstDefaultText.Length > 40)
        {
          sFirstShortText = Resource.RESOURCE_DISPLAY_SELECTED;
          sFirstDefaultText = Resource.RESOURCE_DISPLAY_SELECTED;
        }

        return new TextDisplay(sFirstShortText, sFirstLongText, sFirstDefaultText);
      }
    }

    /// <summary>
    /// The button shows for a simple analysis unless the input is ungrouped frequencies, and also
    /// when neither analysis flag is set. It is hidden for any multiple analysis.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool ShowRowAndColumnVariablesButton { get { return !CorMultipleCorrespondenceAnalysis && (!CorCorrespondenceAnalysis || !InputIsFrequenciesWithoutGroupingVariables); } }

    /// <summary>
    /// Within a multiple analysis, this button and the structure-of-table button are complementary:
    /// ungrouped-frequency input shows the structure button, and any other input shows this one.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool ShowVariablesFactorsInBurtTableButton { get { return CorMultipleCorrespondenceAnalysis && !InputIsFrequenciesWithoutGroupingVariables; } }
    /// <summary>
    /// Same condition as ShowSpecifyStructureOfTableButton, but only the Button variant is named in
    /// the group notifications.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool ShowSpecifyStructureOfTable { get { return CorMultipleCorrespondenceAnalysis && InputIsFrequenciesWithoutGroupingVariables; } }
    [System.Xml.Serialization.XmlIgnore]
    public bool ShowSpecifyStructureOfTableButton { get { return CorMultipleCorrespondenceAnalysis && InputIsFrequenciesWithoutGroupingVariables; } }

    private string m_sCodes4GroupingVariables;
    /// <summary>
    /// The raw string is stored as given. While the macro-recording flag is set, the getter wraps a
    /// non-empty value in double quotes; for example, 1 2 3 is returned as "1 2 3".
    /// </summary>
    public string Codes4GroupingVariables
    {
      get
      {
        string sOutput = m_sCodes4GroupingVariables;
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(sOutput))
        {
          sOutput = String.Format("\"{0}\"", sOutput);
        }
        return sOutput;
      }
      set
      {
        m_sCodes4GroupingVariables = value;

        OnPropertyChanged("Codes4GroupingVariables");
      }
    }
    /// <summary>
    /// Reads through the quoting getter, so under the macro flag the display includes the quotes.
    /// Null or empty shows none, 40 characters or fewer shows the text itself, and anything longer
    /// shows the selected text. All three display texts are the same string.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public TextDisplay Codes4GroupingVariablesDisplay
    {
      get
      {
        string sShortText = Resource.RESOURCE_DISPLAY_NONE;
        if (!String.IsNullOrEmpty(Codes4GroupingVariables))
        {
          sShortText = Codes4GroupingVariables;
          if (sShortText.Length > 40)
            sShortText = Resource.RESOURCE_DISPLAY_SELECTED;
        }
        return new TextDisplay(sShortText, sShortText, sShortText);
      }
    }

    private string m_sVariableWithFrequencyCounts;
    /// <summary>
    /// Quoted under the macro flag in the same way as Codes4GroupingVariables. The setter raises a
    /// change event only for the display property.
    /// </summary>
    public string VariableWithFrequencyCounts
    {
      get
      {
        string sOutput = m_sVariableWithFrequencyCounts;
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(sOutput))
        {
          sOutput = String.Format("\"{0}\"", sOutput);
        }
        return sOutput;
      }
      set
      {
        m_sVariableWithFrequencyCounts = value;

        OnPropertyChanged("VariableWithFrequencyCountsDisplay");
      }
    }
    /// <summary>
    /// Uses the same none, text-itself or selected rule, with the same 40-character limit.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public TextDisplay VariableWithFrequencyCountsDisplay
    {
      get
      {
        string sShortText = Resource.RESOURCE_DISPLAY_NONE;
        if (!String.IsNullOrEmpty(VariableWithFrequencyCounts))
        {
          sShortText = VariableWithFrequencyCounts;
          if (sShortText.Length > 40)
            sShortText = Resource.RESOURCE_DISPLAY_SELECTED;
        }
        return new TextDisplay(sShortText, sShortText, sShortText);
      }
    }

    private string m_sSupplementaryColumns;
    /// <summary>
    /// Same quoting rule. The setter raises a change event only for SupplementaryColumnsDisplay.
    /// </summary>
    public string SupplementaryColumns
    {
      get
      {
        string sOutput = m_sSupplementaryColumns;
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(sOutput))
        {
          sOutput = String.Format("\"{0}\"", sOutput);
        }
        return sOutput;
      }
      set
      {
        m_sSupplementaryColumns = value;

        OnPropertyChanged("SupplementaryColumnsDisplay");
      }
    }
    /// <summary>
    /// Uses the same display rule and 40-character limit as the other two strings.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public TextDisplay SupplementaryColumnsDisplay
    {
      get
      {
        string sShortText = Resource.RESOURCE_DISPLAY_NONE;
        if (!String.IsNullOrEmpty(SupplementaryColumns))
        {
          sShortText = SupplementaryColumns;
          if (sShortText.Length > 40)
            sShortText = Resource.RESOURCE_DISPLAY_SELECTED;
        }
        return new TextDisplay(sShortText, sShortText, sShortText);
      }
    }

    /// <summary>
    /// Forwards to the model's generic variable selection, with the parent view model in the event
    /// arguments. It accepts any DataMiningViewModelMainBase parent, and it silently does nothing
    /// until WireCommands has set the parent and a model is available.
    /// </summary>
    public override void SelectVariables(object val)
    {
      DataMiningViewModelMainBase oMainParentViewModel = ParametersObject as DataMiningViewModelMainBase;
      IModel oModel = ModelInterface;
      if (null != oMainParentViewModel && null != oModel)
      {
        oModel.event_SelectVariables(val, new ViewModelEventArgs(oMainParentViewModel));
      }
    }
    /// <summary>
    /// These commands are created only in WireCommands and are null before it runs. They are
    /// excluded from XML.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public RelayCommand SelectCodes4GroupingVariablesCommand { get; private set; }
    [System.Xml.Serialization.XmlIgnore]
    public RelayCommand SpecifyStructureOfTableCommand { get; private set; }
    [System.Xml.Serialization.XmlIgnore]
    public RelayCommand SelectVariableWithFrequenciesCountsCommand { get; private set; }
    [System.Xml.Serialization.XmlIgnore]
    public RelayCommand SelectSupplementaryColumnsVariablesCommand { get; private set; }

    /// <summary>
    /// Each button handler needs the parent to be a CorrespondenceAnalysis and the model to
    /// implement ICorrespondenceAnalysisModel. If either cast fails, the click is dropped without
    /// notice; otherwise val is passed to the model unchanged.
    /// </summary>
    public void Codes4GroupingVariablesButton(object val)
    {
      CorrespondenceAnalysis oMainParentViewModel = ParametersObject as CorrespondenceAnalysis;
      ICorrespondenceAnalysisModel oModel = ModelInterface as ICorrespondenceAnalysisModel;
      if (null != oMainParentViewModel && null != oModel)
      {
        oModel.Parameters_SelectCodes4GroupingVariables(val, new ViewModelEventArgs(oMainParentViewModel));
      }
    }
    /// <summary>
    /// Same guard as the other handlers; it forwards to the model's table-structure dialog.
    /// </summary>
    public void SpecifyStructureOfTableButton(object val)
    {
      CorrespondenceAnalysis oMainParentViewModel = ParametersObject as CorrespondenceAnalysis;
      ICorrespondenceAnalysisModel oModel = ModelInterface as ICorrespondenceAnalysisModel;
      if (null != oMainParentViewModel && null != oModel)
      {
        oModel.Parameters_SpecifyStructureOfTable(val, new ViewModelEventArgs(oMainParentViewModel));
      }
    }
    /// <summary>
    /// Same guard; it forwards to the model's selection of the frequency-count variable.
    /// </summary>
    public void VariableWithFrequencyCountsButton(object val)
    {
      CorrespondenceAnalysis oMainParentViewModel = ParametersObject as CorrespondenceAnalysis;
      ICorrespondenceAnalysisModel oModel = ModelInterface as ICorrespondenceAnalysisModel;
      if (null != oMainParentViewModel && null != oModel)
      {
        oModel.Parameters_SelectVariableWithFrequenciesCounts(val, new ViewModelEventArgs(oMainParentViewModel));
      }
    }
    /// <summary>
    /// Same guard; it forwards to the model's selection of supplementary columns.
    /// </summary>
    public void SupplementaryColumnsVariableButton(object val)
    {
      CorrespondenceAnalysis oMainParentViewModel = ParametersObject as CorrespondenceAnalysis;
      ICorrespondenceAnalysisModel oModel = ModelInterface as ICorrespondenceAnalysisModel;
      if (null != oMainParentViewModel && null != oModel)
      {
        oModel.Parameters_SelectSupplementaryColumnsVariables(val, new ViewModelEventArgs(oMainParentViewModel));
      }
    }
    /// <summary>
    /// ParametersObject must be set before the handlers can run, since each handler reads it. Every
    /// call creates new RelayCommand instances.
    /// </summary>
    public override void WireCommands(object pMainParametersObject)
    {
      base.WireCommands(pMainParametersObject);

      ParametersObject = pMainParametersObject;

      SelectCodes4GroupingVariablesCommand = new RelayCommand(Codes4GroupingVariablesButton);
      SpecifyStructureOfTableCommand = new RelayCommand(SpecifyStructureOfTableButton);
      SelectVariableWithFrequenciesCountsCommand = new RelayCommand(VariableWithFrequencyCountsButton);
      SelectSupplementaryColumnsVariablesCommand = new RelayCommand(SupplementaryColumnsVariableButton);
    }
  }
  #endregion
}
