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
    /// The fixed GUID is the COM identity other modules use to create this class; changing it
    /// breaks callers that look it up by this value.
    /// </summary>
    [ComVisible(true)] // Make it visible to other STATISTICA modules
    [ClassInterface(ClassInterfaceType.None)] // Just for including .net interfaces
    [Guid("c9e2a341-3d45-11d4-9ff4-00c04fa0d540")] 
    public class InDBLogisticRegressionSpecs : Specifications, IInDBLogisticRegressionSpecifications
    {
        #region Internal use variables List

        /// <summary>
        /// Macro text lists the three variable selections in order, first, second and third,
        /// separated by " | " and wrapped in quotes; outside macro recording the stored string is
        /// returned unchanged.
        /// </summary>
        protected override String VariablesInternalUse 
        {
            get 
            {                
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {  
                    return String.Format("\"{0} | {1} | {2}\"",
                                            MacroValue(FirstVariableDisplay),
                                            MacroValue(SecondVariableDisplay),
                                            MacroValue(ThirdVariableDisplay) );
                }
                else
                    return m_VariablesStringForMacro;
            }
        }
        /// <summary>
        /// Always false, so the previous-selection flag never appears in the saved XML for this
        /// node.
        /// </summary>
        public override Boolean ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }
        #endregion

        private Boolean m_SummaryResults = true;
        /// <summary>
        /// Defaults used when a node is created fresh or when the saved XML does not carry the
        /// value.
        /// </summary>
        private int m_iMaxIterarions = 10;
        private int m_iConverge = 7;
        private Boolean m_bFactorialSigmaRestricted = true;

        /// <summary>
        /// Not serialized; derived from the current selection, so the button is enabled only when
        /// at least one dependent variable is chosen.
        /// </summary>
        [XmlIgnore]        
        public Boolean EnableDependentCodeSelectionButton
        {
            get
            {
                return FirstVariablesCount > 0;
            }
        }

        /// <summary>
        /// Enabled only when at least one predictor variable is selected.
        /// </summary>
        [XmlIgnore]
        public Boolean EnablePredictorCodeSelectionButton
        {
            get
            {
                return SecondVariablesCount > 0;
            }
        }

        /// <summary>
        /// Exposes the first variable's code under a model-specific name, so XML stores it as
        /// DependentCode.
        /// </summary>
        public virtual string DependentCode
        {
            get { return FirstVariableCode; }
            set { FirstVariableCode = value; }
        }

        public virtual Boolean ShouldSerializeDependentCode()
        {
            return true;
        }

        /// <summary>
        /// During macro recording only DependentCode is written, which keeps the same value from
        /// appearing twice under two names.
        /// </summary>
        public override Boolean ShouldSerializeFirstVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Alias for the second variable's code, serialized as PredictorCode.
        /// </summary>
        public string PredictorCode
        {
            get { return SecondVariableCode; }
            set { SecondVariableCode = value;}
        }

        public virtual Boolean ShouldSerializePredictorCode()
        {
            return true;
        }

        /// <summary>
        /// Suppressed while recording a macro so the code is emitted only once, as PredictorCode.
        /// </summary>
        public override Boolean ShouldSerializeSecondVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Helps set the option "Summary: Logistic Regression Results" or "None"
        /// </summary>
        public Boolean SummaryResults
        {
            get { return m_SummaryResults; }
            set { m_SummaryResults = value;
                OnPropertyChanged("SummaryResults");
            }
        }

        /// <summary>
        /// Helps set "Max. no. of iterations" in STATISTICA
        /// </summary>
        public int MaxIterations
        {
            get { return m_iMaxIterarions; }
            set { m_iMaxIterarions = value;
                OnPropertyChanged("MaxIterations");
            }
        }

        /// <summary>
        /// Helps set "Convergence" in STATISTICA
        /// </summary>
        public int Converge
        {
            get { return m_iConverge; }
            set
            {
                m_iConverge = value;
                OnPropertyChanged("Converge");
            }
        }

        /// <summary>
        /// Helps set "Sigma-restricted" in STATISTICA
        /// </summary>
        public Boolean SigmaRestricted
        {
            get { return m_bFactorialSigmaRestricted; }
            set
            {
                m_bFactorialSigmaRestricted = value;
                OnPropertyChanged("SigmaRestricted");
            }
        }

        /// <summary>
        /// Always false, so SigmaRestricted is never written to XML and a reloaded node always
        /// starts from the field default of true.
        /// </summary>
        public Boolean ShouldSerializeSigmaRestricted()
        {
            return false;
        }

        /// <summary>
        /// Not serialized; the value lives only for the current session.
        /// </summary>
        private int iNExtraCasesToParametersSS;
        [XmlIgnore]
        public int NAddedCasesToParametersSS
        {
            get { return iNExtraCasesToParametersSS; }
            set { iNExtraCasesToParametersSS = value; }
        }

        /// <summary>
        /// Gets the type of data in the first selected variable.
        /// </summary>
        /// <returns>The type of data present in the variable.</returns>
        public override MeasurementType getFirstVariableMeasureType() { return MeasurementType.mtCategorical; }
        /// <summary>
        /// Gets the type of data in the second selected variable.
        /// </summary>
        /// <returns>The type of data present in the variable.</returns>
        public override MeasurementType getSecondVariableMeasureType() { return MeasurementType.mtCategorical; }
        /// <summary>
        /// Gets the type of data in the third selected variable.
        /// </summary>
        /// <returns>The type of data present in the variable.</returns>
        public override MeasurementType getThirdVariableMeasureType() { return MeasurementType.mtContinuous; }
    }

    /// <summary>
    /// Fixed COM identity for the node view model; it must stay distinct from the specifications
    /// GUID.
    /// </summary>
    [ComVisible(true)] // Make it visible to other STATISTICA modules
    [ClassInterface(ClassInterfaceType.None)] // Just for including .net interfaces
    [Guid("c9e2a33e-3d45-11d4-9ff4-00c04fa0d540")] 
    public class InDBLogisticRegression : DataMiningViewModelMainBase, IInDBLogisticRegression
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
            // The copy is a deep clone made by a round trip through XML, so only serialized
            // members survive; XmlIgnore members are reset.
            return Serialization.DeserializeObject<InDBLogisticRegression>(SaveXML());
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
            // The base loads common state first, then the specifications object is taken over by
            // reference, not copied.
            base.LoadThisObject(obj);
            // Throws a NullReferenceException if obj is not an InDBLogisticRegression.
            ModuleSpecification = (obj as InDBLogisticRegression).ModuleSpecification;
        }

        /// <summary>
        /// Loads the default node from xml file
        /// </summary>
        /// <param name="xml">The xml file</param>
        public override void LoadDefaultForNode(String xml)
        {
            // Only the specifications are adopted from the default XML; other node state in that
            // XML is ignored.
            InDBLogisticRegression obj = Serialization.DeserializeObject<InDBLogisticRegression>(xml);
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
        
        /// <summary>
        /// Private alias over Specifications, used so load code reads and writes one place.
        /// </summary>
        [XmlIgnore]
        private InDBLogisticRegressionSpecs ModuleSpecification { get { return Specifications; } set { Specifications = value; } }

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        #region MacroStatistica

        /// <summary>
        /// For Macro support, only serialize if not macro
        /// </summary>
        /// <returns></returns>
        public Boolean ShouldSerializeModuleType()
        {
            // Module type is left out of macro XML and written in every other save.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        /// <summary>
        /// The specifications for the module
        /// </summary>
        public InDBLogisticRegressionSpecs Specifications { get; set; }        

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InDBLogisticRegression() : base()
        { 
            Specifications = new InDBLogisticRegressionSpecs();
        }
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="specifications"></param>
        public InDBLogisticRegression(InDBLogisticRegressionSpecs specifications)
        {
            // The given object is stored as is, and may be null; a later WireCommands call would
            // then fail.
            Specifications = specifications;
        }
        /// <summary>
        /// Special Constructor for design surface visual inspection (possibly other purposes).
        /// </summary>
        /// <param name="model">The workspace representation -may be null for this view model implementation.</param>
        public InDBLogisticRegression(IModel model) : this()
        {
            // Passes the model on to the base and then wires the specifications against this node.
            WireCommands(model);
        }

        /// <summary>
        /// Sets up the commands.
        /// </summary>
        /// <param name="model">The workspace that the commands are wired to work with.</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Runs after the base wiring so the specifications see a node whose commands are
            // already set up.
            Specifications.WireCommands(this);                        
        }        

        public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            // Any choice other than the enum value 0 produces a document for the next node.
            get { return (OutputDocumentType != 0); }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {                                
                // Built lazily once; the list order sets the order of the choices shown to the
                // user.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                                                                                new List<OutputItem>()
                                                                                {                                                    
                                                                                    new InDBLogisticRegressionOutputDocument()
                                                                                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, 
                                                                                            Value = InDBLogisticRegressionOutputDocumentTypes.scNone},
                                                                                    new InDBLogisticRegressionOutputDocument()
                                                                                        {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryRegressionResults,
                                                                                            Value = InDBLogisticRegressionOutputDocumentTypes.scSummaryResults},
                                                                                });
                }

                // Returns the value held by the base, which the setter above has just filled.
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]    
        override public OutputItem OutputDocumentForDownStream
        {
            get
            {                
                // Returns the entry whose Value matches the current type, or null if none matches.
                foreach (var document in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((document as InDBLogisticRegressionOutputDocument).Value == OutputDocumentType)
                    {
                        return document as InDBLogisticRegressionOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                
                // Throws if value is null or an item of another node type.
                OutputDocumentType = ((value as InDBLogisticRegressionOutputDocument).Value);                                                
            }
        }                           
        
        /// <summary>
        /// Serialized under the element name OutputDocumentType as the enum member name, for
        /// example "scSummaryResults".
        /// </summary>
        [XmlElement("OutputDocumentType")]        
        override public string OutputDocumentTypeString
        {
            get
            {                
                // Returns null if the stored value is null or is not a defined member.
                return Enum.GetName(typeof(InDBLogisticRegressionOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                
                // Enum.Parse throws on an unknown name, so a saved name that is no longer in the
                // enum stops the load.
                m_OutputDocumentForDownStream = (InDBLogisticRegressionOutputDocumentTypes)Enum.Parse(typeof(InDBLogisticRegressionOutputDocumentTypes), value);
            }
        }
        [XmlIgnore]
        public InDBLogisticRegressionOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // An unset selection reads as scNone, so new nodes produce no downstream document.
                if (m_OutputDocumentForDownStream == null)
                {
                    return InDBLogisticRegressionOutputDocumentTypes.scNone;
                }
                return (InDBLogisticRegressionOutputDocumentTypes)m_OutputDocumentForDownStream;
            }

            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
    }

    /// <summary>
    /// Kept out of COM; it only carries the enum value behind one downstream choice.
    /// </summary>
    [ComVisible(false)]
    public class InDBMultipleRegressionOutputDocument : OutputItem
    {
        public InDBMultipleRegressionOutputDocumentTypes Value { get; set; }
    }
}
