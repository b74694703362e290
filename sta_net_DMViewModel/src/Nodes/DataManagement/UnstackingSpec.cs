/*
 * Settings for unstacking data: the row, column and value variable selections, each kept in a
 * TextDisplay; the aggregation type and formula; multiple-ID handling; and sorting and output
 * options. The variable selections are serialized as strings read from ShortText, and in
 * macro-recording mode the getters return them wrapped in double quotes.
 * AggregateExpressionIsEnabled and RowVariablesAreSelected are derived and not serialized. The
 * setters they depend on raise their change notifications. WireCommands sets ParametersObject,
 * which Model needs, and creates SelectVariablesCommand.
 */
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class UnstackingSpec : ViewModelBase 
    {

        #region Properties

        private TextDisplay m_ColumnVariableDisplay;
        private TextDisplay m_ValueVariableDisplay;
        private TextDisplay m_RowVariableDisplay;

        private AggregateType _aggregateType;
        private MultipleIDType _multipleIdType;
        private string m_aggregateExpression;
        private string m_VariableNameSeparator;

        #endregion

        public UnstackingSpec()
        {
            // Set through the property, so the change notifications for AggregateType and
            // AggregateExpressionIsEnabled fire during construction.
            AggregateType = AggregateType.scXTabAggSeparateVariables;
            // This is the stored value; the getter reports scXTabMIDError whenever no row
            // variables are selected.
            MultipleIDType = MultipleIDType.scXTabMIDError;
            Sorted = false;
            IncludeUnselectedVariables = false;
            InitialPass = true;
            MDAsValidValue = false;
            PreserveVariableOrder = true;
            SortOutputVariables = true;
            // Default cap of 4000 on the number of output variables.
            MaxNbOutputVariables = 4000; 
        }
  
        public void WireCommands(object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
            SelectVariablesCommand = new RelayCommand(SelectVariables);
        }

        protected IUnstackingModel Model
        {
            get
            {
                // Resolves only when ParametersObject is a ViewModelMainBase whose ModelInterface
                // implements IUnstackingModel; otherwise the result is null, and SelectVariables
                // does nothing.
                if (ParametersObject != null && (ParametersObject as ViewModelMainBase) != null
                    && ((ParametersObject as ViewModelMainBase).ModelInterface != null))
                {
                    return (ParametersObject as ViewModelMainBase).ModelInterface as IUnstackingModel;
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
            if (Model != null) Model.Variables( val,new ViewModelEventArgs(this));
        }

        #endregion


        #region    Additional properties not mapped from API stucture to the Node's source
       [XmlIgnore]
        public TextDisplay ColumnVariableDisplay
        {
            get
            {
                // Each display is created lazily, so none of the three display getters ever
                // returns null.
                if (m_ColumnVariableDisplay == null)
                {
                    m_ColumnVariableDisplay = new TextDisplay();
                }
                return m_ColumnVariableDisplay;
            }
            set
            {
                m_ColumnVariableDisplay = value;
                OnPropertyChanged("ColumnVariableDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay ValueVariableDisplay
        {
            get
            {
                if (m_ValueVariableDisplay == null)
                {
                    m_ValueVariableDisplay = new TextDisplay();
                }
                return m_ValueVariableDisplay;
            }
            set
            {
                m_ValueVariableDisplay = value;
                OnPropertyChanged("ValueVariableDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay RowVariableDisplay
        {
            get
            {
                if (m_RowVariableDisplay == null)
                {
                    m_RowVariableDisplay = new TextDisplay();
                }
                return m_RowVariableDisplay;
            }
            set
            {
                m_RowVariableDisplay = value;
                OnPropertyChanged("RowVariableDisplay");
                // Row variables drive RowVariablesAreSelected and the effective MultipleIDType, so
                // both are announced along with the display.
                OnPropertyChanged("RowVariablesAreSelected");
                OnPropertyChanged("MultipleIDType");
            }
        }

        
        public string RowVariables 
        {     
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) 
                { 
                    // Wraps ShortText in quotes as is: inner quotes are not doubled, and a null
                    // ShortText yields just the two quote characters.
                    return string.Format("\"{0}\"", RowVariableDisplay.ShortText); 
                }
                return RowVariableDisplay.ShortText;
                
            }
            // The same string fills all three parts of the new TextDisplay; the setter then raises
            // the row-related notifications.
            set { RowVariableDisplay = new TextDisplay(value,value,value); }
        }

        public string ColumnVariables 
        { 
            get 
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", ColumnVariableDisplay.ShortText);
                }
                return ColumnVariableDisplay.ShortText;
            }
            set { ColumnVariableDisplay = new TextDisplay(value, value, value); }
        }

        public string ValueVariables 
        { 
            get 
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", ValueVariableDisplay.ShortText);
                }
                return ValueVariableDisplay.ShortText;
           }
             set { ValueVariableDisplay = new TextDisplay(value, value, value); }
        }
        public AggregateType AggregateType
        {
            get { return _aggregateType; }
            set
            {
                _aggregateType = value;
                OnPropertyChanged("AggregateType");
                OnPropertyChanged("AggregateExpressionIsEnabled");
            }
        }

        public MultipleIDType MultipleIDType 
        { 
            get 
            {
                // The stored choice is kept, but it is reported as scXTabMIDError until row
                // variables exist. It comes back as soon as RowVariables is non-empty.
                if (!RowVariablesAreSelected) return MultipleIDType.scXTabMIDError; // no Multiple ID Type is allowed without RowVariables
                return _multipleIdType; } 
            set
            {
                _multipleIdType = value;
                OnPropertyChanged("MultipleIDType");
            }
        }

        public string AggregateExpression 
        { 
            get 
            {
                // Null is returned as null in both modes, unlike the variable lists, which are
                // quoted even when empty.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_aggregateExpression != null)
                {
                    return string.Format("\"{0}\"", m_aggregateExpression);
                }
                return m_aggregateExpression; 
            }
            set
            {
                m_aggregateExpression = value;
                OnPropertyChanged("AggregateExpression");
            }
        }    

        /// <summary>
        /// The defaults for these flags come from the constructor: InitialPass,
        /// PreserveVariableOrder and SortOutputVariables start true, and the rest start false.
        /// </summary>
        public bool Sorted { get; set; }
        public bool IncludeUnselectedVariables { get; set; }
        public bool InitialPass { get; set; }
        public bool MDAsValidValue { get; set; }
        public bool PreserveVariableOrder { get; set; }
        public bool SortOutputVariables { get; set; }

        public string VariableNameSeparator 
        { 
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_VariableNameSeparator != null)
                {
                    return string.Format("\"{0}\"", m_VariableNameSeparator);
                }
                return m_VariableNameSeparator;
            }
            set { m_VariableNameSeparator = value; }
        }

        public int MaxNbOutputVariables { get; set; }
        #endregion

        #region Formatting / Properties Depending on other Properties

        [XmlIgnore]
        public bool AggregateExpressionIsEnabled
        {
            // True only for scXTabAggFormula; the AggregateType setter announces changes to it.
            get { return (AggregateType == AggregateType.scXTabAggFormula); }
        }

        [XmlIgnore]
        public bool RowVariablesAreSelected
        {
            // Reads RowVariables, so in macro-recording mode an empty selection still gives a
            // two-character quoted string, and this returns true.
            get { return (RowVariables != null && RowVariables.Length > 0); }
        }

        #endregion
    }
}
