/*
 * Settings for writing data back to a database: the selected variables, the destination table name
 * and type, the downstream output option, the overwrite flag, spreadsheet creation and a row cap.
 * Setting DestinationType or OverwriteExistingTable recomputes the derived Allow/Enable flags. It
 * raises change notifications for them and can force DownstreamOutput to a permitted value.
 * WireCommands must run first: it sets ParametersObject, which Model needs to resolve the model,
 * and it creates SelectVariablesCommand. When the macro-recording flag is set, the string getters
 * return quoted text.
 */
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement
{
    public class InDBWriteToDatabaseSpec : ViewModelBase 
    {

        private TextDisplay m_VariableDisplay;
        private string m_DestinationTableName;
        private InDBWriteBackOutputOptions m_OutputType;
        private InDBWriteBackDestinationOptions m_DestinationType;

        private bool m_OverwriteExistingTable;

        public InDBWriteToDatabaseSpec()
        {
            DestinationTableName = "";
            // Runs before DestinationType is set, so the AllowDestinationTableQuery check inside
            // the DestinationType setter sees overwriting turned on.
            OverwriteExistingTable = true;
            CreateSpreadsheet = false;
            MaxRows = 100;
            DestinationType = InDBWriteBackDestinationOptions.PersistentTable;
            // Set last, so the node starts with UpstreamQuery even though the DestinationType
            // setter just above may have touched DownstreamOutput.
            DownstreamOutput = InDBWriteBackOutputOptions.UpstreamQuery;
       }
  
        public void WireCommands(object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
            // SelectVariablesCommand stays null until this method runs.
            SelectVariablesCommand = new RelayCommand(SelectVariables);
        }

        protected IInDBWriteToDatabaseModel Model
        {
            get
            {
                // Resolves only when ParametersObject is a ViewModelMainBase whose ModelInterface
                // implements IInDBWriteToDatabaseModel; otherwise the result is null.
                if (ParametersObject != null && (ParametersObject as ViewModelMainBase) != null
                    && ((ParametersObject as ViewModelMainBase).ModelInterface != null))
                {
                    return (ParametersObject as ViewModelMainBase).ModelInterface as IInDBWriteToDatabaseModel;
                }
                return null;
            }
        }

        #region Special UI Command

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        /// <summary>
        /// Select Variables dialog
        /// </summary>
        public void SelectVariables(object val)
        {
            // Does nothing if the model cannot be resolved.
            if (Model != null) Model.Variables( val, new ViewModelEventArgs(this));
        }

        #endregion


        #region    Additional properties not mapped from API stucture to the Node's source


        [XmlIgnore]
        public TextDisplay VariableDisplay
        {
            get
            {
                // Created lazily, so this getter never returns null.
                if (m_VariableDisplay == null)
                {
                    m_VariableDisplay = new TextDisplay();
                }
                return m_VariableDisplay;
            }
            set
            {
                m_VariableDisplay = value;
                OnPropertyChanged("VariableDisplay");
            }
        }

        public string Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // In macro-recording mode the value is quoted and escaped through MacroString.
                    return MacroString(VariableDisplay.ShortText);
                }
                return VariableDisplay.ShortText;

            }
            // The same string fills all three parts of the new TextDisplay, and the
            // VariableDisplay setter raises its change notification.
            set { VariableDisplay = new TextDisplay(value, value, value); }
        }

        private string MacroString(string val)
        {
            if (val == null) { return null; }
            // Wraps the value in double quotes and doubles any inner quotes; for example, a"b
            // becomes "a""b". Null stays null.
            return string.Format("\"{0}\"", val.Replace("\"", "\"\""));
        }

        public string DestinationTableName
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return MacroString(m_DestinationTableName);
                }
                return m_DestinationTableName;
            }
            set { m_DestinationTableName = value; }
        }

        public InDBWriteBackOutputOptions DownstreamOutput
        {
            get { return m_OutputType; }
            set
            {
                 // Raises no notification itself; the setters that force this value raise the
                 // DownstreamOutput change themselves.
                 m_OutputType = value;
            }
        }

        public InDBWriteBackDestinationOptions DestinationType
        {
            get { return m_DestinationType; }
            set 
            { 
                m_DestinationType = value;
                // A temporary table can only be read back as a table query, so the output is
                // switched to TableQuery.
                if (value == InDBWriteBackDestinationOptions.TempTable)
                {
                    DownstreamOutput = InDBWriteBackOutputOptions.TableQuery;
                    OnPropertyChanged("DownstreamOutput");
                }

                OnPropertyChanged("AllowDestinationTableQuery");
                OnPropertyChanged("AllowUpstreamQuery");
                OnPropertyChanged("EnableTableParameters");

                // Example: PersistentTable with overwriting off gives AllowDestinationTableQuery
                // false, so a TableQuery output reverts to UpstreamQuery.
                if (AllowDestinationTableQuery == false && DownstreamOutput == InDBWriteBackOutputOptions.TableQuery)
                {
                    DownstreamOutput = InDBWriteBackOutputOptions.UpstreamQuery;
                    OnPropertyChanged("DownstreamOutput");
                }
            }
        }

       [XmlIgnore]
        public bool AllowDestinationTableQuery
        {
            // A table query is allowed for a temporary table, or for any destination when the
            // existing table is overwritten.
            get { return (DestinationType == InDBWriteBackDestinationOptions.TempTable) || OverwriteExistingTable; }
        }

        [XmlIgnore]
        public bool EnableTableParameters
        {
            get { return !(DestinationType == InDBWriteBackDestinationOptions.TempTable); }
        }

        [XmlIgnore]
        public bool AllowUpstreamQuery
        {
            get
            {
                // An upstream query is offered only for a persistent table.
                if (DestinationType == InDBWriteBackDestinationOptions.PersistentTable) { return true; }
                else { return false; }
            }
        }
        [XmlIgnore]
        public string[] VariableList { get; set; }

        public bool OverwriteExistingTable
        {
            get { return m_OverwriteExistingTable; }
            set 
            { 
                m_OverwriteExistingTable = value;
                OnPropertyChanged("AllowDestinationTableQuery");
                // Turning overwrite off with a non-temporary destination always resets
                // DownstreamOutput to UpstreamQuery, whatever its current value.
                if (AllowDestinationTableQuery == false)
                {
                    DownstreamOutput = InDBWriteBackOutputOptions.UpstreamQuery;
                    OnPropertyChanged("DownstreamOutput");
                }
            }
        }

        /// <summary>
        /// These two are plain serialized settings with no notifications; the constructor defaults
        /// them to false and 100.
        /// </summary>
        public bool CreateSpreadsheet { get; set; }

        public int MaxRows { get; set; }
        #endregion
    }
}
