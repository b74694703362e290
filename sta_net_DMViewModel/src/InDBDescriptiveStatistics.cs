/*
 * Provides the view model for an in-database descriptive statistics node. It holds an
 * InDBDescriptivesSpecs object, copies and restores itself through XML round trips, and records
 * which document, if any, goes to the downstream node. The model-taking constructor wires commands
 * into the specifications, while the parameterless one does not. The downstream choice lives in
 * the base field m_OutputDocumentForDownStream as a boxed enum value. OutputDocumentTypeString
 * writes it by name, and OutputDocumentType reads it back with null counting as scNone.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows.Interop;
using System.Xml;

using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [
    ComVisible(true),
    Guid("c9e2a38a-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class InDBDescriptiveStatistics : BasicStatisticsViewModelMainBase, IInDBDescriptiveStatistics
    {
        /// <summary>
        /// Hands the same Specifications object to the base class under its base-typed name, and
        /// XmlIgnore keeps it from being written twice.
        /// </summary>
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        protected override object CreateCopyViewModel()
        {
            // Deep copy by writing this object to XML and reading it back. XmlIgnore members such
            // as commands and the downstream view are not carried over, and the copy's commands
            // are not wired.
            return Serialization.DeserializeObject<InDBDescriptiveStatistics>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<InDBDescriptiveStatistics>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an InDBDescriptiveStatistics, because any other type gives null from the
            // as-cast and this line throws. The specifications object is then shared with obj
            // rather than copied.
            ModuleSpecification = (obj as InDBDescriptiveStatistics).ModuleSpecification;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Restores only the specifications from saved node defaults, leaving the downstream
            // choice and base state of this instance untouched.
            InDBDescriptiveStatistics ic = Serialization.DeserializeObject<InDBDescriptiveStatistics>(xml);
            ModuleSpecification = ic.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        [XmlIgnore]
        private InDBDescriptivesSpecs ModuleSpecification { get { return Specifications; } set { Specifications = value; } }
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
        /// <summary>
        /// XmlSerializer calls this to decide whether to write ModuleType, which is left out while
        /// a macro is being recorded.
        /// </summary>
        public bool ShouldSerializeModuleType()
        { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }
        public InDBDescriptivesSpecs Specifications { get; set; }
        public InDBDescriptiveStatistics()
        {
            // A new node starts with scNone, so it produces no downstream document until the user
            // picks one.
            Specifications = new InDBDescriptivesSpecs();
            m_OutputDocumentForDownStream = DescriptiveStatisticsOutputDocumentTypes.scNone;
        }
        public InDBDescriptiveStatistics(InDBDescriptivesSpecs specifications)
        { Specifications = specifications; }
        public InDBDescriptiveStatistics(IModel model)
            : this()
        { WireCommands(model); }

        public override void WireCommands(IModel model)
        {
            // Base wiring runs first, then the specifications receive this object as their
            // parameters object.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        public override bool WillProduceOutputDocumentForDownstreamNode
        { get { return OutputDocumentType == DescriptiveStatisticsOutputDocumentTypes.scNone ? false : true; } }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Built once, on the first read while the backing field is null. It offers
                    // scNone and then scSummaryDescriptives, and the base getter returns the
                    // result.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>{new DescriptiveStatisticsOutputDocument() {
                                                                                                Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                                                                                                Value = DescriptiveStatisticsOutputDocumentTypes.scNone 
                                                                                            }, new DescriptiveStatisticsOutputDocument() {
                                                                                                Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryDescriptives, 
                                                                                                Value = DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives 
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
                // Returns the entry whose Value matches OutputDocumentType, or null if none does.
                // With the default scNone this is the first entry.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DescriptiveStatisticsOutputDocument).Value == OutputDocumentType)
                        return item as DescriptiveStatisticsOutputDocument;
                }
                return null;
            }
            set
            { OutputDocumentType = (value as DescriptiveStatisticsOutputDocument).Value; }
        }

        /// <summary>
        /// Written under the element name OutputDocumentType as the member name, e.g.
        /// scSummaryDescriptives. A name outside the enum makes Enum.Parse throw ArgumentException
        /// on load.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(DescriptiveStatisticsOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DescriptiveStatisticsOutputDocumentTypes), value); }
        }

        [XmlIgnore]
        public DescriptiveStatisticsOutputDocumentTypes OutputDocumentType
        {
            get { return (m_OutputDocumentForDownStream == null) ? DescriptiveStatisticsOutputDocumentTypes.scNone : (DescriptiveStatisticsOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
    }
}
