/*
 * Holds the view model for an ordinal descriptive statistics node. It owns one
 * OrdinalDescriptiveStatisticsSpec, saves and restores itself as XML, and records which output
 * document, if any, it hands to the next node. The IModel constructor first runs the default
 * constructor, so the spec and the scNone output choice exist before WireCommands wires the spec
 * to this view model. Copies, node defaults and loads all go through XML serialization. The output
 * choice lives in the base field m_OutputDocumentForDownStream, and the XML carries it as its enum
 * name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics
{
    /// <summary>
    /// Summary description for OrdinalDescriptiveStatistics.
    /// </summary>
    [Guid("c9e2a4b4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class OrdinalDescriptiveStatistics : DataMiningViewModelMainBase, IOrdinalDescriptiveStatistics
    {
        /*This function supplies an exact copy of this viewmodel to the automation object model*/
        protected override object CreateCopyViewModel()
        {
            // The copy is a round trip through SaveXML and back, so it carries only serialized
            // members; members marked XmlIgnore do not reach the copy.
            return Serialization.DeserializeObject<OrdinalDescriptiveStatistics>(SaveXML());
        }

        /// <summary>
        /// Quick specifications show the same spec object as Specifications, not a separate one.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications => this.Specifications;

        /// <summary>
        /// Case and weight selection are both shown for this node.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase => true;

        [XmlIgnore]

        public override bool VisibleWeight => true;

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<OrdinalDescriptiveStatistics>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The spec is assigned by reference, so this view model and obj then share one spec
            // instance; obj must be an OrdinalDescriptiveStatistics, or the as-cast yields null
            // and the member access throws.
            this.OrdinalDescriptiveStatisticsSpec = (obj as OrdinalDescriptiveStatistics).OrdinalDescriptiveStatisticsSpec;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only the spec is taken from the template XML; the template's output document choice
            // is not applied to this node.
            var m_Template = Serialization.DeserializeObject<OrdinalDescriptiveStatistics>(xml);
            this.OrdinalDescriptiveStatisticsSpec = m_Template.OrdinalDescriptiveStatisticsSpec;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Private alias used by the load methods; it reads and writes Specifications, so both
        /// names refer to one stored value.
        /// </summary>
        [XmlIgnore]
        private OrdinalDescriptiveStatisticsSpec OrdinalDescriptiveStatisticsSpec
        {
            get { return this.Specifications; }
            set { this.Specifications = value; }
        }

        /// <summary>
        /// Serialized spec holding the analysis settings; WireCommands needs it to be non-null.
        /// </summary>
        public OrdinalDescriptiveStatisticsSpec Specifications { get; set; }

        public OrdinalDescriptiveStatistics()
        {
            Specifications = new OrdinalDescriptiveStatisticsSpec();
            m_OutputDocumentForDownStream = OrdinalDescriptiveStatisticsOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// Does not chain to the default constructor, so the output choice is not set to scNone
        /// here.
        /// </summary>
        public OrdinalDescriptiveStatistics(OrdinalDescriptiveStatisticsSpec specifications)
        {
            Specifications = specifications;
        }

        /// <summary>
        /// Chaining to the default constructor creates the spec before WireCommands reaches it.
        /// </summary>
        public OrdinalDescriptiveStatistics(IModel model) : this()
        {
            this.WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // Base wiring runs first, then the spec receives this view model as its parameters
            // object.
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
        }

        //Determines whether an output document is produced for the next downstream node
        public override bool WillProduceOutputDocumentForDownstreamNode => OutputDocumentType != OrdinalDescriptiveStatisticsOutputDocumentTypes.scNone;

        /// <summary>
        /// Built lazily on first read: when m_DownstreamDocumentSpecification is null, a view
        /// listing None and then the summary output is assigned through this property's setter, and
        /// the result is read back from the base getter.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                    new List<OutputItem>
                    {/*do not change the order of these outputs, because this was the
                    order when we had a radio button list in the GUI */
                        new OrdinalDescriptiveStatisticsOutputDocument()
                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                            Value = OrdinalDescriptiveStatisticsOutputDocumentTypes.scNone},
                        new OrdinalDescriptiveStatisticsOutputDocument ()
                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_OrdinalDescriptiveStatistics,
                            Value = OrdinalDescriptiveStatisticsOutputDocumentTypes.scSummaryOrdinalDescriptiveStatistics},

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
                // Returns the entry whose Value matches OutputDocumentType; for example,
                // scSummaryOrdinalDescriptiveStatistics returns the second entry. Returns null
                // when nothing matches.
                foreach (OrdinalDescriptiveStatisticsOutputDocument rItem in OutputDocumentForDownstreamView.Outputs)
                {
                    if (rItem.Value == OutputDocumentType)
                    {
                        return rItem as OrdinalDescriptiveStatisticsOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // value must be an OrdinalDescriptiveStatisticsOutputDocument; null or any other
                // type makes the as-cast null, and the Value access throws.
                OutputDocumentType = (value as OrdinalDescriptiveStatisticsOutputDocument).Value;
            }
        }

        /// <summary>
        /// Written as element OutputDocumentType holding the enum name, for example scNone. On
        /// load, Enum.Parse throws ArgumentException for a name not in
        /// OrdinalDescriptiveStatisticsOutputDocumentTypes, and GetName yields null for an
        /// undefined stored value.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get { return System.Enum.GetName(typeof(OrdinalDescriptiveStatisticsOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = System.Enum.Parse(typeof(OrdinalDescriptiveStatisticsOutputDocumentTypes), value); }
        }

        /// <summary>
        /// Typed view over the boxed base field that OutputDocumentTypeString also writes; the cast
        /// throws if the field holds another type.
        /// </summary>
        [XmlIgnore]
        public OrdinalDescriptiveStatisticsOutputDocumentTypes OutputDocumentType
        {
            get { return (OrdinalDescriptiveStatisticsOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
    }
}
