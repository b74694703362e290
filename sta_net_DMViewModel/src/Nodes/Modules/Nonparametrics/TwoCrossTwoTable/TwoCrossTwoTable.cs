/*
 * Holds the view model for a 2 x 2 table node. It owns a TwoCrossTwoTableSpec, saves and restores
 * itself through XML, and records which output document, None or the summary table, it passes to
 * the next node. The IModel constructor runs the default constructor first, so the spec and the
 * scNone choice exist before WireCommands wires the spec to this view model. Copies and node
 * defaults are round trips through SaveXML. The output choice lives in the base field
 * m_OutputDocumentForDownStream and is written to XML as its enum name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable
{
    /// <summary>
    /// Summary description for TwoCrossTwoTable.
    /// </summary>
    [Guid("c9e2a284-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    
    public class TwoCrossTwoTable : DataMiningViewModelMainBase, ITwoCrossTwoTable
    {
        /// <summary>
        /// Quick specifications expose the same spec instance as Specifications.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications => Specifications;

        /// <summary>
        /// Serialized settings; WireCommands needs this to be non-null.
        /// </summary>
        public TwoCrossTwoTableSpec Specifications { get; set; }

        public TwoCrossTwoTable()
        {
            Specifications = new TwoCrossTwoTableSpec();
            m_OutputDocumentForDownStream = TwoCrossTwoTableOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// Does not run the default constructor, so the output choice is not set to scNone here.
        /// </summary>
        public TwoCrossTwoTable(TwoCrossTwoTableSpec specifications)
        {
            Specifications = specifications;
        }
        /// <summary>
        /// Chaining to the default constructor creates the spec before it is wired.
        /// </summary>
        public TwoCrossTwoTable(IModel model) : this()
        {
            this.WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // Base wiring comes first; the spec is then wired through its Specifications base
            // type, with this view model as its parameters object.
            base.WireCommands(model);
            ((Specifications)Specifications).WireCommands(this);
        }

        /*This function supplies an exact copy of this viewmodel to the automation object model*/
        protected override object CreateCopyViewModel()
        {
            // Only serialized members survive this round trip; members marked XmlIgnore are not
            // carried into the copy.
            return Serialization.DeserializeObject<TwoCrossTwoTable>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<TwoCrossTwoTable>(this);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares the spec instance of obj rather than copying it; obj must be a
            // TwoCrossTwoTable, or the as-cast yields null and the access throws.
            this.Specifications = (obj as TwoCrossTwoTable).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Applies only the template's spec; the output document choice stays as it was.
            var m_Template = Serialization.DeserializeObject<TwoCrossTwoTable>(xml);
            Specifications = m_Template.Specifications;
        }

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        #region TwoCrosswTableSetup
        //Determines whether an output document is produced for the next downstream node
        public override bool WillProduceOutputDocumentForDownstreamNode => OutputDocumentType != TwoCrossTwoTableOutputDocumentTypes.scNone;

        /// <summary>
        /// On first read, when m_DownstreamDocumentSpecification is null, a view listing None and
        /// then the summary table is assigned through the setter; the getter then returns the base
        /// value.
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
                        new TwoCrossTwoTableOutputDocument()
                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                            Value = TwoCrossTwoTableOutputDocumentTypes.scNone},
                        new TwoCrossTwoTableOutputDocument ()
                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TwoCrossTwoTableSummary,
                            Value = TwoCrossTwoTableOutputDocumentTypes.scSummaryTable},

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
                // Returns the entry whose Value equals OutputDocumentType; for example,
                // scSummaryTable gives the second entry. Returns null if no entry matches.
                foreach (TwoCrossTwoTableOutputDocument rItem in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if (rItem.Value == this.OutputDocumentType)
                    {
                        return rItem as TwoCrossTwoTableOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // value must be a TwoCrossTwoTableOutputDocument; null or another type makes the
                // as-cast null, and the Value access throws.
                this.OutputDocumentType = (value as TwoCrossTwoTableOutputDocument).Value;
            }
        }

        /// <summary>
        /// Written as element OutputDocumentType holding the enum name, for example scSummaryTable;
        /// loading an unknown name makes Enum.Parse throw ArgumentException.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get { return System.Enum.GetName(typeof (TwoCrossTwoTableOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = System.Enum.Parse(typeof(TwoCrossTwoTableOutputDocumentTypes), value); }
        }

        /// <summary>
        /// Typed access to the boxed base field that OutputDocumentTypeString also reads and
        /// writes.
        /// </summary>
        [XmlIgnore]
        public TwoCrossTwoTableOutputDocumentTypes OutputDocumentType
        {
            get { return (TwoCrossTwoTableOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion
    }
}
