/*
 * Defines the crosstabulation node's view model, its specification class, and the items that list
 * what the node can pass to a downstream node. BasCrosstabulationTables holds one
 * CrosstabulationTablesSpecs. It copies and stores itself by round-tripping through XML, and it
 * wires the specification's commands after its own base wiring. The downstream view is built
 * lazily from three fixed document choices plus one entry per specified table. The chosen document
 * and table are kept in m_OutputDocumentForDownStream and m_OutputVariableForDownStream. A
 * macro-recording flag changes serialization: the variable list and output table are quoted,
 * ModuleType is left out, and OutputVariable is written only for some document choices.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.TablesAndBanners;

using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{ // begin namespace AlreRen.DataMinerNodes.ViewModel

    /// <summary>
    /// A choice listed in the downstream view; Value says which crosstabulation document the choice
    /// stands for, and OutputDocumentForDownStream matches on it. Table entries built for the view
    /// also use this type but set only Name, so their Value stays at the enum default.
    /// </summary>
    [ComVisible(false)]
    public class CrosstabulationTablesOutputDocument : OutputItem
	{
		public CrosstabulationTablesOutputDocumentTypes Value { get; set; }
	}

    [ComVisible(false)]
    public class CrosstabulationTablesOutputVariable : OutputItem
    {
        public CrosstabulationTablesOutputVariable Value { get; set; }
    }

    /// <summary>
    /// The specification used by BasCrosstabulationTables; beyond its base it adds only the macro
    /// form of the variable list and a default for ReviewSummaryTables.
    /// </summary>
    [Guid("c9e2a1c3-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class CrosstabulationTablesSpecs : TablesAndBanners_Specifications, ICrosstabulationTablesSpecifications
	{ // begin UserClassImpl 
		// begin UserUIDeclarationsImpl 
		// end UserUIDeclarationsImpl 
		// begin BodyOfClassImpl 
        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is being recorded, the six variable lists are emitted as one
                // quoted string, each passed through MacroValue and separated by " | "; otherwise
                // the stored m_VariablesStringForMacro is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {// Support for macro recording
                    //    return the special format xml 
                    return String.Format("\"{0} | {1} | {2} | {3} | {4} | {5}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay)
                                                                                  , MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
                }
                else
                    return m_VariablesStringForMacro;
            }
        }

        public CrosstabulationTablesSpecs()
        {
            // New specifications start with summary-table review switched on; XmlSerializer also
            // runs this parameterless constructor, so a value read from XML afterwards replaces
            // it.
            ReviewSummaryTables = true;
        }
			// end BodyOfClassImpl 
	} // end UserClassImpl 



	[Guid("c9e2a1ac-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class BasCrosstabulationTables : BasicStatisticsViewModelMainBase, IBasCrosstabulationTables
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
			// Copies by serializing to XML and deserializing into a new instance, so the copy
			// holds only what survives XML serialization; members marked XmlIgnore get whatever
			// the parameterless constructor gives them.
			return AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BasCrosstabulationTables>(this.SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return AlreRen.DataMinerNodes.ViewModel.Serialization.SerializeObject<BasCrosstabulationTables>(this);
		}

		protected override void LoadThisObject(Object obj)
		{
			// Base state is loaded first; then the specification reference is taken from obj, so
			// both view models share one specifications object afterwards. obj has to be a
			// BasCrosstabulationTables.
			base.LoadThisObject(obj);
        //Begin Load current module specifications to specifications of a view/ Add new properties here
			this.ModuleSpecification = (obj as BasCrosstabulationTables).ModuleSpecification;
        //End Load current module specifications to specifications of a view/ Add new properties here       
		}

        public override void LoadDefaultForNode(String xml)
		{
			// Only the specifications of the deserialized temporary are kept; its output document
			// choice and output table are dropped, so node defaults restore settings but not
			// downstream selections.
			BasCrosstabulationTables loadXml=AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<BasCrosstabulationTables>(xml);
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
        CrosstabulationTablesSpecs ModuleSpecification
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

		/// <summary>
		/// This is the serialized copy of the specifications; ModuleSpecification is XmlIgnore so
		/// the same object is not written twice.
		/// </summary>
		public CrosstabulationTablesSpecs Specifications { get; set; } 
		/// <summary>
		/// Written only when ShouldSerializeModuleType returns true, that is, when no macro is
		/// being recorded, following XmlSerializer's ShouldSerialize naming convention.
		/// </summary>
		public ModuleID ModuleType = ModuleID.CrosstabulationTables;

		public BasCrosstabulationTables()
		{
            // XmlSerializer uses this constructor; unlike the specifications constructor, it does
            // not set m_OutputDocumentForDownStream.
            Specifications = new CrosstabulationTablesSpecs();
        }

		[XmlIgnore()]
		public override Boolean VisibleCase {
            get { return true; }
        }

		[XmlIgnore()]
		public override Boolean VisibleWeight {
            get { return true; }
        }

        public BasCrosstabulationTables(CrosstabulationTablesSpecs specifications)
        {
            Specifications = specifications;
            m_OutputDocumentForDownStream = CrosstabulationTablesOutputDocumentTypes.scNone;
        }

        public BasCrosstabulationTables(IModel model) : this ()
        {
            // Commands are wired only through this constructor; the other constructors leave that
            // to an explicit WireCommands call.
            WireCommands(model);
        }

		
		public override void WireCommands(IModel model)
        {
            // The base view model's commands are wired before the specification's, and this view
            // model is passed to the specification.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

		public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            // Any choice other than scNone means the node passes a document downstream.
            get { return (OutputDocumentType != CrosstabulationTablesOutputDocumentTypes.scNone);}
        }

        [XmlIgnore()]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The view is built once and cached; a later change to SpecifiedTables appears
                // only after m_DownstreamDocumentSpecification is null again.
                if (m_DownstreamDocumentSpecification == null) //This part is common - main 
                {
                    List<OutputItem> ModuleVariables = null;
                    CrosstabulationTablesOutputDocument singleOutput = null;
                    //add to table
                    //check message action SpecifiedTables from specifications
                    if ((ModuleSpecification != null) && (ModuleSpecification.SpecifiedTables != null))
                    {
                        // ModuleVariables stays null when there are no specifications or no
                        // specified tables, and the view is then built with a null table list.
                        ModuleVariables = new List<OutputItem>();
                        bool outputVariableFound = false;
                        foreach (String table in ModuleSpecification.SpecifiedTables)
                        {
                            // The all-factors entry gets no output entry of its own.
                            if (table != ModuleSpecification.ID_GETSELECTIONSDIALOG_ALLFACTORS)
                            {
                                singleOutput = new CrosstabulationTablesOutputDocument();
                                singleOutput.Name = table;
                                // Records whether the current OutputVariable still names one of
                                // the listed tables.
                                if (!outputVariableFound && table == OutputVariable)
                                    outputVariableFound = true;
                                ModuleVariables.Add(singleOutput);
                            }
                        }
                        // When the stored table is no longer listed and there is more than one
                        // entry, the second entry becomes the selection. Example: tables [all
                        // factors, "A x B", "A x C"] with OutputVariable "X" give entries "A x B"
                        // and "A x C", and OutputVariable becomes "A x B"; with a single entry
                        // nothing is reassigned.
                        if (!outputVariableFound && ModuleSpecification.SpecifiedTables.Count() > 1)
                            OutputVariable = ModuleSpecification.SpecifiedTables[1];
                    }
                    // These two identifiers cover the document choices other than None; they go to
                    // the view together with the table entries and the table header resource.
                    var Identifiers = new List<String>(){
                        Resource.ID_DATAMINING_OUTPUTDOCUMENT_CROSSTABSSUMMARY,
                        Resource.ID_DATAMINING_OUTPUTDOCUMENT_CROSSTABSDETAILEDTWOWAY
                    }; // this list is to avoid culture specific string
                    // List of possible output documents for downstream
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentWithVariablesView(this
                                                        , new List<OutputItem>(){
                                                                            new CrosstabulationTablesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = CrosstabulationTablesOutputDocumentTypes.scNone },
                                                                            new CrosstabulationTablesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CROSSTABSSUMMARY, Value = CrosstabulationTablesOutputDocumentTypes.scSummaryTables },
                                                                            new CrosstabulationTablesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CROSSTABSDETAILEDTWOWAY, Value = CrosstabulationTablesOutputDocumentTypes.scDetailedTwoWayTables }
                                                            }
                                                        , ModuleVariables, Identifiers, Resource.ID_DOWNSTREAMOUTPUTTABLE);

                }
                // Assigning through the setter caches the new view and raises the change
                // notification before the base getter is read.
                return base.OutputDocumentForDownstreamView;
            }
            set 
            {
                // Storing into the cache field means the next get skips rebuilding;
                // OnPropertyChanged notifies listeners of this property.
                m_DownstreamDocumentSpecification = value;
                OnPropertyChanged("OutputDocumentForDownstreamView");
            }
 		}

        [XmlIgnore()]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // A linear search for the listed choice whose Value equals the stored document
                // type; it returns null when none matches.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                { if ((item as CrosstabulationTablesOutputDocument).Value == OutputDocumentType) return item as CrosstabulationTablesOutputDocument; }
                return null;
            }
            set
            {
                // Only the enum Value of the chosen item is stored; its Name is not kept.
                OutputDocumentType = (value as CrosstabulationTablesOutputDocument).Value;
            }
        }

        [XmlElement(ElementName = "OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // The choice is written under the element OutputDocumentType as the enum member name,
            // for example "scSummaryTables"; reading it back uses Enum.Parse, which throws on a
            // name that is not a member.
            get { return Enum.GetName(typeof(CrosstabulationTablesOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = (CrosstabulationTablesOutputDocumentTypes)Enum.Parse(typeof(CrosstabulationTablesOutputDocumentTypes), value); }
        }

        [XmlIgnore()]
        public CrosstabulationTablesOutputDocumentTypes OutputDocumentType
        {
            // A typed view of the same field that OutputDocumentTypeString reads and writes, so
            // setting either one changes both.
            get { return (CrosstabulationTablesOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        [XmlIgnore()]
        public override OutputItem OutputVariableForDownStream
        {
            get
            {
                // Reading the view builds it on first use, which may also reset OutputVariable, as
                // that getter shows; table entries are searched only when the view shows output
                // variables, and matched by Name.
                DownstreamDocumentSpecification outputDocSpec = OutputDocumentForDownstreamView;
                if (outputDocSpec.ShowOutputVars)
                {
                    foreach (OutputItem item in (outputDocSpec as DownstreamDocumentWithVariablesSpecification).OutputVars)
                    { if ((item as CrosstabulationTablesOutputDocument).Name == OutputVariable) return item as CrosstabulationTablesOutputDocument; }
                }
                return null;
            }
            set
            {
                // Only the Name of the chosen entry is stored, since table entries are matched by
                // name.
                OutputVariable = (value as CrosstabulationTablesOutputDocument).Name;
            }
        }

        [XmlElement(ElementName = "OutputVariable")]
        public override string OutputVariableString
        {
            get
            {
                // While a macro is being recorded, the table name is wrapped in quotes and inner
                // quotes are doubled, so A "x" B becomes "A ""x"" B"; otherwise the raw name is
                // serialized.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {   // if True then return the macro special format for command
                    return (string.Format("\"{0}\"", m_OutputVariableForDownStream.Replace("\"", "\"\"")));
                }
                else
                    return m_OutputVariableForDownStream;
            }
            set
            {
                m_OutputVariableForDownStream = value;
            }
        }
        public override bool ShouldSerializeOutputVariableString()
        {
            // While a macro is being recorded, the output table is written only when the chosen
            // document is the summary or detailed two-way tables, so with scNone it is omitted;
            // outside macro recording it is always written.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {   // if True then return the macro special format for command
                if ((OutputDocumentType == CrosstabulationTablesOutputDocumentTypes.scSummaryTables)
                  || (OutputDocumentType == CrosstabulationTablesOutputDocumentTypes.scDetailedTwoWayTables))
                    return true;
                else
                    return false;
            }
            return true;
        }
        [XmlIgnore()]
        public override String OutputVariable
        {
            // Unlike OutputVariableString, this returns the raw name with no macro quoting, and
            // the downstream entries are matched against it.
            get { return m_OutputVariableForDownStream; }
            set { m_OutputVariableForDownStream = value; }
        }
		// end BodyOfClassImpl 
	} // end UserClassImpl 

} // end namespace AlreRen.DataMinerNodes.ViewModel
