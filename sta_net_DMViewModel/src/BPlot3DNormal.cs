/*
 * Holds and validates the settings of a 3D surface plot node. It follows the same ownership, copy
 * and load pattern as the stacked plot view model: SurfacePlots3D creates a
 * SurfacePlots3DSpecifications in its constructor and hands itself over in WireCommands.
 * Validation also covers X and Y categorization, and Y is checked only when X categorization is
 * on. Saving first links the specifications back to this instance, then serializes, then rewrites
 * the X and Y multiple-subset sections of the XML for macro recording. SurfacePlots3DSpec stores
 * the fit type as an enum and exposes it to the dialog as a list index.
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
  [ComVisible(true)]
  [Guid("c9e2a3eb-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class SurfacePlots3D : GraphsViewModelMainBase, ISurfacePlots3D
  {
    #region [EXCLUDE] OLD FRAMEWORK
    [XmlIgnore]
    public override Specifications QuickSpecifications
    {
      get { return Specifications; }
    }

    public SurfacePlots3DSpecifications Specifications { get; set; }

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
    /// The checks run in order and the first failure throws. A missing first variable asks the UI
    /// to call event_SelectVariables; the other failures show the dialog again with a message.
    /// </summary>
    public override bool Validate()
    {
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

      // With X categorization on and no X category variable, only subsets mode passes, and only
      // when boundaries and codes are not also set. For example, subsets true with boundaries and
      // codes false passes, while subsets false throws the variable-not-selected error.
      if (Specifications.HistXCatOn)
      {
        if (Specifications.XCategoryVariableList == null)
        {
          if (!Specifications.HistXCatSubsets)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistXCatBoundaries)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistXCatCodes)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
        else
        {
          // Once a category variable is chosen, codes mode still needs FifthVariableCode.
          if (Specifications.HistXCatCodes && Specifications.FifthVariableCode == null)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
      }

      // The Y rules mirror the X ones, using SixthVariableCode. They apply only when X
      // categorization is also on, so HistYCatOn on its own never fails here.
      if (Specifications.HistYCatOn && Specifications.HistXCatOn)
      {
        if (Specifications.YCategoryVariableList == null)
        {
          if (!Specifications.HistYCatSubsets)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistYCatBoundaries)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistYCatCodes)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
        else
        {
          if (Specifications.HistYCatCodes && Specifications.SixthVariableCode == null)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
      }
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
    public SurfacePlots3D()
      : base()
    {
      Specifications = new SurfacePlots3DSpecifications();
    }

    /// <summary>
    /// Constructors class with model
    /// </summary>
    /// <param name="model">IModel</param>
    public SurfacePlots3D(IModel model)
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
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }
    #endregion

    #region load var

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<SurfacePlots3D>(SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      // Links the specifications back here before serializing. An instance built by the
      // parameterless constructor never runs WireCommands, so without this step it would have no
      // such link.
      if (Specifications != null)
        Specifications.ParametersObject = this;
      string sXml = (Serialization.SerializeObject<SurfacePlots3D>(this));
      // The paths start at the root element name and must match the element names the serializer
      // writes. Renaming the class or these properties therefore means updating these strings. The
      // XML is edited in place through ref after serialization.
      if (Specifications != null && Specifications.XCatMultipleSubsets != null)
        Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref sXml, "SurfacePlots3D/Specifications/XCatMultipleSubsets");
      if (Specifications != null && Specifications.YCatMultipleSubsets != null)
        Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref sXml, "SurfacePlots3D/Specifications/YCatMultipleSubsets");
      return sXml;

    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // obj must be a SurfacePlots3D, or the as-cast gives null and this line throws. The
      // specifications reference is shared, not copied.
      Specifications = (obj as SurfacePlots3D).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      // Only Specifications is taken from the XML; the base-class state of this instance is left
      // alone.
      SurfacePlots3D obj = Serialization.DeserializeObject<SurfacePlots3D>(xml);
      Specifications = obj.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    #endregion
  }

  public class SurfacePlots3DSpec : GraphsCommonSpecifications
  {
    public override void WireCommands(object pMainParametersObject)
    {
      // Unlike the stacked plot spec, this also calls WireGraphsCommands. That call receives the
      // parent directly, so it does not depend on ParametersObject being set first.
      base.WireCommands(pMainParametersObject);
      WireGraphsCommands(pMainParametersObject);
      ParametersObject = pMainParametersObject;
      SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
    }

    /// <summary>
    /// Returns null under the same conditions as in the stacked spec: no parent, a parent that is
    /// not a GraphsViewModelMainBase, a null ModelInterface, or a ModelInterface that does not
    /// implement ISurfacePlots3DModel.
    /// </summary>
    private ISurfacePlots3DModel CommandsInterface
    {
      get
      {
        if ((ParametersObject != null) && (ParametersObject is GraphsViewModelMainBase))
        {
          GraphsViewModelMainBase mainObject = ParametersObject as GraphsViewModelMainBase;

          if (mainObject.ModelInterface != null)
          {
            return mainObject.ModelInterface as ISurfacePlots3DModel;
          }
        }
        return null;
      }
    }
    [XmlIgnore]
    public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
    public void CaseLabelsVariableSelection(object val)
    {
      if (CommandsInterface != null)
      {
        CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
      }
    }

    #region SurfacePlots3D

    /// <summary>
    /// Defaults to TYPE_3D_MOOTH_QUADRATIC, which is index 2 in FitTypesIndex.
    /// </summary>
    private TypeOf3DXYZFit m_iFitType = TypeOf3DXYZFit.TYPE_3D_MOOTH_QUADRATIC;
    public TypeOf3DXYZFit FitType
    {
      get { return m_iFitType; }
      set
      {
        m_iFitType = value;
        OnPropertyChanged("FitType");
      }
    }
    [XmlIgnore]
    public int FitTypesIndex
    {
      get
      {
        // Maps the enum to positions 0–5 in the dialog's list; an enum value without a case
        // throws.
        switch (FitType)
        {
          case TypeOf3DXYZFit.TYPE_3D_ROW_PROF: return 0;
          case TypeOf3DXYZFit.TYPE_3D_COLUMN_PROF: return 1;
          case TypeOf3DXYZFit.TYPE_3D_MOOTH_QUADRATIC: return 2;
          case TypeOf3DXYZFit.TYPE_3D_MOOTH_CONTINUOUS: return 3;
          case TypeOf3DXYZFit.TYPE_3D_MOOTH_QUADRATIC_1OVER: return 4;
          case TypeOf3DXYZFit.TYPE_3D_MOOTH_CONTINUOUS_1OVER: return 5;

          default:
            throw new Exception();
        }
      }
      set
      {
        // Values outside 0–5 throw before FitType changes. A valid index raises "FitType" through
        // the FitType setter and then "FitTypesIndex", whereas setting FitType directly raises
        // only "FitType".
        switch (value)
        {
          case 0:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_ROW_PROF;
            break;
          case 1:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_COLUMN_PROF;
            break;
          case 2:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_MOOTH_QUADRATIC;
            break;
          case 3:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_MOOTH_CONTINUOUS;
            break;
          case 4:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_MOOTH_QUADRATIC_1OVER;
            break;
          case 5:
            this.FitType = TypeOf3DXYZFit.TYPE_3D_MOOTH_CONTINUOUS_1OVER;
            break;

          default:
            throw new Exception();
        }
        OnPropertyChanged("FitTypesIndex");
      }
    }

    /// <summary>
    /// This is serialized with the spec and defaults to false.
    /// </summary>
    private bool m_bShowRawDataPoints = false;
    public bool ShowRawDataPoints
    {
      get { return m_bShowRawDataPoints; }
      set
      {
        m_bShowRawDataPoints = value;
        OnPropertyChanged("ShowRawDataPoints");
      }
    }
    /// <summary>
    /// Always Hidden, and the two option flags below are always false, whatever is assigned. Their
    /// setters only raise notifications.
    /// </summary>
    [XmlIgnore]
    public System.Windows.Visibility CategorizedLayoutVisibility
    {
      get { return System.Windows.Visibility.Hidden; }
      set { OnPropertyChanged("CategorizedLayoutVisibility"); }
    }
    [XmlIgnore]
    public bool GraphLayoutOptions2Enabled
    {
      get { return false; }
      set { OnPropertyChanged("GraphLayoutOptions2Enabled"); }
    }
    [XmlIgnore]
    public bool ScalingOptions1Enabled
    {
      get { return false; }
      set { OnPropertyChanged("ScalingOptions1Enabled"); }
    }
    #endregion SurfacePlots3D
  }
}
