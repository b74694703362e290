/*
 * Binds the two-variable comparison options to a Data Miner node view model and lets the user
 * choose which result, if any, is passed downstream as a document. Specifications holds the
 * options. Copies and saved defaults go through an XML round trip of the whole view model, while
 * loading keeps only the specification. The downstream choice is kept as an enum value in a base
 * field and exposed three ways: as the enum, as its name for XML, and as the matching entry of a
 * lazily built list of three output items.
 */
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons
{
  /// <summary>
  /// Non Parametrics and Distribution module TwoVariableComparisonsSpec class
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("c9e2a4a8-3d45-11d4-9ff4-00c04fa0d540")]
  public class TwoVariableComparisonsSpec : TwoVariableComparisonsSpecifications, ITwoVariableComparisonsSpec
  {
  }
    /// <summary>
    /// Non Parametrics and Distribution module TwoVariableComparisons class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a4aa-3d45-11d4-9ff4-00c04fa0d540")]
    public class TwoVariableComparisons : DataMiningViewModelMainBase, ITwoVariableComparisons
    {
    /// <summary>
    /// Copies by serializing this instance to XML and reading it back, so the copy gets only the
    /// members XmlSerializer writes; XmlIgnore members such as the commands are not carried over.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
        return Serialization.DeserializeObject<TwoVariableComparisons>(SaveXML());
    }
    
    [XmlIgnore]
    public override Specifications QuickSpecifications
    {
      get { return Specifications; }
    }

    [XmlIgnore]
    public override bool VisibleCase
    {
      get
      {
        return true;
      }
    }

    [XmlIgnore]
    public override bool VisibleWeight
    {
      get
      {
        return true;
      }
    }

    protected override string SaveXMLViewModel()
    {
        return Serialization.SerializeObject<TwoVariableComparisons>(this);
    }
 
    /// <summary>
    /// After the base load, takes the other view model's specification object by reference rather
    /// than copying its fields.
    /// </summary>
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      TwoVariableComparisonsSpec = (obj as TwoVariableComparisons).TwoVariableComparisonsSpec;
    }
 
    /// <summary>
    /// Takes only the specification from the XML; the output document choice stored in it is not
    /// applied to this node.
    /// </summary>
    public override void LoadDefaultForNode(string xml)
    {
      TwoVariableComparisons loadedOptions = Serialization.DeserializeObject<TwoVariableComparisons>(xml);
      TwoVariableComparisonsSpec = loadedOptions.TwoVariableComparisonsSpec;
    }
    public override string SaveDefaultForNode()
    {
        return SaveXML();
    }

    /// <summary>
    /// Private alias for Specifications, used by the load methods.
    /// </summary>
    [XmlIgnore]
    private TwoVariableComparisonsSpec TwoVariableComparisonsSpec 
    {
      get { return Specifications; }
      set { Specifications = value; }
    }
    /// <summary>
    /// Hides the base Specifications with the concrete type, so code holding this class sees
    /// TwoVariableComparisonsSpec, while QuickSpecifications returns the same object through the
    /// base type.
    /// </summary>
    public new TwoVariableComparisonsSpec Specifications { get; set; }
    /// <summary>
    /// Sets the downstream document to none, so WillProduceOutputDocumentForDownstreamNode starts
    /// false.
    /// </summary>
    public TwoVariableComparisons()
    {
        Specifications = new TwoVariableComparisonsSpec();
        m_OutputDocumentForDownStream = TwoVariableComparisonsOutputDocumentTypes.scNone; 
    }
    public TwoVariableComparisons(TwoVariableComparisonsSpec specifications)
    {
      Specifications = specifications;
    }
    /// <summary>
    /// Chains to the default constructor before wiring, so Specifications exists when WireCommands
    /// passes this view model to it.
    /// </summary>
    public TwoVariableComparisons(IModel model)
        : this()
    {
      WireCommands(model);
    }
    /// <summary>
    /// The base wiring runs first; Specifications then receives this view model as its parameters
    /// object.
    /// </summary>
    public override void WireCommands(IModel model)
    {
        base.WireCommands(model);
        Specifications.WireCommands(this);
    }

    #region Commands
    [XmlIgnore]
    public RelayCommand SelectVariablesCommand { get; private set; }
    #endregion Commands
           #region OutputDocumentDownstream

        /// <summary>
        /// True for any choice except scNone, for example scSignTest or scWilcoxonMatchedPairsTest.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return (TwoVariableComparisonsOutputDocumentTypes)OutputDocumentType != TwoVariableComparisonsOutputDocumentTypes.scNone;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            // Builds the choice list on the first read, while the base field is still null, then
            // returns it through the base getter. The three items pair a resource name with
            // scNone, scSignTest and scWilcoxonMatchedPairsTest.
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                     new List<OutputItem>() {
                        new TwoVariableComparisonsOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TwoVariableComparisonsOutputDocumentTypes.scNone},
                        new TwoVariableComparisonsOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SignTest, Value = TwoVariableComparisonsOutputDocumentTypes.scSignTest},
                        new TwoVariableComparisonsOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_WilcoxonMatchedPairsTest, Value = TwoVariableComparisonsOutputDocumentTypes.scWilcoxonMatchedPairsTest},
                      });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns the list entry whose Value equals the stored choice, or null if none
                // matches.
                foreach (OutputItem itemOutput in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((itemOutput as TwoVariableComparisonsOutputDocument).Value == OutputDocumentType)
                        return itemOutput as TwoVariableComparisonsOutputDocument;
                }
                return null;

            }
            set
            {
                OutputDocumentType = (value as TwoVariableComparisonsOutputDocument).Value;
            }
        }

        /// <summary>
        /// Written to XML as the enum name, for example scSignTest, under the element
        /// OutputDocumentType. On reading, Enum.Parse turns the name back into the enum value and
        /// throws for a name that is not defined.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(TwoVariableComparisonsOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(TwoVariableComparisonsOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Typed view of the same stored value; it is not serialized itself, because
        /// OutputDocumentTypeString carries it.
        /// </summary>
        [XmlIgnore]
        public TwoVariableComparisonsOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (TwoVariableComparisonsOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion OutputDocumentDownstream
    }

    #region OutputDocumentClass

    /// <summary>
    /// List entry that pairs the Name inherited from OutputItem with the downstream document it
    /// selects.
    /// </summary>
    [ComVisible(false)]
    public class TwoVariableComparisonsOutputDocument : OutputItem
    {
        public TwoVariableComparisonsOutputDocumentTypes Value { get; set; }

    }

    #endregion OutputDocumentClass
}
