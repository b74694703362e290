using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{ // begin namespace AlreRen.DataMinerNodes.ViewModel

	/// <summary>
	/// View model for the breakdown step; it keeps its options in Specifications and saves and
	/// restores itself as XML.
	/// </summary>
	[Guid("c9e2a1a6-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class BreakdownANOVAIndividualTablesModule : BasicStatisticsViewModelMainBase, IBasBreakdownANOVAIndividualTablesSpecifications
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
			// The copy is made by a save and reload through XML, so only members that serialize
			// survive in the copy; anything marked XmlIgnore comes back at its constructor
			// default.
			return AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BreakdownANOVAIndividualTablesModule>(this.SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return AlreRen.DataMinerNodes.ViewModel.Serialization.SerializeObject<BreakdownANOVAIndividualTablesModule>(this);
		}

		protected override void LoadThisObject(Object obj)
		{
			// The base loads its shared state first, then the module options are taken over from
			// the loaded object; a cast result of null here throws when its options are read.
			base.LoadThisObject(obj);
        //Begin Load current module specifications to specifications of a view/ Add new properties here
			this.ModuleSpecification = (obj as BreakdownANOVAIndividualTablesModule).ModuleSpecification;
        //End Load current module specifications to specifications of a view/ Add new properties here       
		}

        public override void LoadDefaultForNode(String xml)
		{
			// Only the module options are taken from the default XML; the downstream output choice
			// and other base state of this view stay as they are.
			BreakdownANOVAIndividualTablesModule loadXml=AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BreakdownANOVAIndividualTablesModule>(xml);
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
        BreakdownANOVAIndividualTablesSpecs ModuleSpecification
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

		public BreakdownANOVAIndividualTablesSpecs Specifications { get; set; } 
		public ModuleID ModuleType = ModuleID.Breakdown_ANOVA_IndividualTables;

		public BreakdownANOVAIndividualTablesModule()
		{
            Specifications = new BreakdownANOVAIndividualTablesSpecs();
		}

		[XmlIgnore()]
		public override Boolean VisibleCase {
            get { return true; }
        }

		[XmlIgnore()]
		public override Boolean VisibleWeight {
            get { return true; }
        }
        public BreakdownANOVAIndividualTablesModule(IModel model) : this()
        {
            WireCommands(model);
        }

		
		public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Commands are wired on the options after the base wiring, and only for whatever
            // Specifications holds at this moment; options replaced later are not wired by this
            // call.
            Specifications.WireCommands(this);
        }

		/// <summary>
		/// This constructor skips the parameterless one, so the passed options object is used as
		/// given and no commands are wired.
		/// </summary>
		public BreakdownANOVAIndividualTablesModule(BreakdownANOVAIndividualTablesSpecs specifications)
        {
            Specifications = specifications;
        }

		public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            // Only scNone means no table goes on to the next step; any other choice counts as
            // output.
            get { return (OutputDocumentType != BreakdownANOVAIndividualTablesOutputDocumentTypes.scNone);}
        }

		[XmlIgnore()]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list of choices is built once and cached; setting the view stores it, and
                // later reads return the cached one.
                if (m_DownstreamDocumentSpecification == null) //This part is common - main 
                {
                    // List of possible output documents for downstream
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this
                                                   ,new List<OutputItem>()
                                                   {
                                                        new BreakdownANOVAIndividualTablesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = BreakdownANOVAIndividualTablesOutputDocumentTypes.scNone },
                                                        new BreakdownANOVAIndividualTablesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_BreakdownDescriptives, Value = BreakdownANOVAIndividualTablesOutputDocumentTypes.scBreakdownDescriptives }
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
                // Every item in the list is a breakdown output document, so the cast holds; when
                // no item matches the stored type, null is returned.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                { if ((item as BreakdownANOVAIndividualTablesOutputDocument).Value == OutputDocumentType) return item as BreakdownANOVAIndividualTablesOutputDocument; }
                return null;
            }
            set
            {
                // A value that is not a breakdown output document gives null from the cast and
                // throws when its Value is read.
                OutputDocumentType = (value as BreakdownANOVAIndividualTablesOutputDocument).Value;
            }
        }

		[XmlElement(ElementName = "OutputDocumentType")]
		public override string OutputDocumentTypeString
        {
            // Saved to XML under OutputDocumentType as the enum name; reading it back with
            // Enum.Parse throws on a name the enum does not define.
            get { return Enum.GetName(typeof(BreakdownANOVAIndividualTablesOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = (BreakdownANOVAIndividualTablesOutputDocumentTypes)Enum.Parse(typeof(BreakdownANOVAIndividualTablesOutputDocumentTypes), value); }
        }

		[XmlIgnore()]
		public BreakdownANOVAIndividualTablesOutputDocumentTypes OutputDocumentType
        {
            get { return (BreakdownANOVAIndividualTablesOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

		// end BodyOfClassImpl 
	} // end UserClassImpl 
} // end namespace AlreRen.DataMinerNodes.ViewModel
