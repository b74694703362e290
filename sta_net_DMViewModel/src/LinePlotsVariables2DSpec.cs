/*
 * Defines the settings object for the two-dimensional variables line plot. It consists of an empty
 * COM-visible class that adds only an interface, and a base class that holds all the state. The
 * stored plot type drives everything else: GraphTypesIndex maps it to five positions, and every
 * enabled and visibility property is computed from that index, which is why the index setter
 * raises notifications for all of them. Fit type and point style are likewise stored as enums and
 * exposed through fixed index tables. WireCommands links the object to its owner so a case-label
 * selection can reach the model.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
  /// <summary>
  /// A fixed GUID with no class interface gives COM clients a stable identity bound to
  /// ILinePlotsVariables2DSpecifications; all behaviour comes from LinePlotsVariables2DSpec.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a27a-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class LinePlotsVariables2DSpecifications : LinePlotsVariables2DSpec, ILinePlotsVariables2DSpecifications
  {
  }

  public class LinePlotsVariables2DSpec : GraphsCommonSpecifications
  {
    /// <summary>
    /// Defaults on a new object are: missing data not ignored, out-of-frame points ignored, range
    /// bars on, profiles of variables (index 0) and a span of 5.
    /// </summary>
    private bool m_bIgnoreMissingData = false;
    private bool m_bIgnoreOutOfFramePoints = true;
    private bool m_bValueRangeBars = true;
    private TypeOfLinePlot m_iGraphType = TypeOfLinePlot.ltProfilesOfVariables2D;
    private int m_iSpanNumUpDown = 5;
    private TypeOfFit m_iFitType;
    private Line2DPlotStyle m_iDisplayPoint;

    /// <summary>
    /// Wiring runs in this order: base, then graph commands, then ParametersObject, then the
    /// case-label command. Before this runs, the command is null and CommandsInterface returns
    /// null.
    /// </summary>
    public override void WireCommands(object pMainParametersObject)
    {
      base.WireCommands(pMainParametersObject);
      WireGraphsCommands(pMainParametersObject);
      ParametersObject = pMainParametersObject;
      SelectCaseLabelsVariableCommand = new RelayCommand(new Action<object>(CaseLabelsVariableSelection));
    }

    /// <summary>
    /// Looked up on each read. It is null when the owner is not a GraphsViewModelMainBase, has no
    /// ModelInterface, or its model lacks ILinePlotsVariables2DModel; in that case
    /// CaseLabelsVariableSelection does nothing.
    /// </summary>
    private ILinePlotsVariables2DModel CommandsInterface
    {
      get
      {
        if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase Main)
          if (Main.ModelInterface != null)
            return Main.ModelInterface as ILinePlotsVariables2DModel;
        return null;
      }
    }

    [XmlIgnore]
    public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

    public void CaseLabelsVariableSelection(object val)
    {
      if (CommandsInterface != null)
        CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
    }

    /// <summary>
    /// During macro recording, the lines and statistic types, the two that take a second variable,
    /// return both lists joined by a vertical bar inside one pair of quotes, as in first | second
    /// after MacroValue. Other types return just the first list. Outside recording, the inherited
    /// string is returned as is.
    /// </summary>
    protected override string VariablesInternalUse
    {
      get
      {
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          if (GraphType == TypeOfLinePlot.ltLines2D || GraphType == TypeOfLinePlot.ltStatME2D)
          {
            return "\"" + MacroValue(FirstVariableDisplay) + " | " + MacroValue(SecondVariableDisplay) + "\"";
          }
          else
          {
            return "\"" + MacroValue(FirstVariableDisplay) + "\"";
          }
        }
        else
        {
          return m_VariablesStringForMacro;
        }
      }
    }
   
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
    /// The index order is 0 profiles of variables, 1 profiles of means, 2 lines, 3 statistic and 4
    /// scatter of means. Validate in LinePlotsVariables2D and every derived property below test
    /// these numbers, so the order cannot change without updating them. Any other GraphType makes
    /// the getter throw.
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
          case TypeOfLinePlot.ltLines2D:
            return 2;
          case TypeOfLinePlot.ltStatME2D:
            return 3;
          case TypeOfLinePlot.ltScatterOfMeans2D:
            return 4;
          default:
            throw new Exception();
        }
      }
      // Every property whose getter reads GraphTypesIndex is notified here. A new dependent
      // property needs its own line added, or bound controls will show stale state.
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
          case 2:
            GraphType = TypeOfLinePlot.ltLines2D;
            break;
          case 3:
            GraphType = TypeOfLinePlot.ltStatME2D;
            break;
          case 4:
            GraphType = TypeOfLinePlot.ltScatterOfMeans2D;
            break;
          default:
            throw new Exception();
        }
        OnPropertyChanged("GraphTypesIndex");
        OnPropertyChanged("DoubleYVisibility");
        OnPropertyChanged("VarsVisibility");
        OnPropertyChanged("DoubleVariableVisibility");
        OnPropertyChanged("FirstYVisibility");
        OnPropertyChanged("IgnoreMissingDataEnabled");
        OnPropertyChanged("TraceVisibility");
        OnPropertyChanged("AggregatedDataEnabled");
        OnPropertyChanged("XCatFullEnabled");
        OnPropertyChanged("YCatFullEnabled");
      }
    }


    /// <summary>
    /// Full X and Y categorization is enabled for indexes 0, 3 and 4. On this and the other derived
    /// properties, the setter ignores the value and only raises notifications.
    /// </summary>
    [XmlIgnore]
    public bool XCatFullEnabled
    {
      get
      {
        if (GraphTypesIndex == 0 || GraphTypesIndex == 3 || GraphTypesIndex == 4)
          return true;
        else
          return false;
      }
      set
      {
        OnPropertyChanged("XCatFullEnabled");
      }
    }

    [XmlIgnore]
    public bool YCatFullEnabled
    {
      get
      {
        if (GraphTypesIndex == 0 || GraphTypesIndex == 3 || GraphTypesIndex == 4)
          return true;
        else
          return false;
      }
      set
      {
        OnPropertyChanged("YCatFullEnabled");
      }
    }

    /// <summary>
    /// Eleven fit types sit at positions 0 through 10; two-phase and multiphase come after the nine
    /// shared with the case-profile settings. For example, ftTWOPHASE reads as 9. Out-of-range
    /// values throw in either direction.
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
          case TypeOfFit.ftTWOPHASE:
            return 9;
          case TypeOfFit.ftMULTIPHASE:
            return 10;
          default:
            throw new Exception();
        }
      }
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
          case 9:
            FitType = TypeOfFit.ftTWOPHASE;
            break;
          case 10:
            FitType = TypeOfFit.ftMULTIPHASE;
            break;
          default:
            throw new Exception();
        }
        OnPropertyChanged("FitTypeIndex");
      }
    }

    public TypeOfFit FitType
    {
      get { return m_iFitType; }
      set
      {
        m_iFitType = value;
        OnPropertyChanged("FitType");
      }
    }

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
    /// Three styles sit at 0, 1 and 2; a stored style outside them makes the getter throw.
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
    /// Disabled for the statistic and scatter-of-means types (3 and 4), and enabled for 0 to 2.
    /// </summary>
    [XmlIgnore]
    public bool IgnoreMissingDataEnabled
    {
      get
      {
        if (GraphTypesIndex == 3 || GraphTypesIndex == 4)
          return false;
        else
          return true;
      }
      set
      {
        OnPropertyChanged("IgnoreMissingDataEnabled");
      }
    }

    /// <summary>
    /// Enabled only for scatter of means, index 4.
    /// </summary>
    [XmlIgnore]
    public bool AggregatedDataEnabled
    {
      get
      {
        if (GraphTypesIndex == 4)
          return true;
        else
          return false;
      }
      set
      {
        OnPropertyChanged("AggregatedDataEnabled");
      }
    }

    public bool IgnoreMissingData
    {
      get { return m_bIgnoreMissingData; }
      set
      {
        m_bIgnoreMissingData = value;
        OnPropertyChanged("IgnoreMissingData");
      }
    }

    public bool IgnoreOutOfFramePoints
    {
      get { return m_bIgnoreOutOfFramePoints; }
      set
      {
        m_bIgnoreOutOfFramePoints = value;
        OnPropertyChanged("IgnoreOutOfFramePoints");
      }
    }

    public bool ValueRangeBars
    {
      get { return m_bValueRangeBars; }
      set
      {
        m_bValueRangeBars = value;
        OnPropertyChanged("ValueRangeBars");
      }
    }

    /// <summary>
    /// Stored without range checks; it defaults to 5.
    /// </summary>
    public int SpanNumUpDown
    {
      get { return m_iSpanNumUpDown; }
      set
      {
        m_iSpanNumUpDown = value;
        OnPropertyChanged("SpanNumUpDown");
      }
    }

    /// <summary>
    /// Visibility by index: DoubleY shows only at 2, Trace only at 3, DoubleVariable and FirstY at
    /// 2 and 3, and Vars at 0, 1 and 4. Hidden keeps the control's layout space, unlike Collapsed.
    /// Setting any one of the first three re-notifies all three.
    /// </summary>
    [XmlIgnore]
    public Visibility DoubleYVisibility
    {
      get
      {
        if (GraphTypesIndex == 2)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Hidden;
        }
      }
      set
      {
        OnPropertyChanged("DoubleYVisibility");
        OnPropertyChanged("TraceVisibility");
        OnPropertyChanged("VarsVisibility");
      }
    }

    [XmlIgnore]
    public Visibility TraceVisibility
    {
      get
      {
        if (GraphTypesIndex == 3)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Hidden;
        }
      }
      set
      {
        OnPropertyChanged("TraceVisibility");
        OnPropertyChanged("DoubleYVisibility");
        OnPropertyChanged("VarsVisibility");
      }
    }

    [XmlIgnore]
    public Visibility DoubleVariableVisibility
    {
      get
      {
        if (GraphTypesIndex == 2 || GraphTypesIndex == 3)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Hidden;
        }
      }
      set
      {
        OnPropertyChanged("DoubleVariableVisibility");
      }
    }

    /// <summary>
    /// Vars and the two-variable controls show on complementary indexes, so exactly one of the two
    /// groups is visible for each type.
    /// </summary>
    [XmlIgnore]
    public Visibility VarsVisibility
    {
      get
      {
        if (GraphTypesIndex == 0 || GraphTypesIndex == 1 || GraphTypesIndex == 4)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Hidden;
        }
      }
      set
      {
        OnPropertyChanged("VarsVisibility");
        OnPropertyChanged("TraceVisibility");
        OnPropertyChanged("DoubleYVisibility");
      }
    }

    [XmlIgnore]
    public Visibility FirstYVisibility
    {
      get
      {
        if (GraphTypesIndex == 2 || GraphTypesIndex == 3)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Hidden;
        }
      }
      set
      {
        OnPropertyChanged("FirstYVisibility");
      }
    }

    /// <summary>
    /// The Z and V items are always Collapsed, taking no layout space; their setters only notify.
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
  }
}
