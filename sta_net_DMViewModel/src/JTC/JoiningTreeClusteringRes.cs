/*
 * Holds the output options a user picks for joining tree clustering results, and every setter
 * raises a change notification so bound views update. Once WireCommands has stored the owning view
 * model as ParametersObject, the Specs, CommandsInterface and InputDescriptor properties reach
 * back through it: to its quick specifications, to its model interface for the cluster-membership
 * dialog command, and to the model's input descriptor. The selected inputs exist in three linked
 * forms: a raw string, a parsed array and a display object. Each form is rebuilt lazily from the
 * one before and is cleared when an earlier form changes. While macro recording is flagged, some
 * members are left out of the XML or written as quoted display text instead.
 */
using System;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include;

using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// Derives from the shared data-mining Results base, which supplies ParametersObject,
    /// OnPropertyChanged, IsFlagSet and the virtual ShouldSerialize methods overridden below. An
    /// instance cannot reach the model until WireCommands has run.
    /// </summary>
    public class JoiningTreeClusteringRes : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results
    {
        #region Members

        /// <summary>
        /// The horizontal tree plot and rectangular branches options start on, and every other
        /// output option below starts off.
        /// </summary>
        private bool m_bHorizontalHierarchialTreePlot = true;
        private bool m_bRectangularBranches = true; 
        private bool m_bVerticleIciclePlot;
        private bool m_bScaleTree;
        private bool m_bAmalgamationSchedule;
        private bool m_bGraphAmalgamationSchedule;
        private bool m_bDistanceMatrix;
        private bool m_bDescriptiveStatistics;
        private bool m_bMatrix;
        private bool m_bSaveClassifications;
        private bool m_bSummary;
        private bool m_bSortClusterMembership;

        /// <summary>
        /// The linkage distance starts at 10 until the user or deserialized XML changes it.
        /// </summary>
        private double m_dlinkageDistance = 10;

        /// <summary>
        /// Starts as an empty display object rather than null, so bindings have something to read
        /// before any variable is chosen.
        /// </summary>
        private TextDisplay m_FirstYDependentVariable = new TextDisplay();

        private String[] m_list_DependentSecondVariable;
        #endregion

        #region Constructors
        /// <summary>
        /// Must run before the command, Specs or CommandsInterface are used. It stores the owning
        /// view model that those properties cast from, and it creates the relay command that
        /// forwards to InputsToClusterMembershipSelection.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            this.InputsToClusterMembershipCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(InputsToClusterMembershipSelection);
        }

        /// <summary>
        /// Resolved again on each read rather than stored. Returns null when no parameters object
        /// is wired, when that object is not a DataMiningViewModelMainBase, or when its quick
        /// specifications are not a JoiningTreeClusteringSpecs.
        /// </summary>
        [XmlIgnore]
        public JoiningTreeClusteringSpecs Specs
        {
            get
            {
                JoiningTreeClusteringSpecs specs = null;
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase dataminingmodel = ParametersObject as DataMiningViewModelMainBase;
                    if (dataminingmodel != null)
                        specs = dataminingmodel.QuickSpecifications as JoiningTreeClusteringSpecs;
                }
                return specs;
            }
        }

        /// <summary>
        /// Resolved the same way on each read. Null unless the wired object is a ViewModelMainBase
        /// whose ModelInterface implements IJoiningTreeClusteringModel.
        /// </summary>
        IJoiningTreeClusteringModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is ViewModelMainBase)
                {
                    ViewModelMainBase viewModel = ParametersObject as ViewModelMainBase;

                    if (viewModel.ModelInterface != null)
                        return viewModel.ModelInterface as IJoiningTreeClusteringModel;
                }
                return null;
            }
        }
        #endregion

        #region COMMANDS

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand InputsToClusterMembershipCommand { get; private set; }

        /// <summary>
        /// When no clustering model interface resolves, the command silently does nothing.
        /// Otherwise the command argument and an event-args wrapper around the parameters object go
        /// to the model's dialog method.
        /// </summary>
        public void InputsToClusterMembershipSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_InputsToClusterMembershipDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Properties

        
        public bool HorizontalHierarchialTreePlot
        {
            get
            {
                return this.m_bHorizontalHierarchialTreePlot;
            }
            set
            {
                this.m_bHorizontalHierarchialTreePlot = value;
                OnPropertyChanged("HorizontalHierarchialTreePlot");
            }
        }

        public bool VerticleIciclePlot
        {
            get
            {
                return this.m_bVerticleIciclePlot;
            }
            set
            {
                this.m_bVerticleIciclePlot = value;
                OnPropertyChanged("VerticleIciclePlot");
            }
        }

        public bool RectangularBranches
        {
            get
            {
                return this.m_bRectangularBranches;
            }
            set
            {
                this.m_bRectangularBranches = value;
                OnPropertyChanged("RectangularBranches");
            }
        }
        
        public bool ScaleTree
        {
            get
            {
                return this.m_bScaleTree;
            }
            set
            {
                this.m_bScaleTree = value;
                OnPropertyChanged("ScaleTree");
            }
        }
        public bool AmalgamationSchedule
        {
            get
            {
                return this.m_bAmalgamationSchedule;
            }
            set
            {
                this.m_bAmalgamationSchedule = value;
                OnPropertyChanged("AmalgamationSchedule");
            }
        }
        public bool GraphAmalgamationSchedule
        {
            get
            {
                return this.m_bGraphAmalgamationSchedule;
            }
            set
            {
                this.m_bGraphAmalgamationSchedule = value;
                OnPropertyChanged("GraphAmalgamationSchedule");               
            }
        }
        public bool DistanceMatrix
        {
            get
            {
                return this.m_bDistanceMatrix;
            }
            set
            {
                this.m_bDistanceMatrix = value;
                OnPropertyChanged("DistanceMatrix");
            }
        }
        public bool DescriptiveStatistics
        {
            get
            {
                return this.m_bDescriptiveStatistics;
            }
            set
            {
                this.m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }
        public bool Matrix
        {
            get
            {
                return this.m_bMatrix;
            }
            set
            {
                this.m_bMatrix = value;
                OnPropertyChanged("Matrix");
            }
        }
        public bool SaveClassifications
        {
            get
            {
                return this.m_bSaveClassifications;
            }
            set
            {
                this.m_bSaveClassifications = value;
                OnPropertyChanged("SaveClassifications");
            }
        }
        public bool Summary
        {
            get
            {
                return this.m_bSummary;
            }
            set
            {
                this.m_bSummary = value;
                OnPropertyChanged("Summary");
            }
        }

        public bool SortClusterMembership
        {
            get
            {
                return this.m_bSortClusterMembership;
            }
            set
            {
                this.m_bSortClusterMembership = value;
                OnPropertyChanged("SortClusterMembership");
            }
        }

        
        /// <summary>
        /// XmlSerializer uses property names as element names by default, so renaming this or any
        /// other saved property changes the XML that existing saves and node defaults contain.
        /// </summary>
        public double linkageDistance
        {
            get { return m_dlinkageDistance; }
            set {
                m_dlinkageDistance = value;
                OnPropertyChanged("linkageDistance");
            }
        }
  
        /// <summary>
        /// XmlIgnore keeps this display object out of saved XML. The setter replaces the whole
        /// object and notifies bindings.
        /// </summary>
        [XmlIgnore]
        public TextDisplay FirstYDependentVariableDisplay
        {
            get
            {
                return this.m_FirstYDependentVariable;
            }
            set
            {
                this.m_FirstYDependentVariable = value;
                OnPropertyChanged("FirstYDependentVariableDisplay");
            }
        }

        /// <summary>
        /// Storing the list recomputes nothing here. It only raises notifications for ten other
        /// property names, so anything bound to those names on this object reads them again.
        /// </summary>
        public String[] DependentSecondVariableList
        {
            get
            {
                return this.m_list_DependentSecondVariable;
            }
            set
            {
                this.m_list_DependentSecondVariable = value;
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

        /// <summary>
        /// True only when Specs resolves and its ClusterIndex is 1 (scCluVariables). With no specs,
        /// or with cases (0), it is false. ClusterIndex throws for any other enum value, so this
        /// getter can throw as well.
        /// </summary>
        [XmlIgnore]
        public bool InputsToClusterEnabled
        {
            get
            {
                if (Specs != null)
                {
                     if (Specs.ClusterIndex == 0)
                         return false;
                     else
                         return true;
                }
                else
                {
                    return false;
                }
            }
            // The assigned value is ignored. Assigning anything only raises the notification, so
            // bindings re-evaluate the getter above.
            set
            {
                OnPropertyChanged("InputsToClusterEnabled");
            }
        }

        #endregion

        #region Serialization
        
        //Following pairs (MemberName, BooleanStatement) serialize or not to XML on a per member basis

        public override Boolean ShouldSerializeRiskEstimate() { return false; }
        /// <summary>
        /// Each of these overrides returns false, so XmlSerializer omits the matching inherited
        /// result options (tree, residual, deployment-code outputs and the rest) from this node's
        /// XML.
        /// </summary>
        public override Boolean ShouldSerializeBargraphOfPredictorImportance() { return false; }
        public override Boolean ShouldSerializePredictorImportance() { return false; }
        public override Boolean ShouldSerializeTreeGraphs() { return false; }
        public override Boolean ShouldSerializeTreeStructures() { return false; }
        public override Boolean ShouldSerializeStartTree() { return false; }
        public override Boolean ShouldSerializeEndTree() { return false; }
        public override Boolean ShouldSerializeAllSamples() { return false; }
        public override Boolean ShouldSerializePredictedValues() { return false; }
        public override Boolean ShouldSerializeObservedVsPredicted() { return false; }
        public override Boolean ShouldSerializeObservedVsResidual() { return false; }
        public override Boolean ShouldSerializeProbabilityPlotOfResiduals() { return false; }
        public override Boolean ShouldSerializeHistogramOfResiduals() { return false; }
        public override Boolean ShouldSerializePredictedVsResidual() { return false; }
        public override Boolean ShouldSerializePMML() { return false; }
        public override Boolean ShouldSerializeSVB() { return false; }
        public override Boolean ShouldSerializeCPP() { return false; }
        public override Boolean ShouldSerializeCSharp() { return false; }
        public override Boolean ShouldSerializeJava() { return false; }
        public override Boolean ShouldSerializeSAS() { return false; }
        public override Boolean ShouldSerializeSQLCSharp() { return false; }
        public override Boolean ShouldSerializeTeraData() { return false; }
        public override Boolean ShouldSerializeUDF() { return false; }
        #endregion

        #region Macro Sensitive Display Value

        /// returns the default label text of the display, or an empty string
        protected String MacroValue(TextDisplay td)
        {
            // Tolerates null, so the macro formatting in Inputs works even when no display object
            // exists.
            if (td != null)
                return td.DefaultText;

            return "";
        }
        #endregion

        #region Input Serialization
        /// <summary>
        /// Asks the model on every read and returns null when no parameters object or model
        /// interface is wired. The casts assume the parameters object is a ViewModelMainBase and
        /// that the model returns an InputDescriptorInfo; otherwise they throw
        /// InvalidCastException.
        /// </summary>
        internal override InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo res = null;
                if (this.ParametersObject != null && ((ViewModelMainBase)this.ParametersObject).ModelInterface != null)
                    res = (InputDescriptorInfo)((ViewModelMainBase)this.ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                return res;
            }
        }

        /// sensitive support for Macros
        /// "MainViewModelMacro"
        public Boolean ShouldSerializeInputsList()
        {
            // While macro recording is flagged, XmlSerializer omits InputsList, so the recorded
            // XML carries the inputs only through the quoted Inputs text.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// The array and the string are never both kept as the current value: setting either one
        /// clears the other, and parsing the string clears the string.
        /// </summary>
        String[] m_list_Inputs;
        public string m_sInputs;
        public String[] InputsList
        {
            get
            {
                // Parses a pending string once and then drops it, so later reads use the array and
                // Inputs no longer returns that string. InputDescriptor is dereferenced here, so
                // it must resolve whenever a string is pending.
                if (m_list_Inputs == null && m_sInputs != null)
                {
                    m_list_Inputs = InputDescriptor.VariablesStringToArray(m_sInputs);
                    m_sInputs = null;
                }
                return m_list_Inputs;
            }
            set
            {
                // Clearing the cached display makes InputsDisplay rebuild from the new list on its
                // next read, and the notification prompts that read.
                this.m_InputsDisplay = null;
                m_sInputs = null;
                m_list_Inputs = value;
                OnPropertyChanged("InputsDisplay");
            }
        }

        public String Inputs
        {
            get
            {
                // During macro recording this returns the display's default text wrapped in double
                // quotes; for example, text x1 becomes "x1". Otherwise it returns the stored raw
                // string.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(InputsDisplay));
                return m_sInputs;
            }
            set
            {
                // Clearing the array forces InputsList to parse this string again on its next
                // read.
                m_sInputs = value;
                m_list_Inputs = null;
            }
        }

        /// <summary>
        /// Starts non-null, so until InputsList is assigned, InputsDisplay returns this empty
        /// object instead of one built from parsed inputs.
        /// </summary>
        private TextDisplay m_InputsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay InputsDisplay
        {
            get
            {
                // Builds the display only when the cache was cleared and a list exists. Reading
                // InputsList here can itself parse a pending string first.
                if (m_InputsDisplay == null && InputsList != null)
                {
                    m_InputsDisplay = InputDescriptor.TextDisplayForVariables(InputsList);
                }
                return m_InputsDisplay;
            }
        }
        #endregion Input Serialization
    }
}
