/*
 * Holds the view model for a goodness-of-fit node. It owns a specifications object and a results
 * object, copies and stores itself through XML round trips, and offers two choices of downstream
 * output document: none, or a goodness-of-fit summary. The chosen document is kept in the
 * inherited field m_OutputDocumentForDownStream. OutputDocumentType, OutputDocumentTypeString and
 * OutputDocumentForDownStream are three views of that one field, and only the string form is
 * written to XML. The results object holds boolean report flags that raise change notifications,
 * and it keeps many inherited result options out of the XML.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GOF {
  /// <summary>
  /// Output choice that pairs a display name with an enum value; OutputDocumentForDownStream finds
  /// the current choice by comparing Value.
  /// </summary>
  [ComVisible(false)]
  public class GoodnessOfFitOutputDocument : OutputItem {
    public GoodnessOfFitOutputDocumentTypes Value { get; set; }
  }

  /// <summary>
  /// COM-visible specifications class with no members of its own; everything comes from
  /// GoodnessOfFitSpecs.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a472-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class GoodnessOfFitSpecifications : GoodnessOfFitSpecs, IGoodnessOfFitSpecifications {
  }

  /// <summary>
  /// COM-visible results class; its report flags and serialization rules come from
  /// GoodnessOfFitRes.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a474-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class GoodnessOfFitResults : GoodnessOfFitRes, IGoodnessOfFitResults {
  }

  [ComVisible(true)]
  [Guid("c9e2a476-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class GoodnessOfFit : DataMiningViewModelMainBase, IGoodnessOfFit {
    /// <summary>
    /// Returns the same object as Specifications and is ignored by XML, so the specifications are
    /// written only once.
    /// </summary>
    [XmlIgnore]
    public override Specifications QuickSpecifications => Specifications;

    public GoodnessOfFitSpecifications Specifications { get; set; }
    public GoodnessOfFitResults Results { get; set; }

    /// <summary>
    /// Both child objects exist before any other member runs, and the output starts at scNone, so a
    /// new node produces no downstream document.
    /// </summary>
    public GoodnessOfFit() {
      Specifications = new GoodnessOfFitSpecifications();
      Results = new GoodnessOfFitResults();

      m_OutputDocumentForDownStream = GoodnessOfFitOutputDocumentTypes.scNone;
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so WireCommands always finds non-null child
    /// objects.
    /// </summary>
    public GoodnessOfFit(IModel model) : this() {
      WireCommands(model);
    }

    #region Overriden Methods
    /// <summary>
    /// Wires the base class first, then hands this node to both child objects.
    /// </summary>
    public override void WireCommands(IModel model) {
      base.WireCommands(model);
      Specifications.WireCommands(this);
      Results.WireCommands(this);
    }

    /// <summary>
    /// Case selection is always shown for this node.
    /// </summary>
    [XmlIgnore]
    public override bool VisibleCase {
      get {
        return true;
      }
    }

    [XmlIgnore]
    public override bool VisibleWeight {
      get {
        return true;
      }
    }

    /// <summary>
    /// Builds an independent copy by parsing this node's own SaveXML output into a new
    /// GoodnessOfFit.
    /// </summary>
    protected override object CreateCopyViewModel() {
      return Serialization.DeserializeObject<GoodnessOfFit>(this.SaveXML());
    }

    protected override string SaveXMLViewModel() {
      string theXML = Serialization.SerializeObject<GoodnessOfFit>(this);
      return theXML;
    }

    /// <summary>
    /// obj must be a GoodnessOfFit, or the as-cast gives null and the property access throws; the
    /// other node's child objects are taken by reference, not copied.
    /// </summary>
    protected override void LoadThisObject(object obj) {
      base.LoadThisObject(obj);
      Specifications = (obj as GoodnessOfFit).Specifications;
      Results = (obj as GoodnessOfFit).Results;
    }

    /// <summary>
    /// Takes only Specifications and Results from the parsed XML; the output document type stored
    /// in that XML is not applied here.
    /// </summary>
    public override void LoadDefaultForNode(string xml) {
      GoodnessOfFit newobj = Serialization.DeserializeObject<GoodnessOfFit>(xml);
      Specifications = newobj.Specifications;
      Results = newobj.Results;
    }

    public override string SaveDefaultForNode() {
      return this.SaveXML();
    }

    /// <summary>
    /// True for any choice other than scNone.
    /// </summary>
    public override bool WillProduceOutputDocumentForDownstreamNode => OutputDocumentType != GoodnessOfFitOutputDocumentTypes.scNone;

    [XmlIgnore]
    public override  DownstreamDocumentSpecification OutputDocumentForDownstreamView {
      get {
        // Builds the two-entry list and passes it to the setter only while
        // m_DownstreamDocumentSpecification is null; the getter always returns the base getter's
        // value.
        if (m_DownstreamDocumentSpecification == null) {
          OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
            this,
            new List<OutputItem> {
              new GoodnessOfFitOutputDocument {
                Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                Value = GoodnessOfFitOutputDocumentTypes.scNone,
              },
              new GoodnessOfFitOutputDocument {
                Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryGoodnessOfFit,
                Value = GoodnessOfFitOutputDocumentTypes.scSummaryGoodnessOfFit,
              }
            }
          );
        }
        return base.OutputDocumentForDownstreamView;
      }
    }

    [XmlIgnore]
    public override OutputItem OutputDocumentForDownStream {
      get {
        // Linear search that treats every entry as a GoodnessOfFitOutputDocument; for example,
        // with scSummaryGoodnessOfFit selected it returns the second entry, and with no match it
        // returns null.
        foreach (var obj in OutputDocumentForDownstreamView.Outputs) {
          if ((obj as GoodnessOfFitOutputDocument).Value == OutputDocumentType)
            return obj as GoodnessOfFitOutputDocument;
        }

        return null;
      }
      set {
        // value must be a GoodnessOfFitOutputDocument; null or any other type throws here.
        OutputDocumentType = (value as GoodnessOfFitOutputDocument).Value;
      }
    }

    /// <summary>
    /// Written to XML as the enum member name under the OutputDocumentType element; on load,
    /// Enum.Parse throws for a name that is not a member.
    /// </summary>
    [XmlElement("OutputDocumentType")]
    public override string OutputDocumentTypeString {
      get {
        return System.Enum.GetName(typeof(GoodnessOfFitOutputDocumentTypes), m_OutputDocumentForDownStream);
      }
      set {
        m_OutputDocumentForDownStream = (GoodnessOfFitOutputDocumentTypes)System.Enum.Parse(typeof(GoodnessOfFitOutputDocumentTypes), value);
      }
    }

    /// <summary>
    /// Typed view of the same field; it is left out of XML so the stored type appears only once.
    /// </summary>
    [XmlIgnore]
    public GoodnessOfFitOutputDocumentTypes OutputDocumentType {
      get {
        return (GoodnessOfFitOutputDocumentTypes)m_OutputDocumentForDownStream;
      }
      set {
        m_OutputDocumentForDownStream = value;
      }
    }
    #endregion
  }
  //---
  public class GoodnessOfFitRes : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results {
    /// <summary>
    /// Each flag stores its value and raises a change notification under its own property name.
    /// </summary>
    public bool SummaryGoodnessOfFitMeasures {
      get { return m_bSummaryGoodnessOfFitMeasures; }
      set { m_bSummaryGoodnessOfFitMeasures = value; OnPropertyChanged("SummaryGoodnessOfFitMeasures"); }
    }

    public bool FrequencyTable {
      get { return m_bFrequencyTable; }
      set { m_bFrequencyTable = value; OnPropertyChanged("FrequencyTable"); }
    }

    public bool DisagreementSpreadsheets {
      get { return m_bDisagreementSpreadsheets; }
      set { m_bDisagreementSpreadsheets = value; OnPropertyChanged("DisagreementSpreadsheets"); }
    }

    public bool PredictedVsObservedValues {
      get { return m_bPredictedVsObservedValues; }
      set { m_bPredictedVsObservedValues = value; OnPropertyChanged("PredictedVsObservedValues"); }
    }

    public bool ResidualsVsObservedValues {
      get { return m_bResidualsVsObservedValues; }
      set { m_bResidualsVsObservedValues = value; OnPropertyChanged("ResidualsVsObservedValues"); }
    }

    public bool NormalPlotsObservedPredicted {
      get { return m_bNormalPlotsObservedPredicted; }
      set { m_bNormalPlotsObservedPredicted= value; OnPropertyChanged("NormalPlotsObservedPredicted"); }
    }

    public bool ScatterPlotMatrix {
      get { return m_bScatterPlotMatrix; }
      set { m_bScatterPlotMatrix = value; OnPropertyChanged("ScatterPlotMatrix"); }
    }

    public bool HistogramObservedPredicted {
      get { return m_bHistogramObservedPredicted; }
      set { m_bHistogramObservedPredicted = value; OnPropertyChanged("HistogramObservedPredicted"); }
    }

    #region Local Private
    /// <summary>
    /// Only the summary measures are on by default; all the other flags start false.
    /// </summary>
    private bool m_bSummaryGoodnessOfFitMeasures = true;
    private bool m_bFrequencyTable;
    private bool m_bDisagreementSpreadsheets;
    private bool m_bPredictedVsObservedValues;
    private bool m_bResidualsVsObservedValues;
    private bool m_bNormalPlotsObservedPredicted;
    private bool m_bScatterPlotMatrix;
    private bool m_bHistogramObservedPredicted;
    #endregion

    #region Macro specification
    /// <summary>
    /// Under the XmlSerializer ShouldSerialize naming pattern, each false return here keeps an
    /// inherited results option out of this node's XML.
    /// </summary>
    public override bool ShouldSerializeSummary() {
      return false;
    }

    public override bool ShouldSerializeRiskEstimate() {
      return false;
    }

    public override bool ShouldSerializeBargraphOfPredictorImportance() {
      return false;
    }

    public override bool ShouldSerializePredictorImportance() {
      return false;
    }

    public override bool ShouldSerializeTreeGraphs() {
      return false;
    }

    public override bool ShouldSerializeTreeStructures() {
      return false;
    }

    public override bool ShouldSerializeStartTree() {
      return false;
    }

    public override bool ShouldSerializeEndTree() {
      return false;
    }

    public override bool ShouldSerializeAllSamples() {
      return false;
    }

    public override bool ShouldSerializePredictedValues() {
      return false;
    }

    public override bool ShouldSerializePredictedVsResidual() {
      return false;
    }

    public override bool ShouldSerializeObservedVsPredicted() {
      return false;
    }

    public override bool ShouldSerializeObservedVsResidual() {
      return false;
    }

    public override bool ShouldSerializeProbabilityPlotOfResiduals() {
      return false;
    }

    public override bool ShouldSerializeHistogramOfResiduals() {
      return false;
    }

    /// <summary>
    /// The model-export options in the rest of this region are suppressed in the same way.
    /// </summary>
    public override bool ShouldSerializePMML() {
      return false;
    }

    public override bool ShouldSerializeSVB() {
      return false;
    }

    public override bool ShouldSerializeCPP() {
      return false;
    }

    public override bool ShouldSerializeCSharp() {
      return false;
    }

    public override bool ShouldSerializeJava() {
      return false;
    }

    public override bool ShouldSerializeSAS() {
      return false;
    }

    public override bool ShouldSerializeSQLCSharp() {
      return false;
    }

    public override bool ShouldSerializeTeraData() {
      return false;
    }

    public override bool ShouldSerializeUDF() {
      return false;
    }
    #endregion
  }
}
