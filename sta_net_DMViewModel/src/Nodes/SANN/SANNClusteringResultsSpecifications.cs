/*
 * Holds the result-output choices of the clustering neural network analysis as bindable
 * properties. Each setter stores its value and raises a change notification, and paired
 * ShouldSerialize methods limit XML output to values that differ from their defaults, with a few
 * values written every time. The predictions variable selection is kept in one of three forms: a
 * raw string, a parsed array and a display text. These are converted lazily through the input
 * descriptor taken from the parameters object. The training graph and error flags are not stored
 * here but forwarded to the SANNClusteringSpecifications reached through ViewModelSpecifications,
 * and WireCommands must run before PredictionsVariableCommand exists.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    #region MLPViewModelResultsSpecifications
    /// <summary>
    /// Extends the general results specifications with clustering-only output options; the field
    /// initializers give the choices a fresh node starts with, Summary and winning neuron
    /// activation on and everything else off.
    /// </summary>
    public class SANNClusteringResultsSpecifications : SANNGeneralResultsSpecifications
    {
        #region General Page
        private bool m_bIncludeInputs = false;
        private bool m_bIncludeWinningNeuronPosition = false;
        private bool m_bIncludeWinningNeuronActivation = true;
        private bool m_bIncludeVariables = false;
        public bool IncludeInputs
        {
            get { return m_bIncludeInputs; }
            set
            {
                m_bIncludeInputs = value;
                OnPropertyChanged("IncludeInputs");
            }
        }
        public bool IncludeWinningNeuronPosition
        {
            get { return m_bIncludeWinningNeuronPosition; }
            set
            {
                m_bIncludeWinningNeuronPosition = value;
                OnPropertyChanged("IncludeWinningNeuronPosition");
            }
        }
        public bool IncludeWinningNeuronActivation
        {
            get { return m_bIncludeWinningNeuronActivation; }
            set
            {
                m_bIncludeWinningNeuronActivation = value;
                OnPropertyChanged("IncludeWinningNeuronActivation");
            }
        }
        public bool IncludeVariables
        {
            get { return m_bIncludeVariables; }
            set
            {
                m_bIncludeVariables = value;
                OnPropertyChanged("IncludeVariables");
            }
        }
        /// <summary>
        /// Derived from IncludeVariablesList: false when the list is null or empty, true otherwise.
        /// The setter stores nothing and only raises the notification, so a binding can be told to
        /// re-read the value.
        /// </summary>
        [XmlIgnore]
        public bool IncludeVariablesIsEnabled
        {
            get
            {
                if (IncludeVariablesList == null || IncludeVariablesList.Count == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                OnPropertyChanged("IncludeVariablesIsEnabled");
            }
        }
        /// <summary>
        /// Overridden so that replacing the list also refreshes IncludeVariablesIsEnabled, whose
        /// value depends on it; the list itself is stored by the base class.
        /// </summary>
        [XmlIgnore]
        public override List<string> IncludeVariablesList
        {
            get
            {
                return base.IncludeVariablesList;
            }
            set
            {
                base.IncludeVariablesList = value;
                OnPropertyChanged("IncludeVariablesIsEnabled");
            }
        }
        #endregion

        #region Output Documents
        private bool m_bSummary = true;
        public bool Summary
        {
            get { return m_bSummary; }
            set
            {
                m_bSummary = value;
                OnPropertyChanged("Summary");
            }
        }
        private bool m_bPredictions = false;
        public bool Predictions
        {
            get { return m_bPredictions; }
            set
            {
                m_bPredictions = value;
                OnPropertyChanged("Predictions");
            }
        }
        private bool m_bWeights = false;
        public bool Weights
        {
            get { return m_bWeights; }
            set
            {
                m_bWeights = value;
                OnPropertyChanged("Weights");
            }
        }
        private bool m_bDataStatistics = false;
        public bool DataStatistics
        {
            get { return m_bDataStatistics; }
            set
            {
                m_bDataStatistics = value;
                OnPropertyChanged("DataStatistics");
            }
        }
        private bool m_bFrequency = false;
        public bool Frequency
        {
            get { return m_bFrequency; }
            set
            {
                m_bFrequency = value;
                OnPropertyChanged("Frequency");
            }
        }
        private bool m_bFrequencyGraphs = false;
        public bool FrequencyGraphs
        {
            get { return m_bFrequencyGraphs; }
            set
            {
                m_bFrequencyGraphs = value;
                OnPropertyChanged("FrequencyGraphs");
            }
        }
        private bool m_bActivations = false;
        public bool Activations
        {
            get { return m_bActivations; }
            set
            {
                m_bActivations = value;
                OnPropertyChanged("Activations");
            }
        }
        private bool m_bActivationsGraphs = false;
        public bool ActivationsGraphs
        {
            get { return m_bActivationsGraphs; }
            set
            {
                m_bActivationsGraphs = value;
                OnPropertyChanged("ActivationsGraphs");
            }
        }
        /// <summary>
        /// Defaults to 1 and, unlike the flags above, is written to XML whatever its value.
        /// </summary>
        private int m_iDatacase = 1;
        public int Datacase
        {
            get { return m_iDatacase; }
            set
            {
                m_iDatacase = value;
                OnPropertyChanged("Datacase");
            }
        }
        /// <summary>
        /// Built in WireCommands rather than at construction and excluded from XML, so a
        /// deserialized or copied object has no command until WireCommands runs again.
        /// </summary>
        [XmlIgnore]
        public RelayCommand PredictionsVariableCommand { get; set; }
        /// <summary>
        /// Forwards a request to pick the predictions variable to the clustering model interface,
        /// wrapping this object in the event arguments. It does nothing unless IncludeVariables is
        /// on and, when a parameters object is present, unless the downstream output document is
        /// the predictions document or Predictions is checked. For example, with IncludeVariables
        /// on, downstream output scSummary and Predictions off, it returns without forwarding.
        /// </summary>
        public void PredictionsVariableCommandMethod(object val)
        {
            if (IncludeVariables == false)
            {
                return;
            }
            if (ParametersObject != null)
            {
                // The output document type is read by reflection, so the parameters object needs a
                // public OutputDocumentType property of type SANNClusteringOutputDocumentTypes, as
                // SANNClustering has.
                SANNClusteringOutputDocumentTypes parametersOutputDocumentType = (SANNClusteringOutputDocumentTypes)ParametersObject.GetType().GetProperty("OutputDocumentType", typeof(SANNClusteringOutputDocumentTypes)).GetValue(ParametersObject, null);
                if (parametersOutputDocumentType != SANNClusteringOutputDocumentTypes.scPredictions && Predictions == false)
                {
                    return;
                }
            }
            // Nothing is forwarded when the view model specifications are not clustering
            // specifications or have no model interface.
            SANNClusteringSpecifications cs = ViewModelSpecifications as SANNClusteringSpecifications;
            if (cs != null && cs.SANNModelInterface != null)
            {
                cs.SANNModelInterface.PredictionsVariableCommand(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Raw variable string as loaded from XML or set by a macro; it is cleared once
        /// PredictionsVariableList parses it.
        /// </summary>
        private string m_PredictionsVariableMacroString;
        /// <summary>
        /// While macro recording is flagged, the getter rebuilds a quoted string from the display
        /// text, so a display text Var1 yields "Var1" with the quotes, and a missing display yields
        /// just two quote characters. Otherwise it returns the raw string, which is null after
        /// parsing. Setting it discards the parsed list and the display, so both are rebuilt from
        /// the new string on the next read.
        /// </summary>
        public string PredictionsVariable
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", PredictionsVariableDisplay == null ? "" : PredictionsVariableDisplay.DefaultText);
                }
                return m_PredictionsVariableMacroString;
            }
            set
            {
                m_PredictionsVariableMacroString = value;
                m_PredictionsVariableList = null;
                m_PredictionsVariableDisplay = null;
                OnPropertyChanged("PredictionsVariable");
                OnPropertyChanged("PredictionsVariableList");
                OnPropertyChanged("PredictionsVariableDisplay");
            }
        }
        /// <summary>
        /// The parsed list is left out of macro recordings, where PredictionsVariable carries the
        /// selection as text instead.
        /// </summary>
        public bool ShouldSerializePredictionsVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        private string[] m_PredictionsVariableList;
        /// <summary>
        /// Parses the raw string into variable names on first read, but only once an input
        /// descriptor is reachable; until then it returns null and the raw string is kept. After
        /// parsing, the raw string is dropped so the array is the single source. Assigning an array
        /// directly clears both the raw string and the cached display.
        /// </summary>
        public string[] PredictionsVariableList
        {
            get
            {
                if (m_PredictionsVariableList == null && m_PredictionsVariableMacroString != null && InputDescriptor != null)
                {
                    m_PredictionsVariableList = InputDescriptor.VariablesStringToArray(m_PredictionsVariableMacroString);
                    m_PredictionsVariableMacroString = null;
                }
                return m_PredictionsVariableList;
            }
            set
            {
                m_PredictionsVariableDisplay = null;
                m_PredictionsVariableMacroString = null;
                m_PredictionsVariableList = value;
                OnPropertyChanged("PredictionsVariableList");
                OnPropertyChanged("PredictionsVariableDisplay");
            }
        }
        /// <summary>
        /// Cached display text; it starts as an empty TextDisplay and is rebuilt from
        /// PredictionsVariableList through the input descriptor after either the string or the list
        /// is replaced.
        /// </summary>
        private TextDisplay m_PredictionsVariableDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay PredictionsVariableDisplay
        {
            get
            {
                if (m_PredictionsVariableDisplay == null && PredictionsVariableList != null)
                {
                    m_PredictionsVariableDisplay = InputDescriptor.TextDisplayForVariables(PredictionsVariableList);
                }
                return m_PredictionsVariableDisplay;
            }
        }
        /// <summary>
        /// Asks the model interface of the parameters object, treated as a ViewModelMainBase, for
        /// its input descriptor. The result is null when there is no parameters object or no model
        /// interface, which defers parsing in PredictionsVariableList.
        /// </summary>
        protected InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo descriptor = null;
                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                {
                    descriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }
                return descriptor;
            }
        }
        /// <summary>
        /// The methods below follow the XmlSerializer ShouldSerialize convention, where a property
        /// is written only when its method returns true. Flags that default to false are written
        /// when true; IncludeWinningNeuronActivation and Summary default to true and are written
        /// when false.
        /// </summary>
        public virtual bool ShouldSerializeIncludeInputs()
        {
            return IncludeInputs;
        }
        public virtual bool ShouldSerializeIncludeWinningNeuronPosition()
        {
            return IncludeWinningNeuronPosition;
        }
        public virtual bool ShouldSerializeIncludeWinningNeuronActivation()
        {
            return !IncludeWinningNeuronActivation;
        }
        public virtual bool ShouldSerializeIncludeVariables()
        {
            return IncludeVariables;
        }
        public virtual bool ShouldSerializeSummary()
        {
            return !Summary;
        }
        public virtual bool ShouldSerializePredictions()
        {
            return Predictions;
        }
        public virtual bool ShouldSerializeWeights()
        {
            return Weights;
        }
        public virtual bool ShouldSerializeDataStatistics()
        {
            return DataStatistics;
        }
        public virtual bool ShouldSerializeFrequency()
        {
            return Frequency;
        }
        public virtual bool ShouldSerializeFrequencyGraphs()
        {
            return FrequencyGraphs;
        }
        public virtual bool ShouldSerializeActivations()
        {
            return Activations;
        }
        public virtual bool ShouldSerializeActivationsGraphs()
        {
            return ActivationsGraphs;
        }
        /// <summary>
        /// Datacase is written on every save, whatever its value.
        /// </summary>
        public virtual bool ShouldSerializeDatacase()
        {
            return true;
        }
        /// <summary>
        /// The predictions variable string is written only when both Predictions and
        /// IncludeVariables are on; otherwise a reloaded object keeps a null raw string.
        /// </summary>
        public virtual bool ShouldSerializePredictionsVariable()
        {
            return (Predictions && IncludeVariables);
        }
        private bool m_bSelectAllNeurons = true;
        public bool SelectAllNeurons
        {
            get { return m_bSelectAllNeurons; }
            set
            {
                m_bSelectAllNeurons = value;
                OnPropertyChanged("SelectAllNeurons");
            }
        }
        private bool m_bKohonenSpreadsheet = false;
        public bool KohonenSpreadsheet
        {
            get { return m_bKohonenSpreadsheet; }
            set
            {
                m_bKohonenSpreadsheet = value;
                OnPropertyChanged("KohonenSpreadsheet");
            }
        }
        private bool m_bKohonenPlot = false;
        public bool KohonenPlot
        {
            get { return m_bKohonenPlot; }
            set
            {
                m_bKohonenPlot = value;
                OnPropertyChanged("KohonenPlot");
            }
        }
        public virtual bool ShouldSerializeSelectAllNeurons()
        {
            // Written only when false, because the default value is true.
            return !SelectAllNeurons;
        }
        public virtual bool ShouldSerializeKohonenSpreadsheet()
        {
            return KohonenSpreadsheet;
        }
        public virtual bool ShouldSerializeKohonenPlot()
        {
            return KohonenPlot;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Runs the base wiring first, then builds the predictions variable command bound to
        /// PredictionsVariableCommandMethod.
        /// </summary>
        public override void WireCommands(Object mainparameters)
        {
            base.WireCommands(mainparameters);
            PredictionsVariableCommand = new RelayCommand(PredictionsVariableCommandMethod);
        }
        /// <summary>
        /// Always reported enabled for clustering; the setter stores nothing and only raises the
        /// notification.
        /// </summary>
        [XmlIgnore]
        public override bool TrainingErrorGraphIsEnabled
        {
            get
            {
                return true;
            }
            set
            {
                OnPropertyChanged("TrainingErrorGraphIsEnabled");
            }
        }
        /// <summary>
        /// Stored in the clustering specifications as DisplayRealTimeTrainingGraph rather than
        /// here. It reads false, and writes are dropped, when ViewModelSpecifications is not a
        /// SANNClusteringSpecifications. The setter also raises TrainError and TestError so views
        /// bound to those re-read them.
        /// </summary>
        public override bool TrainingErrorGraph
        {
            get
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs == null)
                {
                    return false;
                }
                return specs.DisplayRealTimeTrainingGraph;
            }
            set
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs != null)
                {
                    specs.DisplayRealTimeTrainingGraph = value;
                }
                OnPropertyChanged("TrainingErrorGraph");
                OnPropertyChanged("TrainError");
                OnPropertyChanged("TestError");
            }
        }
        /// <summary>
        /// Excluded from XML here because the value is persisted by the specifications as
        /// DisplayTrainError; the same read and write rules as TrainingErrorGraph apply.
        /// </summary>
        [XmlIgnore]
        public override bool TrainError
        {
            get
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs == null)
                {
                    return false;
                }
                return specs.DisplayTrainError;
            }
            set
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs != null)
                {
                    specs.DisplayTrainError = value;
                }
                OnPropertyChanged("TrainError");
            }
        }
        /// <summary>
        /// Works like TrainError, backed by DisplayTestError of the clustering specifications.
        /// </summary>
        [XmlIgnore]
        public override bool TestError
        {
            get
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs == null)
                {
                    return false;
                }
                return specs.DisplayTestError;
            }
            set
            {
                SANNClusteringSpecifications specs = ViewModelSpecifications as SANNClusteringSpecifications;
                if (specs != null)
                {
                    specs.DisplayTestError = value;
                }
                OnPropertyChanged("TestError");
            }
        }
        #endregion
    }
    #endregion
}
