/*
 * Holds the view model for an in-database feature selection node. It reuses the feature selection
 * output types: none, a best-K-predictors summary, or a feature-selected input descriptor. The
 * node owns specifications, which hold a clamped cut count, five variable slots and a
 * select-variables command, and results, which hold three report flags and the K value. Copies and
 * defaults go through XML round trips. ObjectCopyFor also pushes the serialization flag into the
 * copied results and carries the parameters object across. The chosen output document lives in the
 * inherited m_OutputDocumentForDownStream field and is written to XML as an enum name.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection;
using AlreRen.STATISTICA.NET.Include;
using Command = AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics {
  [ComVisible(true)]
  [Guid("c9e2a3c7-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class InDBFeatureSelection : DataMiningViewModelMainBase, IInDBFeatureSelection {
    /// <summary>
    /// Returns the same object as Specifications; it is ignored by XML so the specifications are
    /// written once.
    /// </summary>
    [XmlIgnore]
    public override Specifications QuickSpecifications => Specifications;

    #region Properties
    /// <summary>
    /// Case and weight selection are always hidden for this node.
    /// </summary>
    [XmlIgnore]
    public override bool VisibleCase => false;

    [XmlIgnore]
    public override bool VisibleWeight => false;

    public InDBFeatureSelectionSpecifications Specifications { get; set; }
    public InDBFeatureSelectionResults Results { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// A new node starts with no downstream document.
    /// </summary>
    public InDBFeatureSelection() {
      Specifications = new InDBFeatureSelectionSpecifications();
      Results = new InDBFeatureSelectionResults();

      m_OutputDocumentForDownStream = FeatureSelectionOutputDocumentTypes.scNone;
    }

    /// <summary>
    /// Chains to the parameterless constructor so Specifications exists before it is wired.
    /// </summary>
    public InDBFeatureSelection(IModel model) : this() {
      WireCommands(model);
    }
    #endregion

    #region Overridden Methods
    /// <summary>
    /// Return a copy of the current object, but get rid of the references that will screw things up
    /// </summary>
    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag) {
      // The base copy comes back as object, so the type check guards the extra steps below.
      object obj = base.ObjectCopyFor(flag);
      if (obj is InDBFeatureSelection) {
        InDBFeatureSelection concreteObj = (InDBFeatureSelection)obj;
        if (concreteObj.Results != null) {
          // Gives the copied results the same serialization flag the copy was made for.
          concreteObj.Results.SetXMLSerializationFlag(flag);
        }

        // These parameters aren't serialized when they're switched off
        if (Results != null && Results.ParametersObject != null) {
          // The copy shares the source's ParametersObject reference; it is not a cloned object.
          concreteObj.Results.ParametersObject = Results.ParametersObject;
        }
      }

      return obj;
    }

    /// <summary>
    /// Only Specifications is wired here; this method never passes the node to Results.
    /// </summary>
    public override void WireCommands(IModel model) {
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }

    /// <summary>
    /// Copies by parsing this node's own SaveXML output into a new object.
    /// </summary>
    protected override object CreateCopyViewModel() {
      return Serialization.DeserializeObject<InDBFeatureSelection>(SaveXML());
    }

    protected override string SaveXMLViewModel() {
      string a = Serialization.SerializeObject<InDBFeatureSelection>(this);
      return a;
    }

    /// <summary>
    /// obj must be an InDBFeatureSelection; its child objects are taken by reference.
    /// </summary>
    protected override void LoadThisObject(object obj) {
      base.LoadThisObject(obj);
      Specifications = (obj as InDBFeatureSelection).Specifications;
      Results = (obj as InDBFeatureSelection).Results;
    }

    /// <summary>
    /// Only Specifications and Results are taken from the XML; the stored output type is not
    /// applied.
    /// </summary>
    public override void LoadDefaultForNode(string xml) {
      InDBFeatureSelection newobj = Serialization.DeserializeObject<InDBFeatureSelection>(xml);
      Specifications = newobj.Specifications;
      Results = newobj.Results;
    }

    public override string SaveDefaultForNode() {
      return SaveXML();
    }

    /// <summary>
    /// True for either non-None choice.
    /// </summary>
    public override bool WillProduceOutputDocumentForDownstreamNode => OutputDocumentType != FeatureSelectionOutputDocumentTypes.scNone;

    [XmlIgnore]
    public override DownstreamDocumentSpecification OutputDocumentForDownstreamView {
      get {
        // Builds the three-entry list once, while the backing specification is null, then returns
        // the base getter's value.
        if (m_DownstreamDocumentSpecification == null) {
          OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
            this,
            new List<OutputItem> {
              new FeatureSelectionOutputDocument {
                Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                Value = FeatureSelectionOutputDocumentTypes.scNone,
              },
              new FeatureSelectionOutputDocument {
                Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryBestKPredictors,
                Value = FeatureSelectionOutputDocumentTypes.scSummaryBestKPredictors,
              },
              new FeatureSelectionOutputDocument {
                Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_FeatureSelectedInputDescriptor,
                Value = FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor,
              },
            }
          );
        }
        return base.OutputDocumentForDownstreamView;
      }
    }

    [XmlIgnore]
    public override OutputItem OutputDocumentForDownStream {
      get {
        // For example, with scFeatureSelectedInputDescriptor selected this returns the third
        // entry; with no match it returns null.
        foreach (var obj in OutputDocumentForDownstreamView.Outputs) {
          if ((obj as FeatureSelectionOutputDocument).Value == OutputDocumentType)
            return obj as FeatureSelectionOutputDocument;
        }

        return null;
      }
      set {
        // value must be a FeatureSelectionOutputDocument, or the cast yields null and the access
        // throws.
        OutputDocumentType = (value as FeatureSelectionOutputDocument).Value;
      }
    }

    /// <summary>
    /// Stored as the enum name under OutputDocumentType; Enum.Parse throws on a name that is not a
    /// member.
    /// </summary>
    [XmlElement("OutputDocumentType")]
    public override string OutputDocumentTypeString {
      get {
        return System.Enum.GetName(typeof(FeatureSelectionOutputDocumentTypes), m_OutputDocumentForDownStream);
      }
      set {
        m_OutputDocumentForDownStream = (FeatureSelectionOutputDocumentTypes)System.Enum.Parse(typeof(FeatureSelectionOutputDocumentTypes), value);
      }
    }

    /// <summary>
    /// Typed view of the same field; only the string form is serialized.
    /// </summary>
    [XmlIgnore]
    public FeatureSelectionOutputDocumentTypes OutputDocumentType {
      get {
        return (FeatureSelectionOutputDocumentTypes)m_OutputDocumentForDownStream;
      }
      set {
        m_OutputDocumentForDownStream = value;
      }
    }
    #endregion
  }
  //---
  [ComVisible(true)]
  [Guid("c9e2a0c2-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class InDBFeatureSelectionResults : ViewModelBase, IInDBFeatureSelectionResults {
    /// <summary>
    /// Each property stores its value and raises a change notification under its own name.
    /// </summary>
    public bool Summary {
      get {
        return m_bSummary;
      }
      set {
        m_bSummary = value;
        OnPropertyChanged("Summary");
      }
    }

    public bool PredictorImportance {
      get {
        return m_bPredictorImportance;
      }
      set {
        m_bPredictorImportance = value;
        OnPropertyChanged("PredictorImportance");
      }
    }

    public bool BestKPredictors {
      get {
        return m_bBestKPredictorsReport;
      }
      set {
        m_bBestKPredictorsReport = value;
        OnPropertyChanged("BestKPredictors");
      }
    }

    /// <summary>
    /// Stored exactly as given, with no range check in this setter.
    /// </summary>
    public int SelectKBestPredictors {
      get {
        return m_iSelectBestPredictorsValue;
      }
      set {
        m_iSelectBestPredictorsValue = value;
        OnPropertyChanged("SelectKBestPredictors");
      }
    }

    #region Private
    /// <summary>
    /// All three reports are on by default, and K starts at 10.
    /// </summary>
    private bool m_bSummary = true;
    private bool m_bPredictorImportance = true;
    private bool m_bBestKPredictorsReport = true;
    private int m_iSelectBestPredictorsValue = 10;
    #endregion
  }
  //---
  [ComVisible(true)]
  [Guid("c9e2a27e-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class InDBFeatureSelectionSpecifications : Specifications, IInDBFeatureSelectionSpecifications {
    /// <summary>
    /// Values are clamped to 1..2000 before storing: 0 becomes 1, 5000 becomes 2000, and 50 is
    /// kept. The notification fires even when the value was clamped.
    /// </summary>
    public int NumberofCutsContinuousPredictor {
      get {
        return m_iNumberofCutsContinuousPredictor;
      }
      set {
        m_iNumberofCutsContinuousPredictor = System.Math.Min(System.Math.Max(1, value), 2000);
        OnPropertyChanged("NumberofCutsContinuousPredictor");
      }
    }

    #region Command Methods
    /// <summary>
    /// Keeps the object passed in as ParametersObject, which is later wrapped in the event args,
    /// and creates the command; the command is null until this runs.
    /// </summary>
    public override void WireCommands(object pMainParametersObject) {
      base.WireCommands(pMainParametersObject);
      ParametersObject = pMainParametersObject;
      SelectVariablesCommand = new Command.RelayCommand(SelectVariablesCommandMethod);
    }
    #endregion

    [XmlIgnore]
    public IFeatureSelectionModel FeatureSelectionModelInterface {
      get {
        if (ModelInterface != null && ModelInterface is IFeatureSelectionModel)
          return ModelInterface as IFeatureSelectionModel;

        return null;
      }
    }

    #region Commands
    [XmlIgnore]
    public Command.RelayCommand SelectVariablesCommand { get; set; }

    /// <summary>
    /// Does nothing when no feature-selection model is attached; otherwise forwards val with event
    /// args built from ParametersObject.
    /// </summary>
    public void SelectVariablesCommandMethod(object val) {
      var iface = FeatureSelectionModelInterface;
      if (iface != null) {
        iface.SelectVariablesCommandMethod(val, new ViewModelEventArgs(ParametersObject));
      }
    }
    #endregion

    #region Varaibles
    /// <summary>
    /// Each slot getter calls VariableString with its own backing string, a descriptor category, a
    /// variable list and a slot index from 0 to 4; every setter simply defers to the base class.
    /// </summary>
    public override string FirstVariableString {
      get {
        return VariableString(
            ref m_string_FirstVariable,
            VariableFromInputDescriptor.ContinuousDependent,
            m_list_DependentVariable, 0);
      }

      set {
        base.FirstVariableString = value;
      }
    }

    public override string SecondVariableString {
      get {
        return VariableString(
            ref m_string_SecondVariable,
            VariableFromInputDescriptor.CategoricalDependent,
            m_list_CategoricalPredictor, 1);
      }
      set {
        base.SecondVariableString = value;
      }
    }

    public override string ThirdVariableString {
      get {
        return VariableString(
             ref m_string_ThirdVariable,
            VariableFromInputDescriptor.ContinuousPredictor,
            m_list_ContinuousPredictor, 2);
      }
      set {
        base.ThirdVariableString = value;
      }
    }

    public override string FourthVariableString {
      get {
        return VariableString(
            ref m_string_FourthVariable,
            VariableFromInputDescriptor.CategoricalPredictor,
            m_list_CountVariable, 3);
      }
      set {
        base.FourthVariableString = value;
      }
    }

    public override string FifthVariableString {
      get {
        return VariableString(
             ref m_string_FifthVariable,
            VariableFromInputDescriptor.Count,
            m_list_FifthVariable, 4);
      }
      set {
        base.FifthVariableString = value;
      }
    }

    protected override string VariablesInternalUse {
      get {
        // While recording a macro, the five MacroValue results are joined with '|' inside double
        // quotes: outputs A, B, C, D and E give "A|B|C|D|E" including the quotes. In any other
        // mode the stored m_VariablesStringForMacro is returned.
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
          return string.Format("\"{0}|{1}|{2}|{3}|{4}\"",
            MacroValue(FirstVariableDisplay),
            MacroValue(SecondVariableDisplay),
            MacroValue(ThirdVariableDisplay),
            MacroValue(FourthVariableDisplay),
            MacroValue(FifthVariableDisplay));
        } else {
          return m_VariablesStringForMacro;
        }
      }
    }
    #endregion

    #region Private
    /// <summary>
    /// The default of 10 lies inside the 1..2000 range the setter enforces.
    /// </summary>
    private int m_iNumberofCutsContinuousPredictor = 10;
    #endregion
  }
}
