/*
 * Holds the settings of a sequential stacked 2D plot node and checks them before the dialog
 * closes. SequentialStackedPlots2D creates its SequentialStackedPlots2DSpecifications in the
 * constructor, and copies, saves and loads itself through XML serialization. The constructor that
 * takes a model runs WireCommands. WireCommands hands this view model to the specifications as
 * ParametersObject, and SequentialStackedPlots2DSpec goes back through it to reach the model's
 * case label command. The spec class stores the graph type as an enum and exposes it to the dialog
 * as a list index. It derives from that index which option groups are shown, and it keeps all
 * histogram and categorization settings out of the XML.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  /// <summary>
  /// ComVisible with a fixed Guid and ClassInterfaceType.None exposes the class to COM under a
  /// stable CLSID, and only through the interfaces it implements, such as
  /// ISequentialStackedPlots2D.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a3fa-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class SequentialStackedPlots2D : GraphsViewModelMainBase, ISequentialStackedPlots2D
  {
    #region [EXCLUDE] OLD FRAMEWORK
    /// <summary>
    /// Returns the same instance as Specifications. XmlIgnore keeps that object from being written
    /// twice, so it appears only under the Specifications element.
    /// </summary>
    [XmlIgnore]
    public override Specifications QuickSpecifications
    {
      get { return Specifications; }
    }

    /// <summary>
    /// This is serialized with the view model. LoadThisObject and LoadDefaultForNode replace the
    /// whole instance, so anything holding the previous reference no longer sees the current
    /// settings.
    /// </summary>
    public SequentialStackedPlots2DSpecifications Specifications { get; set; }

    [XmlIgnore]
    public override bool VisibleCase
    {
      get { return true; }
    }
    [XmlIgnore]
    public override bool VisibleWeight
    {
      get { return true; }
    }
    #endregion

    #region methods
    /// <summary>
    /// The checks run in order and the first failure throws, so each OK attempt reports one
    /// problem. The method never returns false.
    /// </summary>
    public override bool Validate()
    {
      // A missing first variable throws without a message and asks the UI to call
      // event_SelectVariables. The later checks instead show the dialog again with a resource
      // message.
      if (Specifications.FirstVariableString == null)
      {
        throw new AlreRen.DataMinerNodes.ViewModel.ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "event_SelectVariables"
          }
        };
      }
      // Indexes 2 and 5 are TYPESTACK_EVENT and TYPESTACK_MATRIX, the two types that also use a
      // second variable. For example, GraphType TYPESTACK_MATRIX gives index 5, so
      // SecondVariableString must be set.
      if (Specifications.GraphTypesIndex == 2 || Specifications.GraphTypesIndex == 5)
      {
        if (Specifications.SecondVariableString == null)
        {
          throw new AlreRen.DataMinerNodes.ViewModel.ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLENOTSELECTED)
          { Action = DialogAction.ShowDialogAgain };
        }
      }
      // A case label variable list is required only when CaseLabelTypeIndex is 1; every other
      // index skips this check.
      if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
      {
        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
        { Action = DialogAction.ShowDialogAgain };
      }
      return true;
    }
    #endregion

    #region constructor
    /// <summary>
    /// Is class constructor.
    /// </summary>
    public SequentialStackedPlots2D()
      : base()
    {
      // This is created here so Specifications is never null after either constructor. The IModel
      // constructor chains to this one before calling WireCommands, which dereferences it.
      Specifications = new SequentialStackedPlots2DSpecifications();
    }

    /// <summary>
    /// Constructors class with model
    /// </summary>
    /// <param name="model">IModel</param>
    public SequentialStackedPlots2D(IModel model)
      : this()
    {
      WireCommands(model);
    }

    /// <summary>
    /// Wires Commands
    /// </summary>
    /// <param name="model">IModel</param>
    override public void WireCommands(IModel model)
    {
      // The base wiring runs first. Then the specifications receive this instance, which
      // CommandsInterface later casts back to GraphsViewModelMainBase to reach ModelInterface.
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }
    #endregion

    #region load var
    protected override object CreateCopyViewModel()
    {
      // The copy is a fresh instance built by deserializing the text from SaveXML. It carries over
      // only what that XML contains, so settings suppressed by the spec's ShouldSerialize
      // overrides come back with their defaults.
      return Serialization.DeserializeObject<SequentialStackedPlots2D>(SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      // Writes every property that is neither XmlIgnore'd nor suppressed by a ShouldSerialize
      // override. Unlike the surface and ternary view models, no multiple-subset section is
      // rewritten afterwards.
      return (Serialization.SerializeObject<SequentialStackedPlots2D>(this));

    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // obj must be a SequentialStackedPlots2D, or the as-cast gives null and reading
      // Specifications throws. The reference is adopted, not copied, so both objects then share
      // one specifications instance.
      Specifications = (obj as SequentialStackedPlots2D).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      // Only Specifications is taken from the deserialized object. The base-class state of this
      // instance stays as it was.
      SequentialStackedPlots2D obj = Serialization.DeserializeObject<SequentialStackedPlots2D>(xml);
      Specifications = obj.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      // A node's default is stored as the same XML as a normal save.
      return SaveXML();
    }
    #endregion
  }

  /// <summary>
  /// Serves as the base of SequentialStackedPlots2DSpecifications, which adds nothing to it.
  /// </summary>
  public class SequentialStackedPlots2DSpec : GraphsCommonSpecifications
  {
    public override void WireCommands(object pMainParametersObject)
    {
      // The base wiring runs before ParametersObject is set. A new RelayCommand is built on every
      // call and replaces any earlier one.
      base.WireCommands(pMainParametersObject);
      ParametersObject = pMainParametersObject;
      SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
    }

    /// <summary>
    /// Returns null when ParametersObject is null or not a GraphsViewModelMainBase, when its
    /// ModelInterface is null, or when ModelInterface does not implement
    /// ISequentialStackedPlots2DModel. The value is looked up again on every access.
    /// </summary>
    private ISequentialStackedPlots2DModel CommandsInterface
    {
      get
      {
        if ((ParametersObject != null) && (ParametersObject is GraphsViewModelMainBase))
        {
          GraphsViewModelMainBase mainObject = ParametersObject as GraphsViewModelMainBase;

          if (mainObject.ModelInterface != null)
          {
            return mainObject.ModelInterface as ISequentialStackedPlots2DModel;
          }
        }
        return null;
      }
    }
    /// <summary>
    /// The setter is private and the property is XmlIgnore'd, so the command stays null on any
    /// instance where WireCommands has not run, including one just deserialized.
    /// </summary>
    [XmlIgnore]
    public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
    public void CaseLabelsVariableSelection(object val)
    {
      // Does nothing when no model is reachable. Otherwise it forwards val together with event
      // arguments that wrap ParametersObject.
      if (CommandsInterface != null)
      {
        CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
      }
    }
    /// <summary>
    /// string variables for internal use in implementation and in macro.
    /// </summary>
    protected override string VariablesInternalUse
    {
      get
      {
        // Only while the macro-recording flag is set is the string rebuilt from the display names.
        // Otherwise the stored m_VariablesStringForMacro is returned.
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          // Event and matrix graphs join both variables. If MacroValue yields A and B, this
          // returns "A | B" in quotes; every other type returns just "A" in quotes.
          if (GraphType == TypeOfSequentialStackedPlot.TYPESTACK_EVENT || GraphType == TypeOfSequentialStackedPlot.TYPESTACK_MATRIX)
          {
            return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
          }
          else
          {
            return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
          }
        }

        return m_VariablesStringForMacro;

      }
    }

    #region SequentialStackedPlots2D

    /// <summary>
    /// Defaults to TYPESTACK_LINE, which is index 0, so a new spec shows the line options.
    /// </summary>
    private TypeOfSequentialStackedPlot m_iGraphType = TypeOfSequentialStackedPlot.TYPESTACK_LINE;

    /// <summary>
    /// GraphType is the serialized form of the choice. Setting it directly raises only "GraphType",
    /// so the visibility properties refresh only when the change goes through GraphTypesIndex.
    /// </summary>
    public TypeOfSequentialStackedPlot GraphType
    {
      get { return m_iGraphType; }
      set
      {
        m_iGraphType = value;
        OnPropertyChanged("GraphType");
      }
    }
    [XmlIgnore]
    public int GraphTypesIndex
    {
      get
      {
        // Index order follows the dialog's list. Validate and every visibility getter read this
        // mapping, so an enum value without a case here makes all of them throw.
        switch (GraphType)
        {

          case TypeOfSequentialStackedPlot.TYPESTACK_LINE: return 0;
          case TypeOfSequentialStackedPlot.TYPESTACK_AREA: return 1;
          case TypeOfSequentialStackedPlot.TYPESTACK_EVENT: return 2;

          case TypeOfSequentialStackedPlot.TYPESTACK_STATE_LEVEL: return 3;
          case TypeOfSequentialStackedPlot.TYPESTACK_STATE_SEGMENT: return 4;
          case TypeOfSequentialStackedPlot.TYPESTACK_MATRIX: return 5;
          case TypeOfSequentialStackedPlot.TYPESTACK_WATERFALL: return 6;

          default:
            throw new Exception();
        }
      }
      set
      {
        // A value outside 0–6 throws before GraphType changes or any notification is raised. For
        // example, 5 selects TYPESTACK_MATRIX, which makes StepVisibility, YAreaVisibility and
        // FirstYVisibility Visible.
        switch (value)
        {
          case 0:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_LINE;
            break;
          case 1:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_AREA;
            break;
          case 2:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_EVENT;
            break;
          case 3:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_STATE_LEVEL;
            break;
          case 4:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_STATE_SEGMENT;
            break;
          case 5:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_MATRIX;
            break;
          case 6:
            this.GraphType = TypeOfSequentialStackedPlot.TYPESTACK_WATERFALL;
            break;
          default:
            throw new Exception();
        }

        // Announces every property that depends on the index. A new index-dependent property must
        // be added here, or bound controls keep showing the old state.
        OnPropertyChanged("GraphTypesIndex");
        OnPropertyChanged("StepVisibility");
        OnPropertyChanged("LineVisibility");
        OnPropertyChanged("FirstYVisibility");
        OnPropertyChanged("IgnoreMissingDataEnabled");
        OnPropertyChanged("AreaVisibility");
        OnPropertyChanged("VarsVisibility");
        OnPropertyChanged("AggregatedDataEnabled");
        OnPropertyChanged("YAreaVisibility");
      }
    }

    /// <summary>
    /// Visible for indexes 3, 4 and 5. Like the other visibility setters, the setter ignores the
    /// value and only raises the notification. Hidden keeps the control's layout space, unlike
    /// Collapsed.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility StepVisibility
    {
      get
      {
        if (GraphTypesIndex == 3 || GraphTypesIndex == 4 || GraphTypesIndex == 5)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("StepVisibility"); }
    }
    /// <summary>
    /// Visible only for index 1, TYPESTACK_AREA.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility AreaVisibility
    {
      get
      {
        if (GraphTypesIndex == 1)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("AreaVisibility"); }
    }
    /// <summary>
    /// Visible only for index 6, TYPESTACK_WATERFALL.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility VarsVisibility
    {
      get
      {
        if (GraphTypesIndex == 6)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("VarsVisibility"); }
    }
    
    /// <summary>
    /// Visible for index 0, TYPESTACK_LINE, and index 2, TYPESTACK_EVENT.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility LineVisibility
    {
      get
      {
        if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("LineVisibility"); }
    }
    /// <summary>
    /// Uses the same indexes, 2 and 5, for which Validate requires a second variable.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility YAreaVisibility
    {
      get
      {
        if (GraphTypesIndex == 2 || GraphTypesIndex == 5)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("YAreaVisibility"); }
    }
    [XmlIgnore]
    public System.Windows.Visibility FirstYVisibility
    {
      get
      {
        if (GraphTypesIndex == 2 || GraphTypesIndex == 5)
        {
          return System.Windows.Visibility.Visible;
        }
        return System.Windows.Visibility.Hidden;
      }
      set { OnPropertyChanged("FirstYVisibility"); }
    }
    /// <summary>
    /// Always Collapsed, so this control takes no layout space for any graph type;
    /// VCoordinateItemVisibility below behaves the same.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility ZCoordinateItemVisibility
    {
      get
      {
        return System.Windows.Visibility.Collapsed;
      }
      set { OnPropertyChanged("ZCoordinateItemVisibility"); }
    }
    [XmlIgnore]
    public System.Windows.Visibility VCoordinateItemVisibility
    {
      get
      {
        return System.Windows.Visibility.Collapsed;
      }
      set { OnPropertyChanged("VCoordinateItemVisibility"); }
    }

    /// <summary>
    /// Always false whatever is assigned, and the same holds for
    /// HistDisplayTextLabelsOptions1Enabled. The setter only raises the notification.
    /// </summary>
    [XmlIgnore]
    public bool FittedFunctionOptions2Enabled
    {
      get { return false; }
      set { OnPropertyChanged("FittedFunctionOptions2Enabled"); }
    }
    [XmlIgnore]
    public bool HistDisplayTextLabelsOptions1Enabled
    {
      get { return false; }
      set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
    }


    /// <summary>
    /// XmlSerializer calls ShouldSerialize followed by a property name to decide whether to write
    /// that property. Each override here returns false, so this graph type never writes its
    /// histogram and categorization settings. Reading XML that already contains them is unaffected.
    /// </summary>
    public override bool ShouldSerializeHistXCatOn()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatOn()
    {
      return false;
    }

    public override bool ShouldSerializeHistNumXCatCategories()
    {
      return false;
    }

    public override bool ShouldSerializeHistNumYCatCategories()
    {
      return false;
    }

    public override bool ShouldSerializeHistXCatIntMode()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatAuto()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatUnique()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatUnsorted()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatAsc()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatDesc()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatBoundaries()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatCategories()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatCodes()
    {
      return false;
    }
    public override bool ShouldSerializeHistXCatSubsets()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatIntMode()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatAuto()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatUnique()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatUnsorted()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatAsc()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatDesc()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatBoundaries()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatCategories()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatCodes()
    {
      return false;
    }
    public override bool ShouldSerializeHistYCatSubsets()
    {
      return false;
    }
    public override bool ShouldSerializeHistLayout()
    {
      return false;
    }
    public override bool ShouldSerializeHistOverlaid()
    {
      return false;
    }
    /// <summary>
    /// Multiple-subset conditions, category variables and every boundary field down to the end of
    /// the class are suppressed the same way, so a copy made through CreateCopyViewModel holds
    /// their defaults.
    /// </summary>
    public override bool ShouldSerializeXCatMulSubsetsConditions()
    {
      return false;
    }
    public override bool ShouldSerializeYCatMulSubsetsConditions()
    {
      return false;
    }
    public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
    {
      return false;
    }
    public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
    {
      return false;
    }
    public override bool ShouldSerializeXCategoryVariable()
    {
      return false;
    }
    public override bool ShouldSerializeYCategoryVariable()
    {
      return false;
    }
    public override bool ShouldSerializeXCatSpecifyBoundaryRange()
    {
      return false;
    }
    public override bool ShouldSerializeYCatSpecifyBoundaryRange()
    {
      return false;
    }
    public override bool ShouldSerializeXCatEnterUpperBoundary()
    {
      return false;
    }
    public override bool ShouldSerializeYCatEnterUpperBoundary()
    {
      return false;
    }
    public override bool ShouldSerializeXCatBoundaryMin()
    {
      return false;
    }
    public override bool ShouldSerializeXCatBoundaryInterval()
    {
      return false;
    }
    public override bool ShouldSerializeXCatBoundaryMax()
    {
      return false;
    }
    public override bool ShouldSerializeXCatBoundaryText()
    {
      return false;
    }
    public override bool ShouldSerializeYCatBoundaryMin()
    {
      return false;
    }
    public override bool ShouldSerializeYCatBoundaryInterval()
    {
      return false;
    }
    public override bool ShouldSerializeYCatBoundaryMax()
    {
      return false;
    }
    public override bool ShouldSerializeYCatBoundaryText()
    {
      return false;
    }
   
    /// <summary>
    /// The boundary definitions are left out as well, which completes the set of X and Y
    /// categorization settings this graph never writes.
    /// </summary>
    public override bool ShouldSerializeXCatBoundariesDefintion()
    {
      return false;
    }   
    public override bool ShouldSerializeYCatBoundariesDefintion()
    {
      return false;
    }    
    #endregion SequentialStackedPlots2D
  }
}
