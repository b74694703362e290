/*
 * Holds the view model for a MARSplines data-mining node, together with COM-visible wrappers for
 * its specification and results objects. The node owns one Specifications and one Results object.
 * Both are created in the constructor and then handed the node through WireCommands. The
 * downstream output document is chosen from a fixed three-entry list and stored as an enum, which
 * is written to XML by name. Copies, saves and node defaults all go through XML serialization
 * round trips of the whole node.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
    /// <summary>
    /// These wrappers, like the two below, have fixed GUIDs and ClassInterfaceType.None, so COM
    /// clients reach them only through the interface each one implements. Their bodies are empty,
    /// and every member comes from the base class.
    /// </summary>
    [Guid("c9e2a1d1-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true),
     ClassInterface(ClassInterfaceType.None)]
    public class MARSplinesSpecifications : MARSplinesSpec, IMARSplinesSpecifications
    {
    }

    [Guid("c9e2a1d3-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true),
     ClassInterface(ClassInterfaceType.None)]
    public class MARSplinesResults : MARSplinesResult, IMARSplinesResults
    {
    }

    [Guid("c9e2a1d5-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true),
     ClassInterface(ClassInterfaceType.None)]
    public class MARSplines : DataMiningViewModelMainBase, IMARSplines
    {
        /// <summary>
        /// The quick settings for this node are the full MARSplines specification object, returned
        /// through its base type.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Case and weight selections are shown for this node without exception.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        public MARSplinesSpecifications Specifications { get; set; }
        public MARSplinesResults Results { get; set; }

        /// <summary>
        /// XML deserialization also runs this constructor. Deserialized nodes therefore get fresh
        /// owned objects before the serialized values are applied, but their commands are not
        /// wired.
        /// </summary>
        public MARSplines()
        {
            Specifications = new MARSplinesSpecifications();
            Results = new MARSplinesResults();
        }

        /// <summary>
        /// This constructor chains to the parameterless one first, so Specifications and Results
        /// exist before WireCommands reaches into them.
        /// </summary>
        public MARSplines(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base commands are wired first, and then this node is handed to both owned objects.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// False only when scNone is chosen, and true for either real output document.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get { return OutputDocumentType != DataMiningOutputDocumentTypes.scNone; }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The three-choice list (none, predicted values, predictor importance) is built
                // only while m_DownstreamDocumentSpecification is null, and it is stored through
                // the property setter. The value returned comes from the base getter.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
                        this,
                        new System.Collections.Generic.List<OutputItem>
                        {
                            new DataMiningOutputItem()
                            {
                                Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                                Value = DataMiningOutputDocumentTypes.scNone
                            },
                            new DataMiningOutputItem()
                            {
                                Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues,
                                Value = DataMiningOutputDocumentTypes.scPredictedValues
                            },
                            new DataMiningOutputItem()
                            {
                                Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictorImportance,
                                Value = DataMiningOutputDocumentTypes.scPredictorImportance
                            }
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
                // Returns the entry whose Value equals the stored OutputDocumentType, or null when
                // no entry matches. Every entry is treated as a DataMiningOutputItem.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                    {
                        return item as DataMiningOutputItem;
                    }
                }
                return null;
            }
            // Expects a DataMiningOutputItem, and keeps only its Value, not the item.
            set { OutputDocumentType = (value as DataMiningOutputItem).Value; }
        }

        /// <summary>
        /// Saved under the element OutputDocumentType as the enum member name. Enum.Parse throws on
        /// a name that is not a member of DataMiningOutputDocumentTypes.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return System.Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = System.Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            // Reads and writes the same backing field as OutputDocumentTypeString, casting it to
            // the enum.
            get { return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        /// <summary>
        /// The copy is a serialize-then-deserialize round trip, so XmlIgnore members do not carry
        /// over and the copy's commands are not wired.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MARSplines>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<MARSplines>(this);
        }

        /// <summary>
        /// obj must be a MARSplines. Its Specifications and Results objects are taken over by
        /// reference, not copied.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            Specifications = (obj as MARSplines).Specifications;
            Results = (obj as MARSplines).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Unlike LoadThisObject, this method does not call the base load. Only the two owned
            // objects are taken from a new node parsed from xml.
            MARSplines nodeViewModel = Serialization.DeserializeObject<MARSplines>(xml);
            Specifications = nodeViewModel.Specifications;
            Results = nodeViewModel.Results;
        }

        public override string SaveDefaultForNode()
        {
            // The saved default is the whole node XML, and LoadDefaultForNode keeps only its two
            // owned objects when reading it back.
            return SaveXML();
        }
    }
}
