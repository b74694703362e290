/*
 * Defines XML-serializable, COM-visible view models for five basic-statistics analysis nodes:
 * frequency tables, stub-and-banner tables, a dependent-samples t-test, and independent t-tests by
 * groups and by variables. Each view model owns a typed Specifications object, hands it to the
 * base class through BasicStatsSpecifications, and makes copies by writing itself to XML and
 * reading that XML back. Each lazily builds a downstream document specification that lists the
 * output documents a following node may receive. The chosen document lives in the inherited
 * m_OutputDocumentForDownStream field, which has an enum-typed property for code and a string
 * property for XML. Specifications must exist before WireCommands runs, so the model-taking
 * constructors call the default constructor first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.TablesAndBanners;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.T_Test;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region BasFrequencyTables
    #region BasFrequencyTables

    /// <summary>
    /// View model for the frequency tables analysis. Besides choosing an output document, it lets a
    /// downstream node pick one output variable from the variables named in its specifications.
    /// </summary>
    [Guid("c9e2a1a8-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasFrequencyTables : BasicStatisticsViewModelMainBase, IBasFrequencyTables
    {
        /// <summary>
        /// Gives base-class code the frequency-table specifications through the shared
        /// BasSpecifications type. It is excluded from XML because Specifications is already
        /// serialized under its own name.
        /// </summary>
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeModuleType before writing this public field, so the
        /// field is left out of macro recordings and written otherwise.
        /// </summary>
        public ModuleID ModuleType = ModuleID.FrequencyTables;

        /// <summary>
        /// Makes a copy by writing this object with SaveXML and deserializing the result into a new
        /// instance. Only what reaches the XML is copied, so the XmlIgnore members of this class,
        /// such as the commands and the downstream view, are not part of the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<BasFrequencyTables>(SaveXML());
        }

        /// <summary>
        /// Serializes with the concrete type as the root type, so the members declared here, such
        /// as Specifications and the output document and variable strings, appear in the XML.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasFrequencyTables>(this);
        }

        /// <summary>
        /// The base class loads the shared state first, and then the specifications are taken from
        /// obj. obj must be a BasFrequencyTables; otherwise the as-cast gives null and reading
        /// ModuleSpecification from it throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {   
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as BasFrequencyTables).ModuleSpecification;
        }

        /// <summary>
        /// Only the specifications are taken from the default XML. The chosen downstream document,
        /// the output variable and all other state of this node stay as they were, and the base
        /// LoadThisObject is not called.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            BasFrequencyTables obj = Serialization.DeserializeObject<BasFrequencyTables>(xml);
            ModuleSpecification = obj.ModuleSpecification;
        }

        /// <summary>
        /// Writes the full view-model XML. LoadDefaultForNode reads that same format back but uses
        /// only its specifications.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Private alias of Specifications that lets the loading methods read and replace the
        /// specifications under a name shared by every view model here. It is kept out of XML so
        /// the same data is not written twice.
        /// </summary>
        [XmlIgnore]
        private FrequencyTablesSpecs ModuleSpecification
        {
            get { return Specifications; }
            set { Specifications = value; }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// INTERACTIVE COMMANDS
        /////////////////////////////////////////////////////////////////////////////
        #region Commands

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region Properties

        
        #region Serialize Condition
        public bool ShouldSerializeModuleType()
        {
            // When the macro-recording serialization flag is set, returns false so ModuleType is
            // omitted. In every other save it returns true.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion Serialize Condition

        #endregion Properties
        
        /////////////////////////////////////////////////////////////////////////////
        /// MODEL ELEMENTS PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region ModelProperties

        
        /// <summary>
        /// Contains all specifications of this analysis relating to output options,
        /// anything but input data variable selection and case selection.
        /// 
        /// These consist of options found in the 2nd page of the tabbed hierarchical
        /// analysis setup panel.
        /// </summary>
        public FrequencyTablesSpecs Specifications { get; set; }
        
        
        /// <summary>
        /// Fixed at true for this analysis. It is excluded from XML because it is derived rather
        /// than stored state.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        
        /// <summary>
        /// Fixed at true, like VisibleCase, and likewise kept out of XML.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        
        #endregion ModelProperties

        /////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /////////////////////////////////////////////////////////////////////////////
        #region Constructors
        public BasFrequencyTables()
        {
            // Ensures Specifications is non-null from the start. XmlSerializer also uses this
            // parameterless constructor and then replaces Specifications with the deserialized one
            // when the XML contains it.
            Specifications = new FrequencyTablesSpecs();
        }

        /// <summary>
        /// Does not chain to the default constructor, so Specifications is exactly the argument,
        /// null included. A null argument makes WireCommands and the downstream view fail later.
        /// </summary>
        public BasFrequencyTables(FrequencyTablesSpecs specifications)
        {
            Specifications = specifications;

            // Starts with no downstream document, so WillProduceOutputDocumentForDownstreamNode
            // returns false until another document type is chosen.
            m_OutputDocumentForDownStream = FrequencyTablesOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// this() runs first, so Specifications already exists when WireCommands passes this view
        /// model to Specifications.WireCommands.
        /// </summary>
        public BasFrequencyTables(IModel model) : this()
        {
            WireCommands(model);
        }

        #endregion Constructors

        /// <summary>
        /// The base wiring with the model runs before the specifications wire their own commands
        /// against this view model. This requires Specifications to be non-null.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ANALYSIS DOWNSTREAM OUTPUT
        /////////////////////////////////////////////////////////////////////////////
        #region AnalysisDownStreamOutput
        #region Output Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True for every selection other than scNone. The value is read by casting the stored
            // field, so the field must hold a FrequencyTablesOutputDocumentTypes value.
            get { return OutputDocumentType == FrequencyTablesOutputDocumentTypes.scNone ? false : true; }
        }


        /// <summary>
        /// Built on first read and cached in m_DownstreamDocumentSpecification. The view offers
        /// three document choices, and it offers one output-variable choice per variable in the
        /// specifications' first variable list.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Building happens only while the cache is empty. Variable names are therefore
                // taken from FirstVariableString as it is at first access, and later edits to that
                // list do not appear until the cached value is replaced through the setter.
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Stays null when there are no specifications or no first variable string, and
                    // is then passed as null to the view constructor.
                    List<OutputItem> optionalOutputs = null;

                    FrequencyTablesOutputDocument fTablesOutput = null;

                    if (ModuleSpecification != null && ModuleSpecification.FirstVariableString != null)
                    {
                        // From this point the list is non-null even when no names are found, so
                        // the view receives an empty list rather than null.
                        if (optionalOutputs == null) optionalOutputs = new List<OutputItem>();

                        bool outputVarFound = false;

                        // Without an input descriptor the name array is null. The loop then sees
                        // an empty array, and the fallback below is skipped.
                        string[] outputVariables = ModuleSpecification.InputDescriptor != null ? ModuleSpecification.InputDescriptor.VariablesStringToArray(ModuleSpecification.FirstVariableString) : null;
                        
                        // Each variable name becomes one output item carrying only a Name; its
                        // Value is left unset because this list is matched by name in
                        // OutputVariableForDownStream.
                        foreach (string s in outputVariables ?? new string[0])
                        {
                            fTablesOutput = new FrequencyTablesOutputDocument();
                            fTablesOutput.Name = s;
                            // Records whether the currently stored OutputVariable still matches
                            // one of the listed names. The first match is enough.
                            if (!outputVarFound && s == OutputVariable)
                            {
                                outputVarFound = true;
                            }

                            optionalOutputs.Add(fTablesOutput);
                        }

                        // If the stored variable is missing from a non-empty list, the first name
                        // becomes the output variable. With names {"Age", "Income"}, a stored
                        // "Weight" becomes "Age", while a stored "Income" stays "Income".
                        if (!outputVarFound && outputVariables != null && outputVariables.Length > 0)
                        {
                            OutputVariable = outputVariables[0];
                        }
                    }

                    // Passed to the view alongside the outputs. Its single entry is the
                    // frequency-tables document resource string.
                    List<string> additionalProperties = new List<string>();
                    additionalProperties.Add(Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_FrequencyTables);

                    // Assigning through the property setter stores the view in the cache and
                    // raises change notification. The document list holds three items (none,
                    // frequency tables and summary descriptives), and each item's Value is the
                    // enum member that OutputDocumentForDownStream searches for.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentWithVariablesView
                        (
                            this,
                            new List<OutputItem>{(OutputItem)new FrequencyTablesOutputDocument{Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = FrequencyTablesOutputDocumentTypes.scNone}
                                                ,(OutputItem)new FrequencyTablesOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_FrequencyTables, Value = FrequencyTablesOutputDocumentTypes.scFrequencyTables}
                                                ,(OutputItem)new FrequencyTablesOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryDescriptives, Value = FrequencyTablesOutputDocumentTypes.scSummaryDescriptives}},
                            optionalOutputs,
                            additionalProperties
                        );
                }

                // Reads the cached specification back through the base property, including a value
                // that was set earlier instead of built here.
                return base.OutputDocumentForDownstreamView;
            }
            set
            {
                // Replacing the cached view here is also what makes the getter skip the build on
                // later reads.
                m_DownstreamDocumentSpecification = value;
                // Notifies bindings with the property's own name, so views bound to
                // OutputDocumentForDownstreamView refresh.
                OnPropertyChanged("OutputDocumentForDownstreamView");
            }
        }


        /// <summary>
        /// Returns the entry in the view's Outputs whose Value equals the stored document type, or
        /// null when none matches.
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // The typed foreach casts each item, so every item in Outputs must be a
                // FrequencyTablesOutputDocument or the loop throws InvalidCastException. The
                // getter above always builds the list from that type.
                foreach (FrequencyTablesOutputDocument doc in OutputDocumentForDownstreamView.Outputs)
                {
                    if (doc.Value == OutputDocumentType)
                    {
                        return doc;
                    }
                }

                return null;
            }
            set
            {
                // value must be a FrequencyTablesOutputDocument. A null or any other type gives
                // null from the as-cast, and reading Value then throws.
                OutputDocumentType = (value as FrequencyTablesOutputDocument).Value;
            }
        }

        /// <summary>
        /// The form written to and read from the XML element OutputDocumentType.
        /// scSummaryDescriptives is written as the text "scSummaryDescriptives", and parsing that
        /// text restores the same member.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Enum.GetName returns null when the stored value is not a defined member of
                // FrequencyTablesOutputDocumentTypes.
                return Enum.GetName(typeof(AlreRen.DataMinerNodes.ViewModel.FrequencyTablesOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws ArgumentException for text that names no member, so a
                // misspelled element fails deserialization.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(AlreRen.DataMinerNodes.ViewModel.FrequencyTablesOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Typed view of the same stored field as OutputDocumentTypeString. It is kept out of XML
        /// so the choice is written only once.
        /// </summary>
        [XmlIgnore]
        public FrequencyTablesOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (FrequencyTablesOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion Output Document

        #region Output Variable

        /// <summary>
        /// Finds the output-variable item whose Name equals OutputVariable. It returns null when
        /// the view does not show output variables or when no name matches.
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputVariableForDownStream
        {
            get
            {
                DownstreamDocumentSpecification downstreamSpecification = OutputDocumentForDownstreamView;

                // Only a specification that shows output variables is searched; otherwise no
                // variable is offered downstream.
                if (downstreamSpecification.ShowOutputVars)
                {
                    // When ShowOutputVars is true, the specification must also be a
                    // DownstreamDocumentWithVariablesSpecification. Otherwise the as-cast gives
                    // null and reading OutputVars throws.
                    DownstreamDocumentWithVariablesSpecification downstreamDVSpecification = downstreamSpecification as DownstreamDocumentWithVariablesSpecification;
                    foreach (FrequencyTablesOutputDocument doc in downstreamDVSpecification.OutputVars)
                    {
                        // Compares names as plain strings, so the match is case-sensitive and
                        // exact.
                        if (doc.Name == OutputVariable)
                        {
                            return doc;
                        }
                    }
                }

                return null;
            }
            set
            {
                // Only the Name of the item is kept. The item object itself is not stored, and the
                // getter looks it up again by name.
                OutputVariable = (value as FrequencyTablesOutputDocument).Name;
            }
        }

        /// <summary>
        /// XML form of the output variable, written as the element OutputVariable.
        /// </summary>
        [XmlElement("OutputVariable")]
        public override string OutputVariableString
        {
            get
            {
                // During macro recording the name is wrapped in double quotes, so Age is written
                // as "Age" with the quotes included. A null name yields just the two quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("{0}", "\"" + m_OutputVariableForDownStream + "\"");
                }
                else
                {
                    return m_OutputVariableForDownStream;
                }
            }
            set
            {
                // Stores the text unchanged, so any quotes present in the incoming text stay part
                // of the stored name.
                m_OutputVariableForDownStream = value;
            }
        }

        /// <summary>
        /// Outside macro recording the output variable is always written. During macro recording it
        /// is written only when the frequency tables document is selected.
        /// </summary>
        public override bool ShouldSerializeOutputVariableString()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (OutputDocumentType == FrequencyTablesOutputDocumentTypes.scFrequencyTables)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Plain access to the same stored name as OutputVariableString, without the macro quoting.
        /// It is kept out of XML so the name is serialized only through the string property.
        /// </summary>
        [XmlIgnore]
        public override string OutputVariable
        {
            get
            {
                return m_OutputVariableForDownStream;
            }
            set
            {
                m_OutputVariableForDownStream = value;
            }
        }
        #endregion Output Variable
        #endregion AnalysisDownStreamOutput
    }

    #endregion BasFrequencyTables

    #region StubAndBannerTablesOutputDocument

    /// <summary>
    /// Output-document entry for stub-and-banner tables. It pairs the Name inherited from
    /// OutputItem with the enum value that the view model matches against.
    /// </summary>
    [ComVisible(false)]
    public class StubAndBannerTablesOutputDocument : OutputItem
    {
        public StubAndBannerTablesOutputDocumentTypes Value { get; set; }
    }

    #endregion StubAndBannerTablesOutputDocument
    #endregion BasFrequencyTables

    #region BasStubAndBannerTables

    #region BasStubAndBannerTables_Specifications
    /// <summary>
    /// Stub-and-banner specifications. They differ from the inherited table specifications only in
    /// leaving SpecifiedTableCombinations out of macro recordings.
    /// </summary>
    [Guid("c9e2a351-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class StubAndBannerTablesSpecs : TablesAndBanners_Specifications, IStubAndBannerTablesSpecifications
    {
        /// <summary>
        /// Returns false while the macro-recording flag is set, so XmlSerializer skips
        /// SpecifiedTableCombinations. Otherwise it returns true.
        /// </summary>
        public override bool ShouldSerializeSpecifiedTableCombinations()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
    }
    #endregion BasStubAndBannerTables_Specifications

    #region BasStubAndBannerTables

    /// <summary>
    /// View model for stub-and-banner tables. It follows the frequency-tables pattern, but its
    /// downstream view has no output-variable list and it offers two document choices.
    /// </summary>
    [Guid("c9e2a1aa-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasStubAndBannerTables : BasicStatisticsViewModelMainBase, IBasStubAndBannerTables
    {
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Written to XML only when ShouldSerializeModuleType allows it, as in the other view
        /// models here.
        /// </summary>
        public ModuleID ModuleType = ModuleID.StubAndBannerTables;

        /// <summary>
        /// Copies through an XML round trip, so only serialized state reaches the new instance.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<BasStubAndBannerTables>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasStubAndBannerTables>(this);
        }

        /// <summary>
        /// obj must be a BasStubAndBannerTables. Otherwise the as-cast gives null and reading its
        /// specifications throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as BasStubAndBannerTables).ModuleSpecification;
        }

        /// <summary>
        /// Takes only the specifications from the XML and leaves the document choice unchanged.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            BasStubAndBannerTables obj = Serialization.DeserializeObject<BasStubAndBannerTables>(xml);
            ModuleSpecification = obj.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Private alias kept out of XML so the specifications are written only through
        /// Specifications.
        /// </summary>
        [XmlIgnore]
        private StubAndBannerTablesSpecs ModuleSpecification
        {
            get { return Specifications; }
            set { Specifications = value; }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// INTERACTIVE COMMANDS
        /////////////////////////////////////////////////////////////////////////////
        #region Commands

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region Properties

        
        #region Serialize Condition
        public bool ShouldSerializeModuleType()
        {
            // Omits ModuleType from the XML while a macro is being recorded.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion Serialize Condition

        #endregion Properties
        
        /////////////////////////////////////////////////////////////////////////////
        /// MODEL ELEMENTS PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region ModelProperties

        
        /// <summary>
        /// Contains all specifications of this analysis relating to output options,
        /// anything but input data variable selection and case selection.
        /// 
        /// These consist of options found in the 2nd page of the tabbed hierarchical
        /// analysis setup panel.
        /// </summary>
        public StubAndBannerTablesSpecs Specifications { get; set; }
        
        
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        
        #endregion ModelProperties

        /////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /////////////////////////////////////////////////////////////////////////////
        #region Constructors
        public BasStubAndBannerTables()
        {
            // Gives Specifications a non-null default, which XmlSerializer replaces when the XML
            // carries specifications.
            Specifications = new StubAndBannerTablesSpecs();
        }

        /// <summary>
        /// Does not chain to the default constructor and, unlike the frequency-tables constructor,
        /// leaves the stored document type as the base class sets it.
        /// </summary>
        public BasStubAndBannerTables(StubAndBannerTablesSpecs specifications)
        {
            Specifications = specifications;
        }

        /// <summary>
        /// Chains to the default constructor first so WireCommands has specifications to wire.
        /// </summary>
        public BasStubAndBannerTables(IModel model) : this()
        {
            WireCommands(model);
        }

        #endregion Constructors

        /// <summary>
        /// Base wiring runs first, followed by wiring of the specifications' own commands to this
        /// view model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ANALYSIS DOWNSTREAM OUTPUT
        /////////////////////////////////////////////////////////////////////////////
        #region AnalysisDownStreamOutput
        #region Output Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True unless the chosen document is scNone.
            get { return OutputDocumentType == StubAndBannerTablesOutputDocumentTypes.scNone ? false : true; }
        }


        /// <summary>
        /// Builds the two-choice document view on first read and reuses the cached value
        /// afterwards.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // This class overrides only the getter, so this assignment goes through the
                    // base class setter to fill the cache. The two items are none and
                    // stub-and-banner table.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView
                        (
                            this,
                            new List<OutputItem>{(OutputItem)new StubAndBannerTablesOutputDocument{Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = StubAndBannerTablesOutputDocumentTypes.scNone}
                                                ,(OutputItem)new StubAndBannerTablesOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_StubAndBannerTable, Value = StubAndBannerTablesOutputDocumentTypes.scStubandBannerTable}}
                        );
                }

                // Returns the cached specification through the base getter.
                return base.OutputDocumentForDownstreamView;
            }
        }


        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Every item in Outputs must be a StubAndBannerTablesOutputDocument, or the typed
                // loop throws InvalidCastException. It returns the item whose Value equals the
                // stored type, or null when none matches.
                foreach (StubAndBannerTablesOutputDocument doc in OutputDocumentForDownstreamView.Outputs)
                {
                    if (doc.Value == OutputDocumentType)
                    {
                        return doc;
                    }
                }

                return null;
            }
            set
            {
                // A null or differently typed value gives null from the as-cast, so reading Value
                // throws.
                OutputDocumentType = (value as StubAndBannerTablesOutputDocument).Value;
            }
        }

        /// <summary>
        /// Serialized as the member name, for example "scStubandBannerTable". Parsing throws for a
        /// name that is not a member of StubAndBannerTablesOutputDocumentTypes.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(AlreRen.DataMinerNodes.ViewModel.StubAndBannerTablesOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(AlreRen.DataMinerNodes.ViewModel.StubAndBannerTablesOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Enum-typed access to the stored choice. It is kept out of XML because the string form is
        /// serialized instead.
        /// </summary>
        [XmlIgnore]
        public StubAndBannerTablesOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (StubAndBannerTablesOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion Output Document
        #endregion AnalysisDownStreamOutput
    }
    #endregion BasStubAndBannerTables
    #endregion BasStubAndBannerTables

    #region BasTTestForDependentSamples

    #region DependentTTestSpecs
    /// <summary>
    /// Dependent-samples t-test specifications that start with confidence intervals for estimates
    /// turned on.
    /// </summary>
    [Guid("c9e2a1c1-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DependentTTestSpecs : DependentTTest, ITTestForDependentSamples
    {
        public DependentTTestSpecs()
        {
            // XmlSerializer runs this constructor before reading, so a saved
            // ConfidenceIntervalForEstimates value overrides this default, and XML without that
            // element keeps it true.
            ConfidenceIntervalForEstimates = true;
        }
    }
    #endregion DependentTTestSpecs

    #region BasTTestForDependentSamples

    /// <summary>
    /// View model for the dependent-samples t-test. It follows the same XML copy, loading and
    /// document-choice pattern, and it offers no choice, or a t-test summary.
    /// </summary>
    [Guid("c9e2a19e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasTTestForDependentSamples : BasicStatisticsViewModelMainBase, IBasTTestForDependentSamples
    {
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Written to XML only when ShouldSerializeModuleType allows it.
        /// </summary>
        public ModuleID ModuleType = ModuleID.T_Test_Dep;

        /// <summary>
        /// Copies by XML round trip, so XmlIgnore members are not carried over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<BasTTestForDependentSamples>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasTTestForDependentSamples>(this);
        }

        /// <summary>
        /// obj must be a BasTTestForDependentSamples. Otherwise the as-cast gives null and the
        /// property read throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as BasTTestForDependentSamples).ModuleSpecification;
        }

        /// <summary>
        /// Only the specifications are replaced from the default XML.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            BasTTestForDependentSamples obj = Serialization.DeserializeObject<BasTTestForDependentSamples>(xml);
            ModuleSpecification = obj.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Private alias kept out of XML so the specifications appear only once in it.
        /// </summary>
        [XmlIgnore]
        private DependentTTestSpecs ModuleSpecification
        {
            get { return Specifications; }
            set { Specifications = value; }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// INTERACTIVE COMMANDS
        /////////////////////////////////////////////////////////////////////////////
        #region Commands

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region Properties

        
        #region Serialize Condition
        public bool ShouldSerializeModuleType()
        {
            // Leaves ModuleType out of macro recordings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion Serialize Condition

        #endregion Properties
        
        /////////////////////////////////////////////////////////////////////////////
        /// MODEL ELEMENTS PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region ModelProperties

        
        /// <summary>
        /// Contains all specifications of this analysis relating to output options,
        /// anything but input data variable selection and case selection.
        /// 
        /// These consist of options found in the 2nd page of the tabbed hierarchical
        /// analysis setup panel.
        /// </summary>
        public DependentTTestSpecs Specifications { get; set; }
        
        
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        
        #endregion ModelProperties

        /////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /////////////////////////////////////////////////////////////////////////////
        #region Constructors
        public BasTTestForDependentSamples()
        {
            // The new specifications start with confidence intervals enabled by their own
            // constructor.
            Specifications = new DependentTTestSpecs();
        }

        /// <summary>
        /// Uses the given specifications exactly, null included, without running the default
        /// constructor.
        /// </summary>
        public BasTTestForDependentSamples(DependentTTestSpecs specifications)
        {
            Specifications = specifications;
        }

        /// <summary>
        /// The default constructor runs first so the specifications exist before wiring.
        /// </summary>
        public BasTTestForDependentSamples(IModel model) : this()
        {
            WireCommands(model);
        }

        #endregion Constructors

        /// <summary>
        /// Base commands are wired before the specifications' commands.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ANALYSIS DOWNSTREAM OUTPUT
        /////////////////////////////////////////////////////////////////////////////
        #region AnalysisDownStreamOutput
        #region Output Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True for any document choice except scNone.
            get { return OutputDocumentType == TTestOutputDocumentTypes.scNone ? false : true; }
        }


        /// <summary>
        /// Built on first read and cached afterwards. The list offers none and the t-test summary.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Only the getter is overridden, so this assignment stores the view through
                    // the base class setter.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView
                        (
                            this,
                            new List<OutputItem>{(OutputItem)new TTestOutputDocument{Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TTestOutputDocumentTypes.scNone}
                                                ,(OutputItem)new TTestOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_TTestSummary, Value = TTestOutputDocumentTypes.scSummaryTTests}}
                        );
                }

                return base.OutputDocumentForDownstreamView;
            }
        }


        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Items must be TTestOutputDocument instances. The first one whose Value matches
                // the stored type is returned, or null if none does.
                foreach (TTestOutputDocument doc in OutputDocumentForDownstreamView.Outputs)
                {
                    if (doc.Value == OutputDocumentType)
                    {
                        return doc;
                    }
                }

                return null;
            }
            set
            {
                // A null or non-TTestOutputDocument value makes the as-cast give null, and reading
                // Value throws.
                OutputDocumentType = (value as TTestOutputDocument).Value;
            }
        }

        /// <summary>
        /// Serialized under the element name OutputDocumentType as a member name of
        /// TTestOutputDocumentTypes. Unknown names make Enum.Parse throw.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Enum-typed access to the stored choice, excluded from XML in favour of the string form.
        /// </summary>
        [XmlIgnore]
        public TTestOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (TTestOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion Output Document
        #endregion AnalysisDownStreamOutput
    }
    #endregion BasTTestForDependentSamples

    #endregion BasTTestForDependentSamples

    #region BasIndependentTTestByGroups

    #region IndependentTTestByGroupsSpecs
    /// <summary>
    /// Specifications for the independent t-test by groups. They add nothing to the inherited type
    /// except the COM identity and interface.
    /// </summary>
    [Guid("c9e2a1cb-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IndependentTTestByGroupsSpecs : IndependentTTestByGroups, IIndependentTTestByGroups
    {
        
    }
    #endregion IndependentTTestByGroupsSpecs

    #region BasIndependentTTestByGroups

    /// <summary>
    /// View model for the independent t-test by groups, with the same two document choices as the
    /// dependent t-test.
    /// </summary>
    [Guid("c9e2a1a0-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasIndependentTTestByGroups : BasicStatisticsViewModelMainBase, IBasIndependentTTestByGroups
    {
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Written to XML only when ShouldSerializeModuleType allows it.
        /// </summary>
        public ModuleID ModuleType = ModuleID.T_Test_Ind_byGrps;

        /// <summary>
        /// Copies through SaveXML and deserialization into a new instance.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<BasIndependentTTestByGroups>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasIndependentTTestByGroups>(this);
        }

        /// <summary>
        /// obj must be a BasIndependentTTestByGroups, or the property read on the null as-cast
        /// result throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as BasIndependentTTestByGroups).ModuleSpecification;
        }

        /// <summary>
        /// Replaces only the specifications and leaves the document choice unchanged.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            BasIndependentTTestByGroups obj = Serialization.DeserializeObject<BasIndependentTTestByGroups>(xml);
            ModuleSpecification = obj.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        [XmlIgnore]
        private IndependentTTestByGroupsSpecs ModuleSpecification
        {
            get { return Specifications; }
            set { Specifications = value; }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// INTERACTIVE COMMANDS
        /////////////////////////////////////////////////////////////////////////////
        #region Commands

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region Properties

        
        #region Serialize Condition
        public bool ShouldSerializeModuleType()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion Serialize Condition

        #endregion Properties
        
        /////////////////////////////////////////////////////////////////////////////
        /// MODEL ELEMENTS PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region ModelProperties

        
        /// <summary>
        /// Contains all specifications of this analysis relating to output options,
        /// anything but input data variable selection and case selection.
        /// 
        /// These consist of options found in the 2nd page of the tabbed hierarchical
        /// analysis setup panel.
        /// </summary>
        public IndependentTTestByGroupsSpecs Specifications { get; set; }
        
        
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        
        #endregion ModelProperties

        /////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /////////////////////////////////////////////////////////////////////////////
        #region Constructors
        public BasIndependentTTestByGroups()
        {
            // Default specifications, replaced by XmlSerializer when the XML carries them.
            Specifications = new IndependentTTestByGroupsSpecs();
        }

        /// <summary>
        /// Uses the argument as the specifications without running the default constructor.
        /// </summary>
        public BasIndependentTTestByGroups(IndependentTTestByGroupsSpecs specifications)
        {
            Specifications = specifications;
        }

        /// <summary>
        /// Chains to the default constructor first so wiring finds specifications.
        /// </summary>
        public BasIndependentTTestByGroups(IModel model) : this()
        {
            WireCommands(model);
        }

        #endregion Constructors

        /// <summary>
        /// Base wiring first, then the specifications wire their commands to this view model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ANALYSIS DOWNSTREAM OUTPUT
        /////////////////////////////////////////////////////////////////////////////
        #region AnalysisDownStreamOutput
        #region Output Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True unless the chosen document is scNone.
            get { return OutputDocumentType == TTestOutputDocumentTypes.scNone ? false : true; }
        }


        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // On first read, caches a view with the none and t-test summary choices
                    // through the base setter.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView
                        (
                            this,
                            new List<OutputItem>{(OutputItem)new TTestOutputDocument{Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TTestOutputDocumentTypes.scNone}
                                                ,(OutputItem)new TTestOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_TTestSummary, Value = TTestOutputDocumentTypes.scSummaryTTests}}
                        );
                }

                return base.OutputDocumentForDownstreamView;
            }
        }


        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Looks for the TTestOutputDocument whose Value matches the stored type and
                // returns null if none does. Items of another type make the loop throw.
                foreach (TTestOutputDocument doc in OutputDocumentForDownstreamView.Outputs)
                {
                    if (doc.Value == OutputDocumentType)
                    {
                        return doc;
                    }
                }

                return null;
            }
            set
            {
                // value must be a TTestOutputDocument. Otherwise reading Value from the null
                // as-cast result throws.
                OutputDocumentType = (value as TTestOutputDocument).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Text that names no TTestOutputDocumentTypes member makes Enum.Parse throw during
                // deserialization.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Enum-typed access to the stored choice, excluded from XML because the string form is
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public TTestOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (TTestOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion Output Document
        #endregion AnalysisDownStreamOutput
    }
    #endregion BasIndependentTTestByGroups
    #endregion BasIndependentTTestByGroups

    #region BasIndependentTTestByVariables

    #region IndependentTTestByVariablesSpecs
    /// <summary>
    /// Specifications for the independent t-test by variables. They add nothing to the inherited
    /// type except the COM identity and interface.
    /// </summary>
    [Guid("c9e2a1be-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IndependentTTestByVariablesSpecs : IndependentTTestByVariables, IIndependentTTestByVariables
    {
        
    }
    #endregion IndependentTTestByVariablesSpecs

    #region BasIndependentTTestByVariables

    /// <summary>
    /// View model for the independent t-test by variables. It offers the same two document choices
    /// as the other t-test view models here.
    /// </summary>
    [Guid("c9e2a19c-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasIndependentTTestByVariables : BasicStatisticsViewModelMainBase, IBasIndependentTTestByVariables
    {
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Written to XML only when ShouldSerializeModuleType allows it.
        /// </summary>
        public ModuleID ModuleType = ModuleID.T_Test_Ind_byVars;

        protected override object CreateCopyViewModel()
        {
            // Copies by XML round trip, so only serialized members reach the new instance.
            return Serialization.DeserializeObject<BasIndependentTTestByVariables>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasIndependentTTestByVariables>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a BasIndependentTTestByVariables, or reading its specifications through
            // the null as-cast result throws.
            ModuleSpecification = (obj as BasIndependentTTestByVariables).ModuleSpecification;
        }

        public override void LoadDefaultForNode(string xml)
        {
            BasIndependentTTestByVariables obj = Serialization.DeserializeObject<BasIndependentTTestByVariables>(xml);
            // Takes only the specifications from the default XML.
            ModuleSpecification = obj.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        [XmlIgnore]
        private IndependentTTestByVariablesSpecs ModuleSpecification
        {
            get { return Specifications; }
            set { Specifications = value; }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// INTERACTIVE COMMANDS
        /////////////////////////////////////////////////////////////////////////////
        #region Commands

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////////////////////
        /// PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region Properties

        
        #region Serialize Condition
        public bool ShouldSerializeModuleType()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion Serialize Condition

        #endregion Properties
        
        /////////////////////////////////////////////////////////////////////////////
        /// MODEL ELEMENTS PROPERTIES
        /////////////////////////////////////////////////////////////////////////////
        #region ModelProperties

        
        /// <summary>
        /// Contains all specifications of this analysis relating to output options,
        /// anything but input data variable selection and case selection.
        /// 
        /// These consist of options found in the 2nd page of the tabbed hierarchical
        /// analysis setup panel.
        /// </summary>
        public IndependentTTestByVariablesSpecs Specifications { get; set; }
        
        
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        
        #endregion ModelProperties

        /////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /////////////////////////////////////////////////////////////////////////////
        #region Constructors
        public BasIndependentTTestByVariables()
        {
            // Default specifications, replaced during deserialization when the XML carries them.
            Specifications = new IndependentTTestByVariablesSpecs();
        }

        /// <summary>
        /// Stores the given specifications exactly, null included.
        /// </summary>
        public BasIndependentTTestByVariables(IndependentTTestByVariablesSpecs specifications)
        {
            Specifications = specifications;
        }

        public BasIndependentTTestByVariables(IModel model) : this()
        {
            // Runs after the default constructor has created the specifications that WireCommands
            // needs.
            WireCommands(model);
        }

        #endregion Constructors

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The specifications wire their commands only after the base class has wired its own
            // with the model.
            Specifications.WireCommands(this);
        }

        /////////////////////////////////////////////////////////////////////////////
        /// ANALYSIS DOWNSTREAM OUTPUT
        /////////////////////////////////////////////////////////////////////////////
        #region AnalysisDownStreamOutput
        #region Output Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True for any document choice except scNone.
            get { return OutputDocumentType == TTestOutputDocumentTypes.scNone ? false : true; }
        }


        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Built only while the cache is empty and stored through the base setter. The
                    // list offers none and the t-test summary.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView
                        (
                            this,
                            new List<OutputItem>{(OutputItem)new TTestOutputDocument{Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TTestOutputDocumentTypes.scNone}
                                                ,(OutputItem)new TTestOutputDocument{Name =Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_TTestSummary, Value = TTestOutputDocumentTypes.scSummaryTTests}}
                        );
                }

                return base.OutputDocumentForDownstreamView;
            }
        }


        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns the TTestOutputDocument whose Value matches the stored type, or null.
                // Items of another type make the typed loop throw.
                foreach (TTestOutputDocument doc in OutputDocumentForDownstreamView.Outputs)
                {
                    if (doc.Value == OutputDocumentType)
                    {
                        return doc;
                    }
                }

                return null;
            }
            set
            {
                // A null or differently typed value gives null from the as-cast, so reading Value
                // throws.
                OutputDocumentType = (value as TTestOutputDocument).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Parses the serialized member name back into the stored field, and throws for an
                // unknown name.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(AlreRen.DataMinerNodes.ViewModel.TTestOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public TTestOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // The stored field must hold a TTestOutputDocumentTypes value, or this cast
                // throws.
                return (TTestOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion Output Document
        #endregion AnalysisDownStreamOutput
    }
    #endregion BasIndependentTTestByVariables

    #endregion BasIndependentTTestByVariables
}
