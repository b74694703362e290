using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;


using Resource = AlreRen.DataMinerNodes.ViewModel.Support.Resource;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Fixed COM identity for the multiple regression specifications; other modules rely on this
    /// exact value.
    /// </summary>
    [ComVisible(true)] // Make it visible to other STATISTICA modules
    [ClassInterface(ClassInterfaceType.None)] // Just for including .net interfaces
    [Guid("c9e2a392-3d45-11d4-9ff4-00c04fa0d540")] 
    public class InDBMultipleRegressionSpecs : Specifications, IInDBMultipleRegressionSpecifications
    {
        #region Internal use variables List

        /// <summary>
        /// Macro text holds two selections, first and second, as "a | b" in quotes, because this
        /// model uses only two variable lists.
        /// </summary>
        protected override String VariablesInternalUse 
        {
            get 
            {                
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {  
                    return String.Format("\"{0} | {1}\"",
                                            MacroValue(FirstVariableDisplay),
                                            MacroValue(SecondVariableDisplay) );
                }
                else
                    return m_VariablesStringForMacro;
            }
        }
        /// <summary>
        /// Never written to XML for this node.
        /// </summary>
        public override Boolean ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// The two summary outputs start on; the three advanced outputs default to false.
        /// </summary>
        private Boolean m_SummaryRegressionResults = true;
        private Boolean m_SummaryCorrelations = true;
        private Boolean m_PartialCorrelations;
        private Boolean m_ANOVAResults;
        private Boolean m_Redundancy;

        /// <summary>
        /// Helps set the option "Summary: Regression Results" and raises change notification for
        /// bound views.
        /// </summary>
        public Boolean SummaryRegressionResults
        {
            get { return m_SummaryRegressionResults; }
            set { m_SummaryRegressionResults = value;
                OnPropertyChanged("SummaryRegressionResults");
            }
        }

        /// <summary>
        /// Helps set the summary correlations option and notifies bindings on every set, even when
        /// the value is unchanged.
        /// </summary>
        public Boolean SummaryCorrelations
        {
            get { return m_SummaryCorrelations; }
            set { m_SummaryCorrelations = value;
                OnPropertyChanged("SummaryCorrelations");
            }
        }

        /// <summary>
        /// Helps set the option "Advanced: Partial Correlations" in STATISTICA
        /// </summary>
        public Boolean PartialCorrelations
        {
            get { return m_PartialCorrelations; }
            set { m_PartialCorrelations = value;
                OnPropertyChanged("PartialCorrelations");
            }
        }

        /// <summary>
        /// Helps set the option "Advanced: ANOVA Results" in STATISTICA
        /// </summary>
        public Boolean ANOVAResults
        {
            get { return m_ANOVAResults; }
            set { m_ANOVAResults = value;
                OnPropertyChanged("ANOVAResults");
            }
        }

        /// <summary>
        /// Helps set the option "Advanced: Redundancy" in STATISTICA
        /// </summary>
        public Boolean Redundancy
        {
            get { return m_Redundancy; }
            set { m_Redundancy = value;
                OnPropertyChanged("Redundancy");
            }
        }

        /// <summary>
        /// Gets the type of data in the first selected variable.
        /// </summary>
        /// <returns>The type of data present in the variable.</returns>
        public override MeasurementType getFirstVariableMeasureType() { return MeasurementType.mtContinuous; }
        /// <summary>
        /// Gets the type of data in the second selected variable.
        /// </summary>
        /// <returns>The type of data present in the variable.</returns>
        public override MeasurementType getSecondVariableMeasureType() { return MeasurementType.mtContinuous; }
    }

    /// <summary>
    /// COM identity for the multiple regression node; it must stay unique and stable across
    /// releases.
    /// </summary>
    [ComVisible(true)] // Make it visible to other STATISTICA modules
    [ClassInterface(ClassInterfaceType.None)] // Just for including .net interfaces
    [Guid("c9e2a38f-3d45-11d4-9ff4-00c04fa0d540")] 
    public class InDBMultipleRegression : DataMiningViewModelMainBase, IInDBMultipleRegression
    {
        #region Quick Launch properties
        /// <summary>
        /// Used for BlueKeyboard support in ViewModelMainBase
        /// Specifications node for Quick Launch for BK
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }
        #endregion

        #region XML Serialization and Deserialization
        /// <summary>
        /// Creates a copy of the object for MacroStatistica
        /// </summary>
        /// <returns>The copy of the object</returns>
        protected override Object CreateCopyViewModel()
        {
            // Clone by XML round trip; members marked XmlIgnore come back at their constructor
            // defaults.
            return Serialization.DeserializeObject<InDBMultipleRegression>(SaveXML());
        }

        /// <summary>
        /// The XML as a string
        /// </summary>
        /// <returns>The node's definition in xml format</returns>
        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Loads the specifications and other variables in the object
        /// </summary>
        /// <param name="obj">The object</param>
        protected override void LoadThisObject(Object obj)
        {
            // Base state loads first, then the specifications are shared by reference with obj.
            base.LoadThisObject(obj);
            // A null or mismatched obj causes a NullReferenceException here.
            ModuleSpecification = (obj as InDBMultipleRegression).ModuleSpecification;
        }

        /// <summary>
        /// Loads the default node from xml file
        /// </summary>
        /// <param name="xml">The xml file</param>
        public override void LoadDefaultForNode(String xml)
        {
            // Only the specifications from the default XML are kept.
            InDBMultipleRegression obj = Serialization.DeserializeObject<InDBMultipleRegression>(xml);
            ModuleSpecification = obj.ModuleSpecification;
        }

        /// <summary>
        /// Saves the default node in an xml file
        /// </summary>
        /// <returns>The xml file</returns>
        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion

        [XmlIgnore]
        private InDBMultipleRegressionSpecs ModuleSpecification { get { return Specifications; } set { Specifications = value; } }

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        #region MacroStatistica

        /// <summary>
        /// For Macro support, only serialize if not macro
        /// </summary>
        /// <returns></returns>
        public Boolean ShouldSerializeModuleType()
        {
            // Module type is omitted from recorded macro XML and kept in every other save.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        /// <summary>
        /// The specifications for the module
        /// </summary>
        public InDBMultipleRegressionSpecs Specifications { get; set; }        

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InDBMultipleRegression() : base()
        { 
            Specifications = new InDBMultipleRegressionSpecs();
        }
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="specifications"></param>
        public InDBMultipleRegression(InDBMultipleRegressionSpecs specifications)
        {
           // Stored without a copy or null check.
           Specifications = specifications;
        }
        /// <summary>
        /// Special Constructor for design surface visual inspection (possibly other purposes).
        /// </summary>
        /// <param name="model">The workspace representation -may be null for this view model implementation.</param>
        public InDBMultipleRegression(IModel model) : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Always shows the weight variable option for this node.
        /// </summary>
        [XmlIgnore]
        public override Boolean VisibleWeight { get { return true; } }
        /// <summary>
        /// Sets up the commands.
        /// </summary>
        /// <param name="model">The workspace that the commands are wired to work with.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring runs before the specifications are wired to this node.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }        

        public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            // Non-zero enum values mean a downstream document will be produced.
            get { return (OutputDocumentType != 0); }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built on first use with three choices; their order is the order shown.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                                                                                new List<OutputItem>()
                                                                                {                                                    
                                                                                    new InDBMultipleRegressionOutputDocument()
                                                                                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, 
                                                                                            Value = InDBMultipleRegressionOutputDocumentTypes.scNone},
                                                                                    new InDBMultipleRegressionOutputDocument()
                                                                                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryRegressionResults,
                                                                                            Value = InDBMultipleRegressionOutputDocumentTypes.scSummaryRegressionResults},
                                                                                    new InDBMultipleRegressionOutputDocument()
                                                                                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryCorrelations,
                                                                                            Value = InDBMultipleRegressionOutputDocumentTypes.scSummaryCorrelations},
                                                                                });
                }

                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]    
        override public OutputItem OutputDocumentForDownStream
        {
            get
            {                
                // Null is returned when no listed item matches the current type.
                foreach (var document in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((document as InDBMultipleRegressionOutputDocument).Value == OutputDocumentType)
                    {
                        return document as InDBMultipleRegressionOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                
                // The cast assumes a multiple regression output item; any other item or null
                // throws.
                OutputDocumentType = ((value as InDBMultipleRegressionOutputDocument).Value);                                                
            }
        }

        [XmlElement("OutputDocumentType")]        
        override public string OutputDocumentTypeString
        {
            get
            {                
                // Writes the enum member name; a null or undefined value yields null.
                return Enum.GetName(typeof(InDBMultipleRegressionOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                
                // Throws on a name the enum does not define, so renaming a member breaks saved
                // files.
                m_OutputDocumentForDownStream = (InDBMultipleRegressionOutputDocumentTypes)Enum.Parse(typeof(InDBMultipleRegressionOutputDocumentTypes), value);
            }
        }
        [XmlIgnore]
        public InDBMultipleRegressionOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // Unset reads as scNone.
                if (m_OutputDocumentForDownStream == null)
                {
                    return InDBMultipleRegressionOutputDocumentTypes.scNone;
                }
                return (InDBMultipleRegressionOutputDocumentTypes)m_OutputDocumentForDownStream;
            }

            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
    }
}
