/*
 * Holds the settings for a GNIP data import as a bindable object: account, user name, password,
 * query, a date range with on/off switches, a case limit and a variable list. The string getters
 * pass through MungeXmlString, so while the xmlrecordMacro flag is set they return their values
 * wrapped in double quotes. The owning view model must call WireCommands first. It stores the
 * parameters object that SelectVariables, EncodeValue and DecodeVaue later cast to an interface,
 * and each of them does nothing when that cast fails. The text display for the variables is
 * supplied afterwards through SetVariablesDisplay and is marked XmlIgnore.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Each public setter stores its field and raises OnPropertyChanged with the matching name, so
    /// a new property must do the same for bound controls to refresh.
    /// </summary>
    [Serializable()]
    public class GNIPImportDataSpec : ViewModelBase
    {
        #region Commands
        /// <summary>
        /// SelectVariablesCommand stays null until this runs, so this call has to come before the
        /// command is bound or invoked.
        /// </summary>
        public void WireCommands(object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;
            this.SelectVariablesCommand = new RelayCommand(SelectVariables);
        }
        #endregion

        /// <summary>
        /// Constructor. We initialize the string values to be empty instead of NULL and the "To" and "From" dates as
        /// having a time of midnight (which was the behavior in Client).
        /// </summary>
        public GNIPImportDataSpec()
        {
            // midnight at the beginning of current date
            DateTime now = DateTime.Now;
            // Subtracting the current hour, minute, second and millisecond takes the value back to
            // the start of the day; for example 14:35:20.250 minus 0.14:35:20.250 gives 00:00:00
            // on the same date.
            TimeSpan time = new TimeSpan(0, now.Hour, now.Minute, now.Second, now.Millisecond);
            now -= time;
            // Both bounds start out equal and matter only while UseFromDate or UseToDate is on, as
            // ShouldSerializeFromDate and ShouldSerializeToDate show.
            this._FromDate = now;
            this._ToDate = now;
        }

        #region Methods

        /* In order for these getters and setters to avoid NULL pointer exceptions, we need to make sure that
         * these values aren't NULL.
         */
        private string _Account = string.Empty;
        private string _UserName = string.Empty;
        private string _Password = string.Empty;
        private string _Query = string.Empty;

        //Add flag to use condition for forcing strings in quotes or not
        private string MungeXmlString(string value)
        {
            // Quoting happens only while the xmlrecordMacro flag is set; otherwise the raw value
            // comes back unchanged, empty string included.
            if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return value;
            }
            // For example, abc comes back as "abc", with the quote characters part of the returned
            // string.
            return String.Format("\"{0}\"", value);
        }

        /// <summary>
        /// FullArchive and the two Use flags start false and MaxCases starts at 0, which
        /// ShouldSerializeMaxCases treats as unset.
        /// </summary>
        private bool _FullArchive;
        private bool _UseFromDate;
        private bool _UseToDate;
        private System.DateTime _FromDate;
        private System.DateTime _ToDate;
        private UInt32 _MaxCases;
        private string _Variables = "*";	// Empty is the same as use all variables, so setting to * is consistent.

        /// <summary>
        /// Null and empty strings are treated alike, and neither counts as worth writing.
        /// </summary>
        private bool ShouldSerializeString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        #endregion

        #region XML Stuff
        public bool ShouldSerializeAccount
        {
            get {
                // Reads the raw field rather than the quoted getter, so the macro flag never
                // changes the answer.
                return ShouldSerializeString(this._Account);
            }
        }
        public bool ShouldSerializeUserName
        {
            get {
                return ShouldSerializeString(this._UserName);
            }
        }
        public bool ShouldSerializePassword
        {
            get
            {
                return ShouldSerializeString(this._Password);
            }
        }
        public bool ShouldSerializeFromDate
        {
            get
            {
                // A date counts only while its Use flag is on, whatever DateTime is stored.
                return this._UseFromDate;
            }
        }
        public bool ShouldSerializeToDate
        {
            get
            {
                return this._UseToDate;
            }
        }
        public bool ShouldSerializeQuery
        {
            get
            {
                return ShouldSerializeString(this._Query);
            }
        }
        public bool ShouldSerializeMaxCases
        {
		    get {
			    // Zero is the unset value; any other count reports true.
			    return (_MaxCases != 0);
		    }
        }
        #endregion

        #region Properties

	    public string Account {
		    // While a macro is being recorded the getter returns the quoted form, so code that
		    // compares Account with a plain string must allow for the quotes; the setter stores
		    // exactly what it is given.
		    get { return MungeXmlString(_Account); }
		    set {
			    _Account = value;
			    OnPropertyChanged("Account");
		    }
	    }
        public string UserName
        {
		    get { return MungeXmlString(_UserName); }
		    set {
			    _UserName = value;
			    OnPropertyChanged("UserName");
		    }
        }
        public string Password
        {
		    get { return MungeXmlString(_Password); }
		    set {
			    _Password = value;
			    OnPropertyChanged("Password");
		    }
        }
        public string Query
        {
		    // Query follows the same quoting rule as Account, UserName and Password.
		    get { return MungeXmlString(_Query); }
		    set {
			    _Query = value;
			    OnPropertyChanged("Query");
		    }
        }
        public bool FullArchive
        {
            get { return this._FullArchive; }
            set
            {
                this._FullArchive = value;
                OnPropertyChanged("FullArchive");
            }
        }
        public System.DateTime FromDate
        {
            get { return this._FromDate; }
            set
            {
                this._FromDate = value;
                OnPropertyChanged("FromDate");
            }
        }
        public System.DateTime ToDate
        {
            get { return this._ToDate; }
            set
            {
                this._ToDate = value;
                OnPropertyChanged("ToDate");
            }
        }
        public bool UseFromDate
        {
            get { return this._UseFromDate; }
            set
            {
                this._UseFromDate = value;
                OnPropertyChanged("UseFromDate");
            }
        }
        public bool UseToDate
        {
            get { return this._UseToDate; }
            set
            {
                this._UseToDate = value;
                OnPropertyChanged("UseToDate");
            }
        }
        public UInt32 MaxCases
        {
            get { return this._MaxCases; }
            set
            {
                this._MaxCases = value;
                OnPropertyChanged("MaxCases");
            }
        }
        public string Variables
        {
            // Unlike those four strings, Variables is returned unquoted even while the macro flag
            // is set.
            get { return this._Variables; }
            set
            {
                this._Variables = value;
                OnPropertyChanged("Variables");
            }
        }
        #endregion

        #region Methods
        // Provides a way for ImportDataViewModel to encode strings which may need to be 
        // displayed in a textbox.
        public string EncodeValue(string value)
        {
            //Get the ImportDataViewModel class
            IGNIPEncoder model = ParametersObject as IGNIPEncoder;
            //Encode the string with a call to EncodeValue
            return (null != model) ? model.EncodeValue(value) : null;
        }

        // Decoder counterpart to the EncodeValue method.
        public string DecodeVaue(string value)
        {
            //Get the ImportDataViewModel class
            IGNIPEncoder model = ParametersObject as IGNIPEncoder;
            //Decode the string with a call to DecodeValue
            return (null != model) ? model.DecodeValue(value) : null;
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// XmlIgnore keeps the command out of saved XML; WireCommands rebuilds it instead.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }
        private void SelectVariables(object val)
        {
            // If ParametersObject is not an IModel, including when WireCommands was never called,
            // the request is dropped without an error.
            IModel vm = ParametersObject as IModel;

            if (null != vm)
            {
                // The event args carry this spec, so the handler knows which settings object made
                // the request.
                vm.event_SelectVariables(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Returns null until SetVariablesDisplay has run.
        /// </summary>
        [XmlIgnore]
        public TextDisplay VariablesDisplay
        {
            get
            {
                return (_VariablesTextDisplay);
            }
        }
        TextDisplay _VariablesTextDisplay;
        /// <summary>
        /// The property has no setter, so this method raises its change notification to let
        /// bindings pick up the new display object.
        /// </summary>
        public void SetVariablesDisplay(TextDisplay td)
        {
            _VariablesTextDisplay = td;
            OnPropertyChanged("VariablesDisplay");
        }
        #endregion
    }
}
