/*
 * A node view model for a data redundancy step that keeps its settings in a DataRedundancySpecs
 * object and chooses which output document, if any, it hands to the downstream node. Saving,
 * copying and loading default settings all serialize the whole object to XML, and loading takes
 * over only the deserialized Specifications. The chosen output document is stored as an enum name
 * under the XML element "OutputDocumentType". OutputDocumentType, OutputDocumentForDownStream and
 * a lazily built list of three choices all read and write that same stored value.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
    [ComVisible(true)]
    [Guid("c9e2a29b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DataRedundancy : DataMiningViewModelMainBase, IDataRedundancy
    {
        #region Constructor
        
        /// <summary>
        /// Creating the specs here means Specifications starts non-null, which WireCommands,
        /// Validate and QuickSpecifications depend on.
        /// </summary>
        public DataRedundancy()
        {
            Specifications = new DataRedundancySpecs();
        }
        
        #endregion Constructor

        #region Properties

        /// <summary>
        /// QuickSpecifications returns the same object as Specifications. XmlIgnore keeps the
        /// settings from being written twice.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public DataRedundancySpecs Specifications { get; set; }

        #endregion Properties

        #region Methods

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // The specs get this node as their parameters object, after the base class has wired
            // its own commands.
            Specifications.WireCommands(this);
        }

        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<DataRedundancy>(this);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // The incoming object must implement IDataRedundancy. Otherwise the as cast yields
            // null and reading Specifications throws.
            Specifications = (obj as IDataRedundancy).Specifications;
        }

        public override void LoadDefaultForNode(String xml)
        {
            // The XML is deserialized into a temporary node and only its Specifications are kept.
            // This node's output document type and other state are left as they were.
            IDataRedundancy tempDataRedundancy = Serialization.DeserializeObject<DataRedundancy>(xml);

            Specifications = tempDataRedundancy.Specifications;
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is a round trip through SaveXML, so only serialized members carry over.
            // XmlIgnore members such as the downstream view are rebuilt lazily on the copy.
            return Serialization.DeserializeObject<DataRedundancy>(SaveXML());
        }

        public override bool Validate()
        {
            // Validate returns true whenever IsSettingsValid returns instead of throwing.
            Specifications.IsSettingsValid();
            return true;
        }

        #endregion Methods

        #region Outputdocuments

        public override bool WillProduceOutputDocumentForDownstreamNode { get { return OutputDocumentType != DataRedundancyOutDocTypes.None; } }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list of choices is built only while m_DownstreamDocumentSpecification is
                // null. After that, the base getter returns the stored view.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new
                        DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>
                        {
                            new DataRedundancyOutDoc {Name = Resource.ID_DATAREDUNDANCY_OUTDOC_None, Value = DataRedundancyOutDocTypes.None},
                            new DataRedundancyOutDoc {Name = Resource.ID_DATAREDUNDANCY_OUTDOC_NonRedundantDataset, Value =  DataRedundancyOutDocTypes.NonRedundantDataset},
                            new DataRedundancyOutDoc {Name = Resource.ID_DATAREDUNDANCY_OUTDOC_VarCorrelationMatrix, Value = DataRedundancyOutDocTypes.VarCorrelationMatrix}, 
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
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    // Outputs are matched on their enum Value against the current
                    // OutputDocumentType. The getter returns null when no entry matches.
                    if ((item as DataRedundancyOutDoc).Value == OutputDocumentType)
                        return item as DataRedundancyOutDoc;
                }
                return null;
            }
            set
            {
                OutputDocumentType = (value as DataRedundancyOutDoc).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // m_OutputDocumentForDownStream holds a boxed enum. For example, NonRedundantDataset
            // is written as the string "NonRedundantDataset" and parsed back on load. A name that
            // is not in DataRedundancyOutDocTypes makes Enum.Parse throw.
            get { return Enum.GetName(typeof(DataRedundancyOutDocTypes), m_OutputDocumentForDownStream); }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(DataRedundancyOutDocTypes), value);
            }
        }

        [XmlIgnore]
        public DataRedundancyOutDocTypes OutputDocumentType
        {
            get { return (DataRedundancyOutDocTypes)m_OutputDocumentForDownStream; }
            // The change is raised for OutputDocumentForDownstreamView, not for
            // OutputDocumentType, so bindings on the view re-read the current selection.
            set { m_OutputDocumentForDownStream = value; OnPropertyChanged("OutputDocumentForDownstreamView"); }
        }

        #endregion
    }

    /// <summary>
    /// Pairs a resource display name with the DataRedundancyOutDocTypes value it stands for.
    /// </summary>
    [ComVisible(false)]
    public class DataRedundancyOutDoc : OutputItem
    {
        public DataRedundancyOutDocTypes Value { get; set; }
    }
}
