using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{ // begin namespace AlreRen.DataMinerNodes.ViewModel

    /// <summary>
    /// Pairs a descriptive statistics output choice for the next step with its enum value.
    /// </summary>
    [ComVisible(false)]
    public class DescriptiveStatisticsOutputDocument : OutputItem
    {
        public DescriptiveStatisticsOutputDocumentTypes Value { get; set; }
    }

    [Guid("c9e2a1b8-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class DescriptivesSpecs : AlreRen.DataMinerNodes.ViewModel.Descriptives.DescriptivesSpecifications, IDescriptivesSpecifications
	{ } // end UserClassImpl 

	[Guid("c9e2a198-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class BasDescriptiveStatistics : BasicStatisticsViewModelMainBase, IBasDescriptiveStatistics
	{ // begin UserClassImpl 
		// begin UserUIDeclarationsImpl 
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get
            {   // Begin Set current module specifications to specifications of a view/ Add new properties here
                return Specifications;  // End Set current module specifications to specifications of a view/ Add new properties here
            }
        }

        protected override Object CreateCopyViewModel()
		{
			return AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BasDescriptiveStatistics>(this.SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return AlreRen.DataMinerNodes.ViewModel.Serialization.SerializeObject<BasDescriptiveStatistics>(this);
		}

		protected override void LoadThisObject(Object obj)
		{
			base.LoadThisObject(obj);
        //Begin Load current module specifications to specifications of a view/ Add new properties here
			this.ModuleSpecification = (obj as BasDescriptiveStatistics).ModuleSpecification;
        //End Load current module specifications to specifications of a view/ Add new properties here       
		}

        public override void LoadDefaultForNode(String xml)
		{
			BasDescriptiveStatistics loadXml=AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BasDescriptiveStatistics>(xml);
        //Begin Load current module specifications to specifications of a view/ Add new properties here
			this.ModuleSpecification = loadXml.ModuleSpecification;
        //End Load current module specifications to specifications of a view/ Add new properties here       
		}
        public override string SaveDefaultForNode()
        {
            //Default for node uses specificationsjust save the view XML
            return this.SaveXML() ; 
        }
        //Receive properties from specifications
        [XmlIgnore]
        DescriptivesSpecs ModuleSpecification
        {
            get { return this.Specifications; }
            set { this.Specifications = value; }
        }
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
		// end UserUIDeclarationsImpl 
		// begin BodyOfClassImpl 
		public Boolean ShouldSerializeModuleType()
		{ return (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro )); }

		public DescriptivesSpecs Specifications { get; set; } 
		public ModuleID ModuleType = ModuleID.Descriptives;

		public BasDescriptiveStatistics()
		{
            Specifications = new DescriptivesSpecs();
            // The output choice starts as scNone so that no table goes on to the next step until
            // one is chosen.
            m_OutputDocumentForDownStream = DescriptiveStatisticsOutputDocumentTypes.scNone;
		}

		[XmlIgnore()]
		public override Boolean VisibleCase {
            get { return true; }
        }

		[XmlIgnore()]
		public override Boolean VisibleWeight {
            get { return true; }
        }

		/// <summary>
		/// This constructor skips the parameterless one, so the output choice stays unset and no
		/// commands are wired; the getter below then reads it as scNone.
		/// </summary>
		public BasDescriptiveStatistics(DescriptivesSpecs specifications)
        {
            Specifications = specifications;
        }
        public BasDescriptiveStatistics(IModel model) : this ()
        {
            WireCommands(model);
        }

		
		public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

		public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            get {return (OutputDocumentType != DescriptiveStatisticsOutputDocumentTypes.scNone); }
        }

		[XmlIgnore()]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView {
			get {
                // The list of choices is built once and cached; each later read goes through the
                // base property.
                if (m_DownstreamDocumentSpecification == null) //This part is common - main 
                {
                    // List of possible output documents for downstream
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this
                                                       , new List<OutputItem>()
                                                        {
                                                            new DescriptiveStatisticsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DescriptiveStatisticsOutputDocumentTypes.scNone },
                                                            new DescriptiveStatisticsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryDescriptives, Value = DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives }
                                                        });

                }
                return base.OutputDocumentForDownstreamView;
            }
 		}

		[XmlIgnore()]
		public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns the list item whose value matches the stored type, or null when no item
                // matches.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                { if ((item as DescriptiveStatisticsOutputDocument).Value == OutputDocumentType) return item as DescriptiveStatisticsOutputDocument; }
                return null;
            }
            set
            {
                OutputDocumentType = (value as DescriptiveStatisticsOutputDocument).Value;
            }
        }

        [XmlElement(ElementName = "OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // Stored in XML as the enum name under OutputDocumentType; an unknown name makes
            // Enum.Parse throw while loading.
            get { return Enum.GetName(typeof(DescriptiveStatisticsOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = (DescriptiveStatisticsOutputDocumentTypes)Enum.Parse(typeof(DescriptiveStatisticsOutputDocumentTypes), value); }
        }

        [XmlIgnore()]
		public DescriptiveStatisticsOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // An unset choice is read as scNone, so the step gives no output for the next
                // step.
                if (m_OutputDocumentForDownStream == null) return DescriptiveStatisticsOutputDocumentTypes.scNone;
                return (DescriptiveStatisticsOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
		// end BodyOfClassImpl 
	} // end UserClassImpl 
} // end namespace AlreRen.DataMinerNodes.ViewModel
