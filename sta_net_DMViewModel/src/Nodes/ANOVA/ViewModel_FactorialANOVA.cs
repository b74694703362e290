/*
 * Holds the settings and output choices of a flowchart node as bindable view-model state. The node
 * owns one Specifications object and one Results object. It creates both in its constructor and
 * hands itself to each through WireCommands, so they can reach the model later. Copies and saved
 * defaults round-trip the whole node through XML serialization. The downstream output document is
 * one value of a four-item enum, kept in a single field and read through three properties. Results
 * stores the input variable selection as either a string or an array and converts between them
 * lazily; Specifications exposes its enum settings both directly and as list positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA
{
    /// <summary>
    /// Empty COM-visible subclass that puts a fixed GUID and the IFactorialANOVASpecifications
    /// interface on FactorialANOVASpecs; all behaviour comes from the base class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a4f3-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class FactorialANOVASpecifications : FactorialANOVASpecs, IFactorialANOVASpecifications
    {

    }
    /// <summary>
    /// Empty COM-visible subclass that puts a fixed GUID and the IFactorialANOVAResults interface
    /// on FactorialANOVARes; all behaviour comes from the base class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a4f5-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class FactorialANOVAResults : FactorialANOVARes, IFactorialANOVAResults
    {

    }
    /// <summary>
    /// Nodes that can be added to the flow chart. Keep the GUID as is.
    /// </summary>
    [ComVisible(true), Guid("c9e2a4f7-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class FactorialANOVA : DataMiningViewModelMainBase, IFactorialANOVA
    {
        #region Constructors
        /// <summary>
        /// Initializes new instance of FactorialANOVA class.
        /// </summary>
        public FactorialANOVA()
        {
            // Both sub-objects must exist before WireCommands runs, because it calls WireCommands
            // on each of them.
            Specifications = new FactorialANOVASpecifications();
            Results = new FactorialANOVAResults();
            // Starting at scNone means a new node produces no downstream document until one is
            // chosen.
            m_OutputDocumentForDownStream = FactorialANOVAOutputDocumentTypes.scNone;

        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Specifications and Results are already
        /// built when WireCommands forwards the node to them.
        /// </summary>
        public FactorialANOVA(IModel model)
            : this()
        {
            WireCommands(model);            
        }
        #endregion Constructors


        #region QuickStart

        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                // Returns the same Specifications instance, typed as the base Specifications
                // class, rather than a separate copy.
                return Specifications;
            }
        }

        #endregion
        #region FlowchartNodeBehaviourOverrides
        /// <summary>
        /// Keep the ability to select Cases (observations) from Flowchart Inputs button.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Keep the ability to select weights from Flowchart Inputs button.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region LocalProperties
        /// <summary>
        /// Replaced wholesale by LoadThisObject and LoadDefaultForNode, so any wiring done on the
        /// old instance does not carry over to the new one.
        /// </summary>
        public FactorialANOVASpecifications Specifications { get; set; }
        public FactorialANOVAResults Results { get; set; }
        #endregion

        #region ICopyableEntity
        /// <summary>
        /// Create a <new FactorialANOVA/> that is a copy of <this FactorialANOVA/>.
        /// </summary>
        /// <returns>A copie of <this FactorialANOVA/>.</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The base class builds the copy; the lines below only adjust its Results.
            object obj = base.ObjectCopyFor(flag);
            if (obj is FactorialANOVA)
            {
                FactorialANOVA res = obj as FactorialANOVA;
                // Puts the serialization flag on the copy's Results, so its conditional members
                // (for example the macro-mode Inputs and ShouldSerializeInputsList) follow the
                // flag of this copy operation.
                if (res.Results != null)
                {
                    res.Results.SetXMLSerializationFlag(flag);
                }
                // Copies the reference, so the copy's Results points at the same parameters object
                // as the source and can reach the same model interface.
                if (Results != null && Results.ParametersObject != null)
                {
                    res.Results.ParametersObject = Results.ParametersObject;
                }
            }            
            return obj;
        }
        #endregion
        #region ICommandSource
        /// <summary>
        /// Method to wire all sub ViewModels commands
        /// </summary>
        /// <param name="model"> the model interface to send command notification</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Each sub-object receives this node as its parameters object; Results uses it for
            // InputDescriptor and for the event arguments of the inputs-selection command.
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }
        #endregion
        #region IViewModelBase
        protected override Object CreateCopyViewModel()
        {
            // Copies by saving to XML and deserializing, so only members that the XML serializer
            // writes reach the copy; members marked XmlIgnore come back with their constructor
            // defaults.
            return Serialization.DeserializeObject<FactorialANOVA>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<FactorialANOVA>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other node's Specifications and Results by reference, so after loading,
            // both nodes share the same two instances.
            Specifications = (obj as FactorialANOVA).Specifications;
            Results = (obj as FactorialANOVA).Results;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the deserialized node; the output
            // document choice and any base-class state of this node stay as they were.
            FactorialANOVA bt = Serialization.DeserializeObject<FactorialANOVA>(xml);

            Specifications = bt.Specifications;
            Results = bt.Results;            
        }


        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion        
        #region INodeOutputHandling

        //used to configure Output Documents
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone counts as producing a document.
                return OutputDocumentType != FactorialANOVAOutputDocumentTypes.scNone;
            }
        }



        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView {
            get {
                // Builds the four-entry option list on first access only; later reads reuse it.
                // The list holds None, DistanceMatrix, DescriptiveStatistics and Matrix, in that
                // order.
                if (m_DownstreamDocumentSpecification == null) {
                    // Assigns through the property setter and then returns the base getter, so the
                    // value returned is whatever the base class stored.
                    OutputDocumentForDownstreamView =
                        new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>(){new FactorialANOVAOutputDocument{
                                                                                                        Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                                                                                                        Value = FactorialANOVAOutputDocumentTypes.scNone
                                                                                                     },
                                                                                                    new FactorialANOVAOutputDocument{
                                                                                                        Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DistanceMatrix,
                                                                                                        Value = FactorialANOVAOutputDocumentTypes.scDistanceMatrix
                                                                                                     },
                                                                                                    new FactorialANOVAOutputDocument{
                                                                                                        Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatistics,
                                                                                                        Value = FactorialANOVAOutputDocumentTypes.scDescriptiveStatistics
                                                                                                     },
                                                                                                     new FactorialANOVAOutputDocument{
                                                                                                        Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_Matrix,
                                                                                                        Value = FactorialANOVAOutputDocumentTypes.scMatrix
                                                                                                     }}
                                                                                                
                                                                                                
                                                                                            );
                   
                }
                // Returned on every call, whether or not the list was just built.
                return base.OutputDocumentForDownstreamView;
            }
         
           
        }


        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Linear search of the option list for the entry whose Value equals the current
                // OutputDocumentType. For example, with scMatrix stored, the fourth entry is
                // returned; a value that has no entry gives null.
                foreach (OutputItem output in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((output as FactorialANOVAOutputDocument).Value == OutputDocumentType)
                    {
                        return output as FactorialANOVAOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // Stores only the enum Value of the item. An item of another OutputItem type makes
                // the as-cast null, and reading Value then throws a NullReferenceException.
                OutputDocumentType = (value as FactorialANOVAOutputDocument).Value;
            }
        }

        /// <summary>
        /// This is the member written to XML, under the element name OutputDocumentType, so the
        /// choice is saved by enum member name rather than by number.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Enum.GetName returns the member name, such as "scNone" for the constructor
                // default, and null when the stored value matches no member.
                return Enum.GetName(typeof(FactorialANOVAOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // is not a member. It returns an object, which the field takes as is;
                // OutputDocumentType casts it back when read.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(FactorialANOVAOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public FactorialANOVAOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // Casts the shared field to the enum; this works after both the typed setter and
                // the string setter, since both store an enum value.
                return (FactorialANOVAOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion
    }
    #region OutputDocument
    [ComVisible(false)]
    public class FactorialANOVAOutputDocument : OutputItem
    {
        /// <summary>
        /// The enum value that identifies this option; OutputDocumentForDownStream matches on it.
        /// </summary>
        public FactorialANOVAOutputDocumentTypes Value { get; set; }
    }
    #endregion

    #region Results

    /// <summary>
    /// Result and report options for the node. Apart from the option flags, it holds the input
    /// variable selection in one of two forms, a string or an array, and converts between them on
    /// demand through the model's input descriptor.
    /// </summary>
    public class FactorialANOVARes : DataMiningAnalysis.Results
    {
        #region FieldsAndDefaults
        bool m_bVerticleIciclePlot;        
        bool m_bScaleTree;
        bool m_bAmalgamationSchedule;
        bool m_bGraphAmalgamationSchedule;
        bool m_bDistanceMatrix;
        bool m_bDescriptiveStatistics;
        bool m_bMatrix;
        bool m_bSaveClassifications;             
        bool m_bSortClusterMembership;        
        string[] m_list_DependentSecondVariable;
        string[] m_list_Inputs;
        /// <summary>
        /// Public and unserialized by name here; Inputs and InputsList set it to null whenever the
        /// array form becomes the current one.
        /// </summary>
        public string m_sInputs;
        /// <summary>
        /// Horizontal tree plot and rectangular branches start on, and the linkage distance starts
        /// at 1.0; every other flag starts off.
        /// </summary>
        private bool m_bHorizontalHierarchialTreePlot = true;
        private bool m_bRectangularBranches = true;        
        private double m_dLinkageDistanceNumUpDown = 1.0;
        #endregion
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // Stored so that InputDescriptor and the event arguments can reach the node's model
            // later.
            ParametersObject = pMainParametersObject;
            // The command is created anew on each wiring and, when executed, raises
            // event_ClusterMembershipInputsSelection.
            SelectClusterMembershipInputsCommand = new RelayCommand(ClusterMembershipInputsSelection);
        }
        #region CommandsAndHandlerEvents
        [XmlIgnore]
        public RelayCommand SelectClusterMembershipInputsCommand { get; private set; }
        
        
        public event EventHandler event_ClusterMembershipInputsSelection;

        public void ClusterMembershipInputsSelection(Object val)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler tmpEvent = event_ClusterMembershipInputsSelection;
            if (tmpEvent != null)
            {
                // The command parameter is passed as the sender, and the event arguments carry
                // ParametersObject rather than this Results object.
                tmpEvent(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion
        #region Visualization Tab

        public bool HorizontalHierarchialTreePlot
        {
            get
            {
                return m_bHorizontalHierarchialTreePlot;
            }
            set
            {
                m_bHorizontalHierarchialTreePlot = value;
                OnPropertyChanged("HorizontalHierarchialTreePlot");
            }
        }

        public bool VerticleIciclePlot
        {
            get
            {
                return m_bVerticleIciclePlot;
            }
            set
            {
                m_bVerticleIciclePlot = value;
                OnPropertyChanged("VerticleIciclePlot");
            }
        }
        public bool RectangularBranches
        {
            get
            {
                return m_bRectangularBranches;
            }
            set
            {
                m_bRectangularBranches = value;
                OnPropertyChanged("RectangularBranches");
            }
        }

        public bool ScaleTree
        {
            get
            {
                return m_bScaleTree;
            }
            set
            {
                m_bScaleTree = value;
                OnPropertyChanged("ScaleTree");
            }
        }

        #endregion
        #region Tables Tab

        public bool AmalgamationSchedule
        {
            get
            {
                return m_bAmalgamationSchedule;
            }
            set
            {
                m_bAmalgamationSchedule = value;
                OnPropertyChanged("AmalgamationSchedule");
            }
        }

        public bool GraphAmalgamationSchedule
        {
            get
            {
                return m_bGraphAmalgamationSchedule;
            }
            set
            {
                m_bGraphAmalgamationSchedule = value;
                OnPropertyChanged("GraphAmalgamationSchedule");
            }
        }

        public bool DistanceMatrix
        {
            get
            {
                return m_bDistanceMatrix;
            }
            set
            {
                m_bDistanceMatrix = value;
                OnPropertyChanged("DistanceMatrix");
            }
        }

        public bool DescriptiveStatistics
        {
            get
            {
                return m_bDescriptiveStatistics;
            }
            set
            {
                m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }

        public bool Matrix
        {
            get
            {
                return m_bMatrix;
            }
            set
            {
                m_bMatrix = value;
                OnPropertyChanged("Matrix");
            }
        }

        public bool SaveClassifications
        {
            get
            {
                return m_bSaveClassifications;
            }
            set
            {
                m_bSaveClassifications = value;
                OnPropertyChanged("SaveClassifications");
            }
        }

        public bool SortClusterMembership
        {
            get
            {
                return m_bSortClusterMembership;
            }
            set
            {
                m_bSortClusterMembership = value;
                OnPropertyChanged("SortClusterMembership");
            }
        }

        public double LinkageDistanceNumUpDown
        {
            get
            {
                return m_dLinkageDistanceNumUpDown;
            }
            set
            {
                m_dLinkageDistanceNumUpDown = value;
                OnPropertyChanged("LinkageDistanceNumUpDown");
            }
        }
        #endregion
        #region Dependent Second Variable List
        private TextDisplay m_FirstYDependentVariable = new TextDisplay();        
        [XmlIgnore]
        public TextDisplay FirstYDependentVariableDisplay
        {
            get
            {
                return m_FirstYDependentVariable;
            }
            set
            {
                m_FirstYDependentVariable = value;
                OnPropertyChanged("FirstYDependentVariableDisplay");
            }
        }
        

        public string[] DependentSecondVariableList
        {
            get
            {
                return m_list_DependentSecondVariable;
            }

            set
            {
                // Raises change notifications for a set of related property names but not for
                // DependentSecondVariableList itself.
                m_list_DependentSecondVariable = value;                
                OnPropertyChanged("EnableDependentCodeSelectionButton");
                OnPropertyChanged("EnableTargetDependent");
                OnPropertyChanged("DependentTargetList");
                OnPropertyChanged("IsDependentCodeSelected");
                OnPropertyChanged("DependentProfilerItemSource");
                OnPropertyChanged("OneDependentSelected");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("EnableContrastDependentvariable");
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }
        #endregion
        #region ReportsSerializationControl
        /// <summary>
        /// With the XML serializer's ShouldSerialize pattern, each override that returns false
        /// keeps its matching report member out of the saved XML for this node.
        /// </summary>
        public override bool ShouldSerializeSummary() { return false; }

        public override bool ShouldSerializeRiskEstimate() { return false; }

        public override bool ShouldSerializeBargraphOfPredictorImportance() { return false; }

        public override bool ShouldSerializePredictorImportance() { return false; }

        public override bool ShouldSerializeTreeGraphs() { return false; }

        public override bool ShouldSerializeTreeStructures() { return false; }

        public override bool ShouldSerializeStartTree() { return false; }

        public override bool ShouldSerializeEndTree() { return false; }

        public override bool ShouldSerializeAllSamples() { return false; }

        public override bool ShouldSerializePredictedValues() { return false; }

        public override bool ShouldSerializeObservedVsPredicted() { return false; }

        public override bool ShouldSerializeObservedVsResidual() { return false; }

        public override bool ShouldSerializeProbabilityPlotOfResiduals() { return false; }

        public override bool ShouldSerializeHistogramOfResiduals() { return false; }

        public override bool ShouldSerializePredictedVsResidual() { return false; }
        #endregion
        #region SerilizationMethods
        /// <summary>
        /// These overrides likewise keep the code-generation members out of the saved XML for this
        /// node.
        /// </summary>
        public override bool ShouldSerializePMML() { return false; }

        public override bool ShouldSerializeSVB() { return false; }

        public override bool ShouldSerializeCPP() { return false; }

        public override bool ShouldSerializeCSharp() { return false; }

        public override bool ShouldSerializeJava() { return false; }

        public override bool ShouldSerializeSAS() { return false; }

        public override bool ShouldSerializeSQLCSharp() { return false; }

        public override bool ShouldSerializeTeraData() { return false; }
        public override bool ShouldSerializeUDF() { return false; }
        /// <summary>
        /// Gives the DefaultText of a display, or an empty string when the display is null, so
        /// macro output never formats a null display.
        /// </summary>
        protected string MacroValue(TextDisplay td)
        {
            if (td != null)
            {
                return td.DefaultText;
            }
            else
            {
                return "";
            }
        }
        internal override InputDescriptorInfo InputDescriptor
        {
            get
            {
                // Stays null until WireCommands has set ParametersObject and that object's
                // ModelInterface exists.
                InputDescriptorInfo desc = null;
                if (ParametersObject != null &&
                    (ParametersObject as ViewModelMainBase).ModelInterface != null)
                {
                    // Queries the model for its input descriptor on every access; nothing is
                    // cached.
                    desc = (InputDescriptorInfo)(ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }
                return desc;
            }
        }

        public bool ShouldSerializeInputsList()
        {
            // In macro-recording mode the array is left out, and the quoted text from Inputs is
            // written instead.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string[] InputsList
        {
            get
            {
                // Converts lazily. When only the string form is present, it is parsed once into
                // the array and then cleared, so only one form is held. For example, after Inputs
                // is set, the first read here parses it, leaves m_sInputs null and keeps the
                // array. This path needs InputDescriptor, which is null until the node is wired.
                if (m_list_Inputs == null && m_sInputs != null)
                {
                    m_list_Inputs = InputDescriptor.VariablesStringToArray(m_sInputs);
                    m_sInputs = null;
                }
                return m_list_Inputs;
            }
            set
            {
                // Clearing the display and the string makes InputsDisplay rebuild from the new
                // array, and stops a stale string from being parsed over it later.
                m_InputsDisplay = null;
                m_sInputs = null;
                m_list_Inputs = value;
                OnPropertyChanged("Outlier1Visibility");
                OnPropertyChanged("InputsDisplay");
            }
        }

        public string Inputs
        {
            get
            {
                // In macro mode the value is the display text wrapped in double quotes; otherwise
                // it is the raw string, which is null once InputsList has parsed it or replaced
                // it.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", MacroValue(this.InputsDisplay));
                }
                else
                {
                    return m_sInputs;
                }
            }
            set
            {
                m_sInputs = value;
                // Dropping the array makes the next InputsList read parse this new string.
                m_list_Inputs = null;
            }

        }

        /// <summary>
        /// Starts as an empty display; it becomes null only through the InputsList setter, and is
        /// then rebuilt on its next read.
        /// </summary>
        private TextDisplay m_InputsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay InputsDisplay
        {
            get
            {
                // Rebuilds from InputsList, which may itself parse the stored string first. If
                // there are no inputs, this property stays null.
                if (m_InputsDisplay == null && InputsList != null)
                {
                    m_InputsDisplay = InputDescriptor.TextDisplayForVariables(InputsList);
                }
                return m_InputsDisplay;
            }

        }
        #endregion


    }

    #endregion

    #region Specifications
    /// <summary>
    /// Run settings for the node. Each enum setting appears twice: once directly, for
    /// serialization, and once as a list position marked XmlIgnore. The index setters also raise
    /// notifications for the enabled flags that depend on them.
    /// </summary>
    public class FactorialANOVASpecs : ANOVACommonSpecifications
    {
        #region FieldsAndDefaults
        private bool m_bMDDeletionMeanSubsitution;        
        /// <summary>
        /// Casewise deletion starts on and mean substitution off; both p and r start at 2; the
        /// distance measure starts at Euclidean, which is index 1 in DistanceMeasureIndex.
        /// </summary>
        private bool m_bMDDeletionCaseWise = true;
        private int m_ipNumUpDown = 2;
        private int m_irNumUpDown = 2;        
        private STACluster.CluInputFile m_InputFile;
        private bool m_bBatchProcessingAndReporting;
        private STACluster.CluCaseOrVariable m_ClusterCaseOrVariable;
        private STACluster.CluLinkageRule m_AmalgamationRule;
        private STACluster.CluDistanceMeasure m_DistanceMeasure = STACluster.CluDistanceMeasure.scCluEuclidean;
        #endregion
        #region ObsolongSpceRemoveFromXmlProject
        protected override string VariablesInternalUse
        {
            get
            {
                // In macro mode this gives the first-variable display text in double quotes;
                // otherwise the base class's stored variable string.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", MacroValue(this.FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }

        }
        #endregion
        #region CluFileObjects
        public STACluster.CluInputFile InputFile
        {
            get
            {
                return m_InputFile;
            }
            set
            {
                m_InputFile = value;
                OnPropertyChanged("InputFile");
            }
        }

        [XmlIgnore]
        public int InputFileIndex
        {
            get
            {
                // Maps the enum to a list position: raw data is 0 and distance matrix is 1. Any
                // other stored value throws, and so do RawDataEnabled and MDDeletionEnabled, which
                // read this property.
                switch (InputFile)
                {
                    case STACluster.CluInputFile.scCluRawData:
                        return 0;
                    case STACluster.CluInputFile.scCluDistanceMatrix:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Accepts only 0 or 1; any other value throws before any state changes or
                // notification is raised.
                switch (value)
                {
                    case 0:
                        InputFile = STACluster.CluInputFile.scCluRawData;
                        break;
                    case 1:
                        InputFile = STACluster.CluInputFile.scCluDistanceMatrix;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("InputFileIndex");
                // Both enabled flags are derived from the input file, so they are refreshed
                // whenever it changes.
                OnPropertyChanged("RawDataEnabled");
                OnPropertyChanged("MDDeletionEnabled");
            }
        }
        [XmlIgnore]
        public bool RawDataEnabled
        {
            get
            {
                // True only for raw data (index 0). The setter below ignores its value and only
                // raises a notification.
                if (this.InputFileIndex == 0)
                {
                    return true;
                }
                else return false;
            }
            set
            {
                OnPropertyChanged("RawDataEnabled");
            }
        }

        [XmlIgnore]
        public bool prEnabled
        {
            get
            {
                // Compares the list position from DistanceMeasureIndex with the integer value of
                // the Minkowski enum member. The setter ignores its value; DistanceMeasureIndex
                // raises the same notification when it changes.
                if (this.DistanceMeasureIndex == (int)STACluster.CluDistanceMeasure.Minkowski)
                {
                    return true;
                }
                else return false;
            }
            set
            {
                OnPropertyChanged("prEnabled");
            }
        }

        public bool MDDeletionCaseWise
        {
            get
            {
                return m_bMDDeletionCaseWise;
            }
            set
            {
                // Turning this on turns mean substitution off through that property's setter,
                // which does not recurse because it receives false. Turning it off leaves mean
                // substitution as it is, so both options can be off at once.
                if (value == true)
                {
                    this.MDDeletionMeanSubsitution = false;
                }
                m_bMDDeletionCaseWise = value;
                OnPropertyChanged("MDDeletionCaseWise");
                OnPropertyChanged("MDDeletionMeanSubsitution");
            }
        }
        public bool MDDeletionMeanSubsitution
        {
            get
            {
                return m_bMDDeletionMeanSubsitution;
            }
            set
            {
                // Mirror of MDDeletionCaseWise: turning this on clears casewise deletion, and
                // turning it off changes nothing else.
                if (value == true)
                {
                    this.MDDeletionCaseWise = false;
                }
                m_bMDDeletionMeanSubsitution = value;
                OnPropertyChanged("MDDeletionMeanSubsitution");
                OnPropertyChanged("MDDeletionCaseWise");
            }
        }

        [XmlIgnore]
        public bool MDDeletionEnabled
        {
            get
            {
                // False only when the input is a distance matrix (index 1).
                if (this.InputFileIndex == 1)
                {
                    return false;
                }
                else return true;
            }
            set
            {
                OnPropertyChanged("MDDeletionEnabled");
            }
        }




        public STACluster.CluCaseOrVariable ClusterCaseOrVariable
        {
            get
            {
                return m_ClusterCaseOrVariable;
            }
            set
            {
                m_ClusterCaseOrVariable = value;
                OnPropertyChanged("ClusterCaseOrVariable");
            }
        }

        [XmlIgnore]
        public int ClusterIndex
        {
            get
            {
                // Cases map to 0 and variables to 1; any other stored value throws.
                switch (ClusterCaseOrVariable)
                {
                    case STACluster.CluCaseOrVariable.scCluCases:
                        return 0;
                    case STACluster.CluCaseOrVariable.scCluVariables:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Accepts only 0 or 1; any other value throws before anything changes.
                switch (value)
                {
                    case 0:
                        ClusterCaseOrVariable = STACluster.CluCaseOrVariable.scCluCases;
                        break;
                    case 1:
                        ClusterCaseOrVariable = STACluster.CluCaseOrVariable.scCluVariables;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ClusterIndex");
            }
        }

        public STACluster.CluLinkageRule AmalgamationRule
        {
            get
            {
                return m_AmalgamationRule;
            }
            set
            {
                m_AmalgamationRule = value;
                OnPropertyChanged("AmalgamationRule");
            }

        }

        [XmlIgnore]
        public int AmalgamationRuleIndex
        {
            get
            {
                // Seven linkage rules map to positions 0 to 6, in the order listed here; the
                // setter below uses the same order. Any unlisted rule throws.
                switch (AmalgamationRule)
                {
                    case STACluster.CluLinkageRule.scCluSingle:
                        return 0;
                    case STACluster.CluLinkageRule.scCluComplete:
                        return 1;
                    case STACluster.CluLinkageRule.scCluUnweightedPairGroupAverage:
                        return 2;
                    case STACluster.CluLinkageRule.scCluWeightedPairGroupAverage:
                        return 3;
                    case STACluster.CluLinkageRule.scCluUnweightedPairGroupCentroid:
                        return 4;
                    case STACluster.CluLinkageRule.scCluWeightedPairGroupCentroid:
                        return 5;
                    case STACluster.CluLinkageRule.scCluWard:
                        return 6;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Same position order as the getter; for example, 6 selects Ward. Values outside 0
                // to 6 throw before any change.
                switch (value)
                {
                    case 0:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluSingle;
                        break;
                    case 1:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluComplete;
                        break;
                    case 2:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluUnweightedPairGroupAverage;
                        break;
                    case 3:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluWeightedPairGroupAverage;
                        break;
                    case 4:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluUnweightedPairGroupCentroid;
                        break;
                    case 5:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluWeightedPairGroupCentroid;
                        break;
                    case 6:
                        AmalgamationRule = STACluster.CluLinkageRule.scCluWard;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("AmalgamationRuleIndex");
            }
        }

        public STACluster.CluDistanceMeasure DistanceMeasure
        {
            get
            {
                return m_DistanceMeasure;
            }
            set
            {
                m_DistanceMeasure = value;
                OnPropertyChanged("DistanceMeasure");
            }

        }

        [XmlIgnore]
        public int DistanceMeasureIndex
        {
            get
            {
                // Seven measures map to positions 0 to 6. The default, Euclidean, gives 1;
                // Minkowski gives 4.
                switch (DistanceMeasure)
                {
                    case STACluster.CluDistanceMeasure.scCluChebychev:
                        return 0;
                    case STACluster.CluDistanceMeasure.scCluEuclidean:
                        return 1;
                    case STACluster.CluDistanceMeasure.scCluSquaredEuclidean:
                        return 2;
                    case STACluster.CluDistanceMeasure.Mahalanobis:
                        return 3;
                    case STACluster.CluDistanceMeasure.Minkowski:
                        return 4;
                    case STACluster.CluDistanceMeasure.PatternDifference:
                        return 5;
                    case STACluster.CluDistanceMeasure.scCluPower:
                        return 6;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Same order as the getter; for example, 4 selects Minkowski. Values outside 0 to
                // 6 throw before any change.
                switch (value)
                {
                    case 0:
                        DistanceMeasure = STACluster.CluDistanceMeasure.scCluChebychev;
                        break;
                    case 1:
                        DistanceMeasure = STACluster.CluDistanceMeasure.scCluEuclidean;
                        break;
                    case 2:
                        DistanceMeasure = STACluster.CluDistanceMeasure.scCluSquaredEuclidean;
                        break;
                    case 3:
                        DistanceMeasure = STACluster.CluDistanceMeasure.Mahalanobis;
                        break;
                    case 4:
                        DistanceMeasure = STACluster.CluDistanceMeasure.Minkowski;
                        break;
                    case 5:
                        DistanceMeasure = STACluster.CluDistanceMeasure.PatternDifference;
                        break;
                    case 6:
                        DistanceMeasure = STACluster.CluDistanceMeasure.scCluPower;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("DistanceMeasureIndex");
                // prEnabled depends on the distance measure, so its binding is told to re-read.
                OnPropertyChanged("prEnabled");
            }
        }
        public int pNumUpDown
        {
            get { return m_ipNumUpDown; }
            set
            {
                m_ipNumUpDown = value;
                OnPropertyChanged("pNumUpDown");
            }

        }
        public int rNumUpDown
        {
            get { return m_irNumUpDown; }
            set
            {
                m_irNumUpDown = value;
                OnPropertyChanged("rNumUpDown");
            }
        }
        public bool BatchProcessingAndReporting
        {
            get
            {
                return m_bBatchProcessingAndReporting;
            }
            set
            {
                m_bBatchProcessingAndReporting = value;
                OnPropertyChanged("BatchProcessingAndReporting");

            }
        }
        #endregion


    }
    #endregion
}
