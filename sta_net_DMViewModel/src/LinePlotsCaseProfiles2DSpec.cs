/*
 * Holds the settings of a two-dimensional case-profile line plot as bindable properties that raise
 * change notifications and serialize to XML. Enum-valued settings are stored directly and exposed
 * again as integer indexes for list selection. Those index getters and setters translate through
 * fixed switch tables and throw on anything outside them. WireCommands links the object to its
 * owning view model, and CommandsInterface then reaches the model through that owner each time a
 * case-label selection runs. A fixed set of display flags is pinned to constant values, and the
 * ShouldSerialize overrides keep the inherited categorization settings out of the saved XML.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
  public class LinePlotsCaseProfiles2DSpec : GraphsCommonSpecifications
  {
    /// <summary>
    /// Starts as profiles of means, so a new object reports GraphTypesIndex 1.
    /// </summary>
    TypeOfLinePlot m_iGraphType = TypeOfLinePlot.ltProfilesOfMeans2D;
    /// <summary>
    /// Four axis values, paired with the four ReferenceLine flags below; their setters store any
    /// double without range checks.
    /// </summary>
    double m_dY1NumUpDown;
    double m_dY2NumUpDown;
    double m_dX1NumUpDown;
    double m_dX2NumUpDown;
    bool m_bReferenceLineY1;
    bool m_bReferenceLineY2;
    bool m_bReferenceLineX1;
    bool m_bReferenceLineX2;
    TypeOfFit m_iFitType;
    Line2DPlotStyle m_iDisplayPoint;

    /// <summary>
    /// Wiring runs in this order: base wiring, then the owner is stored as ParametersObject, then
    /// the command is built. Until this runs, SelectCaseLabelsVariableCommand is null and
    /// CommandsInterface returns null, so a case-label selection does nothing.
    /// </summary>
    public override void WireCommands(object pMainParametersObject)
    {
      base.WireCommands(pMainParametersObject);
      ParametersObject = pMainParametersObject;
      SelectCaseLabelsVariableCommand = new RelayCommand(new Action<object>(CaseLabelsVariableSelection));
    }

    /// <summary>
    /// Resolved again on every read rather than cached. It yields null when ParametersObject is not
    /// a GraphsViewModelMainBase, when that owner has no ModelInterface, or when the model does not
    /// implement ILinePlotsCaseProfiles2DModel.
    /// </summary>
    private ILinePlotsCaseProfiles2DModel CommandsInterface
    {
      get
      {
        if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase Main)
          if (Main.ModelInterface != null)
            return Main.ModelInterface as ILinePlotsCaseProfiles2DModel;
        return null;
      }
    }

    [XmlIgnore]
    public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

    /// <summary>
    /// Forwards the selection to the model, with the owner wrapped in ViewModelEventArgs; when no
    /// model is reachable, the call is dropped without any error.
    /// </summary>
    public void CaseLabelsVariableSelection(object val)
    {
      if (CommandsInterface != null)
        CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
    }

    /// <summary>
    /// While macro recording is flagged, returns only the first variable passed through MacroValue
    /// and wrapped in double quotes. Otherwise returns the inherited m_VariablesStringForMacro
    /// unchanged.
    /// </summary>
    protected override string VariablesInternalUse
    {
      get
      {
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          return "\"" + MacroValue(FirstVariableDisplay) + "\"";
        }
        else
        {
          return m_VariablesStringForMacro;
        }
      }
    }

    /// <summary>
    /// The enum is what gets serialized; GraphTypesIndex is only a derived view of it.
    /// </summary>
    public TypeOfLinePlot GraphType
    {
      get { return m_iGraphType; }
      set
      {
        m_iGraphType = value;
        OnPropertyChanged("GraphType");
      }
    }

    /// <summary>
    /// Only two plot types have an index here: profiles of variables is 0 and profiles of means is
    /// 1. A GraphType holding any other value, for example one loaded from XML, makes this getter
    /// throw.
    /// </summary>
    [XmlIgnore]
    public int GraphTypesIndex
    {
      get
      {
        switch (GraphType)
        {
          case TypeOfLinePlot.ltProfilesOfVariables2D:
            return 0;
          case TypeOfLinePlot.ltProfilesOfMeans2D:
            return 1;
          default:
            throw new Exception();
        }
      }
      // Writing through the index raises notifications for both GraphType and GraphTypesIndex. Any
      // value other than 0 or 1 throws before GraphType changes.
      set
      {
        switch (value)
        {
          case 0:
            GraphType = TypeOfLinePlot.ltProfilesOfVariables2D;
            break;
          case 1:
            GraphType = TypeOfLinePlot.ltProfilesOfMeans2D;
            break;
          default:
            throw new Exception();
        }
        OnPropertyChanged("GraphTypesIndex");
      }
    }

    /// <summary>
    /// Maps nine fit types to positions 0 through 8 in a fixed order, so the getter and setter
    /// tables must be edited together. For example, ftcSpline reads as 4, and writing 4 restores
    /// ftcSpline.
    /// </summary>
    [XmlIgnore]
    public int FitTypeIndex
    {
      get
      {
        switch (FitType)
        {
          case TypeOfFit.ftNone:
            return 0;
          case TypeOfFit.ftLine:
            return 1;
          case TypeOfFit.ftCurve:
            return 2;
          case TypeOfFit.ftQuad:
            return 3;
          case TypeOfFit.ftcSpline:
            return 4;
          case TypeOfFit.ftyPOLYNOM:
            return 5;
          case TypeOfFit.ftyQUAD:
            return 6;
          case TypeOfFit.ftyGAUSSIAN:
            return 7;
          case TypeOfFit.ftySPLINE:
            return 8;
          default:
            throw new Exception();
        }
      }
      // Values outside 0 to 8 throw a plain Exception and leave FitType unchanged.
      set
      {
        switch (value)
        {
          case 0:
            FitType = TypeOfFit.ftNone;
            break;
          case 1:
            FitType = TypeOfFit.ftLine;
            break;
          case 2:
            FitType = TypeOfFit.ftCurve;
            break;
          case 3:
            FitType = TypeOfFit.ftQuad;
            break;
          case 4:
            FitType = TypeOfFit.ftcSpline;
            break;
          case 5:
            FitType = TypeOfFit.ftyPOLYNOM;
            break;
          case 6:
            FitType = TypeOfFit.ftyQUAD;
            break;
          case 7:
            FitType = TypeOfFit.ftyGAUSSIAN;
            break;
          case 8:
            FitType = TypeOfFit.ftySPLINE;
            break;
          default:
            throw new Exception();
        }
        OnPropertyChanged("FitTypeIndex");
      }
    }

    /// <summary>
    /// This is the stored enum behind FitTypeIndex; with no field initializer it starts at the
    /// enum's default value.
    /// </summary>
    public TypeOfFit FitType
    {
      get { return m_iFitType; }
      set
      {
        m_iFitType = value;
        OnPropertyChanged("FitType");
      }
    }

    public double Y1NumUpDown
    {
      get { return m_dY1NumUpDown; }
      set
      {
        m_dY1NumUpDown = value;
        OnPropertyChanged("Y1NumUpDown");
      }
    }
    
    public double Y2NumUpDown
    {
      get { return m_dY2NumUpDown; }
      set
      {
        m_dY2NumUpDown = value;
        OnPropertyChanged("Y2NumUpDown");
      }
    }
    
    public double X1NumUpDown
    {
      get { return m_dX1NumUpDown; }
      set
      {
        m_dX1NumUpDown = value;
        OnPropertyChanged("X1NumUpDown");
      }
    }

    public double X2NumUpDown
    {
      get { return m_dX2NumUpDown; }
      set
      {
        m_dX2NumUpDown = value;
        OnPropertyChanged("X2NumUpDown");
      }
    }

    public bool ReferenceLineY1
    {
      get { return m_bReferenceLineY1; }
      set
      {
        m_bReferenceLineY1 = value;
        OnPropertyChanged("ReferenceLineY1");
      }
    }

    public bool ReferenceLineY2
    {
      get { return m_bReferenceLineY2; }
      set
      {
        m_bReferenceLineY2 = value;
        OnPropertyChanged("ReferenceLineY2");
      }
    }

    public bool ReferenceLineX1
    {
      get { return m_bReferenceLineX1; }
      set
      {
        m_bReferenceLineX1 = value;
        OnPropertyChanged("ReferenceLineX1");
      }
    }

    public bool ReferenceLineX2
    {
      get { return m_bReferenceLineX2; }
      set
      {
        m_bReferenceLineX2 = value;
        OnPropertyChanged("ReferenceLineX2");
      }
    }

    /// <summary>
    /// Starts at the enum's default value; DisplayPointIndex throws if the stored style is not one
    /// of its three mapped styles.
    /// </summary>
    public Line2DPlotStyle DisplayPoint
    {
      get { return m_iDisplayPoint; }
      set
      {
        m_iDisplayPoint = value;
        OnPropertyChanged("DisplayPoint");
      }
    }

    /// <summary>
    /// Marks is 0, line is 1 and marks with line is 2; any other index throws in the setter.
    /// </summary>
    [XmlIgnore]
    public int DisplayPointIndex
    {
      get
      {
        switch (DisplayPoint)
        {
          case Line2DPlotStyle.lpMarks:
            return 0;
          case Line2DPlotStyle.lpLine:
            return 1;
          case Line2DPlotStyle.lpMarksLine:
            return 2;
          default:
            throw new Exception();
        }
      }
      set
      {
        switch (value)
        {
          case 0:
            DisplayPoint = Line2DPlotStyle.lpMarks;
            break;
          case 1:
            DisplayPoint = Line2DPlotStyle.lpLine;
            break;
          case 2:
            DisplayPoint = Line2DPlotStyle.lpMarksLine;
            break;
          default:
            throw new Exception();
        }
        OnPropertyChanged("DisplayPointIndex");
      }
    }

    /// <summary>
    /// Always Collapsed, so the Z item takes no layout space. The setter ignores the assigned value
    /// and only raises a change notification.
    /// </summary>
    [XmlIgnore]
    public Visibility ZCoordinateItemVisibility
    {
      get
      {
        return Visibility.Collapsed;
      }

      set
      {
        OnPropertyChanged("ZCoordinateItemVisibility");
      }
    }

    [XmlIgnore]
    public Visibility VCoordinateItemVisibility
    {
      get
      {
        return Visibility.Collapsed;
      }

      set
      {
        OnPropertyChanged("VCoordinateItemVisibility");
      }
    }

    /// <summary>
    /// This flag and the two after it always read false; their setters discard the value and only
    /// notify.
    /// </summary>
    [XmlIgnore]
    public bool DisplayOptionsEnabled
    {
      get
      {
        return false;
      }

      set
      {
        OnPropertyChanged("DisplayOptionsEnabled");
      }
    }

    [XmlIgnore]
    public bool HistDisplayTextLabelsOptions1Enabled
    {
      get
      {
        return false;
      }

      set
      {
        OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
      }
    }

    [XmlIgnore]
    public bool FittedFunctionOptions2Enabled
    {
      get
      {
        return false;
      }

      set
      {
        OnPropertyChanged("FittedFunctionOptions2Enabled");
      }
    }

    /// <summary>
    /// XmlSerializer calls a method named ShouldSerialize plus a property name to decide whether to
    /// write that property. Returning false here and in the overrides that follow omits the
    /// inherited histogram and category settings from this object's XML. On load, those properties
    /// keep whatever the object was constructed with.
    /// </summary>
    public override bool ShouldSerializeHistXCatOn()
    { return false; }

    public override bool ShouldSerializeHistYCatOn()
    { return false; }


    public override bool ShouldSerializeHistNumXCatCategories()
    { return false; }

    public override bool ShouldSerializeHistNumYCatCategories()
    { return false; }

    public override bool ShouldSerializeHistXCatIntMode()
    { return false; }

    public override bool ShouldSerializeHistXCatAuto()
    { return false; }
    public override bool ShouldSerializeHistXCatUnique()
    { return false; }

    public override bool ShouldSerializeHistXCatUnsorted()
    { return false; }

    public override bool ShouldSerializeHistXCatAsc()
    { return false; }

    public override bool ShouldSerializeHistXCatDesc()
    { return false; }

    public override bool ShouldSerializeHistXCatBoundaries()
    { return false; }

    public override bool ShouldSerializeHistXCatCategories()
    { return false; }

    public override bool ShouldSerializeHistXCatCodes()
    { return false; }
    
    public override bool ShouldSerializeHistXCatSubsets()
    { return false; }

    public override bool ShouldSerializeHistYCatIntMode()
    { return false; }

    public override bool ShouldSerializeHistYCatAuto()
    { return false; }

    public override bool ShouldSerializeHistYCatUnique()
    { return false; }

    public override bool ShouldSerializeHistYCatUnsorted()
    { return false; }

    public override bool ShouldSerializeHistYCatAsc()
    { return false; }

    public override bool ShouldSerializeHistYCatDesc()
    { return false; }

    public override bool ShouldSerializeHistYCatBoundaries()
    { return false; }

    public override bool ShouldSerializeHistYCatCategories()
    { return false; }

    public override bool ShouldSerializeHistYCatCodes()
    { return false; }
    
    public override bool ShouldSerializeHistYCatSubsets()
    { return false; }

    /// <summary>
    /// Layout and overlay settings are dropped from the XML in the same way.
    /// </summary>
    public override bool ShouldSerializeHistLayout()
    { return false; }

    public override bool ShouldSerializeHistOverlaid()
    { return false; }

    /// <summary>
    /// Multiple-subset conditions, both raw and parsed, are likewise never written.
    /// </summary>
    public override bool ShouldSerializeXCatMulSubsetsConditions()
    { return false; }

    public override bool ShouldSerializeYCatMulSubsetsConditions()
    { return false; }

    public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
    { return false; }

    public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
    { return false; }

    public override bool ShouldSerializeXCategoryVariable()
    { return false; }

    public override bool ShouldSerializeYCategoryVariable()
    { return false; }

    public override bool ShouldSerializeXCatSpecifyBoundaryRange()
    { return false; }

    public override bool ShouldSerializeYCatSpecifyBoundaryRange()
    { return false; }

    public override bool ShouldSerializeXCatEnterUpperBoundary()
    { return false; }

    public override bool ShouldSerializeYCatEnterUpperBoundary()
    { return false; }

    public override bool ShouldSerializeXCatBoundaryMin()
    { return false; }

    public override bool ShouldSerializeXCatBoundaryInterval()
    { return false; }

    public override bool ShouldSerializeXCatBoundaryMax()
    { return false; }

    public override bool ShouldSerializeXCatBoundaryText()
    { return false; }

    public override bool ShouldSerializeYCatBoundaryMin()
    { return false; }

    public override bool ShouldSerializeYCatBoundaryInterval()
    { return false; }

    public override bool ShouldSerializeYCatBoundaryMax()
    { return false; }

    public override bool ShouldSerializeYCatBoundaryText()
    { return false; }

    /// <summary>
    /// These method names must match the inherited property names letter for letter, including the
    /// spelling Defintion; otherwise XmlSerializer will not pair them.
    /// </summary>
    public override bool ShouldSerializeXCatBoundariesDefintion()
    { return false; }

    public override bool ShouldSerializeYCatBoundariesDefintion()
    { return false; }
  }

}
