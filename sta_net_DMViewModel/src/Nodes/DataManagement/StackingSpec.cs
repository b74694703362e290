/*
 * Holds the stacking node's settings for binding: the variables to stack, the names of the value
 * and code output variables, and layout and type options. The owning node wires itself in through
 * WireCommands so the select-variables command can reach the stacking model; before that the
 * command is null and Model returns null. While the macro-recording flag, copied in by the owning
 * node before serializing, is set, Variables and the two names return quoted macro literals. The
 * node's Validate rejects a null or empty Variables value.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// This class provides data binding for the wpf control.
    /// </summary>
    public class StackingSpec : ViewModelBase
    {
        private TextDisplay m_VariableDisplay = null;
        private string m_DestinationVariableName;
        private string m_CodeVariableName;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StackingSpec()
        {
            // These needs to be initialized here for proper defaults.
            this.DestinationVariableName = Resource.ID_STACKING_Value;
            // The two output names default to resource strings and MultipleSeriesStack to 1; set
            // through its property, SeparateOutputVariablesByType already raises a change
            // notification here.
            this.CodeVariableName = Resource.ID_STACKING_Code;
            this.MultipleSeriesStack = 1;
            this.OmitMD = true;
            this.CreateTextVariable = false;
            this.InterleaveOutput = true;
            this.IncludeUnstackedVariables = true;
            this.SeparateOutputVariablesByType = false;
            this.CreateOutputVariablesOfAllTypes = false;
        }

        /// <summary>
        /// Connects the relay commands.
        /// </summary>
        public void WireCommands(Object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;

            // The command is XmlIgnore and is rebuilt on each call, so a deserialized instance
            // needs this call before binding.
            SelectVariablesCommand = new RelayCommand(new Action<object>(SelectVariables));
        }

        /// <summary>
        /// This is interface to the IModel interface instance.
        /// </summary>
        protected IStackingModel Model
        {
            get
            {
                // Null unless the owner is a ViewModelMainBase with a model interface that is an
                // IStackingModel.
                if (this.ParametersObject != null &&
                    this.ParametersObject is ViewModelMainBase &&
                    (this.ParametersObject as ViewModelMainBase).ModelInterface != null)
                    return (this.ParametersObject as ViewModelMainBase).ModelInterface as IStackingModel;
                else
                    return null;
            }
        }

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
        public void SelectVariables(object val)
        {
            // Forwards to the model's Variables handler with this instance; does nothing without a
            // model.
            if (Model != null)
                Model.Variables(val, new ViewModelEventArgs(this));
        }

        /// <summary>
        /// Variable Display.
        /// </summary>
        [XmlIgnore]
        public TextDisplay VariableDisplay
        {
            get
            {
                // Created on first read, so the getter never returns null.
                if (m_VariableDisplay == null)
                    m_VariableDisplay = new TextDisplay();
                return m_VariableDisplay;
            }
            set
            {
                m_VariableDisplay = value;
                OnPropertyChanged("VariableDisplay");
            }
        }

        /// <summary>
        /// Serialization.
        /// </summary>
        public string Variables
        {
            get
            {
                // In macro mode ShortText is returned between quotes as it stands.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.VariableDisplay.ShortText);
                else
                    return this.VariableDisplay.ShortText;
            }
            set
            {
                // The same string is passed for all three TextDisplay arguments, and the
                // VariableDisplay setter raises the change notification.
                this.VariableDisplay = new TextDisplay(value, value, value);
            }
        }

        private string MacroString(string val)
        {
            if (val == null) return null;
            // Doubles embedded quotes and wraps the result, so Val"1 becomes "Val""1"; null passes
            // through as null.
            return string.Format("\"{0}\"", val.Replace("\"", "\"\""));
        }

        public string DestinationVariableName
        {
            get
            {
                // Only the returned value is quoted; the stored name stays raw.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroString(m_DestinationVariableName);
                return m_DestinationVariableName;
            }
            set
            {
                // No change notification is raised, unlike the display and flag setters that
                // notify.
                m_DestinationVariableName = value;
            }
        }
        public string CodeVariableName
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroString(m_CodeVariableName);
                return m_CodeVariableName;
            }
            set
            {
                m_CodeVariableName = value;
            }
        }
        public Int32 MultipleSeriesStack { get; set; }
        public bool OmitMD { get; set; }
        public bool CreateTextVariable { get; set; }
        public bool InterleaveOutput { get; set; }
        public bool IncludeUnstackedVariables { get; set; }
        private bool m_bSeparateOutputVariablesByType;
        public bool SeparateOutputVariablesByType
        {
            get { return m_bSeparateOutputVariablesByType; }
            // Unlike the other flags here, this one raises a property-change notification when
            // set.
            set { m_bSeparateOutputVariablesByType = value; OnPropertyChanged("SeparateOutputVariablesByType"); }
        }
        public bool CreateOutputVariablesOfAllTypes { get; set; }
    }
}
