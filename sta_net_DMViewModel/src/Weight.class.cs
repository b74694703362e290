using System;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using System.ComponentModel.DataAnnotations;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class is an internal base class for using the Weights property dialog in STATISTICA.
    /// Ideally one should derive this class and inherit it rather than derive from IWeight.
    /// WARNING: Under Construction. Wait for release
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WeightObject
    {
        /// <summary>
        /// Raw state behind Weight. The source setters only act on true; setting one of them to
        /// false leaves the current source as it is, so choosing between the two is done by setting
        /// the other one to true.
        /// </summary>
        public bool IsWeighOn = false;
		internal bool Enabled  { get { return IsWeighOn; } set { IsWeighOn = value;} }
        public CaseWeightSource m_CaseWeightSource = CaseWeightSource.CWS_Analysis;
        internal bool UseSpreadSheetWeights { get { return m_CaseWeightSource == CaseWeightSource.CWS_SpreadSheet;  } 
			// Setting false is ignored; the analysis source must be chosen through
			// UseAnalysisWeights.
			set { if (value) { m_CaseWeightSource = CaseWeightSource.CWS_SpreadSheet; } } 
		}
        internal bool UseAnalysisWeights { get { return m_CaseWeightSource == CaseWeightSource.CWS_Analysis;  } 
			set { if (value) { m_CaseWeightSource = CaseWeightSource.CWS_Analysis; } } }
		public object WeightVariable = "";
	}

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a124-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class Weight : ViewModelBase, IWeight, IValidateOnOK
    {
        #region Implementation Properties

        /// <summary>
        /// Provides the underlying parameters which encapsulate the weight dialog box
        /// <see cref="AlreRen.DataMinerNodes.ViewModel.STATISTICACommonOptions.Paramter"/> 
        /// </summary>
        private WeightObject m_Weight = new WeightObject();

        private IModel _ModelInterface;

        private IModel ModelInterface
        {
            get { return this._ModelInterface; }
            set { this._ModelInterface = value; }
        }


        /// <summary>
        /// Excluded from XML so that only the flat Weight properties are serialized.
        /// </summary>
        [XmlIgnore]
        public WeightObject Paramter
        {
            get { return m_Weight; }
        }
        #endregion

        #region Model Interface Properties
        /// <summary>
        /// Fixed class tag written as an attribute for macro recording; the empty setter lets
        /// XmlSerializer accept the member.
        /// </summary>
        [XmlAttribute]
        public string typeofclass { get { return "Weight"; } set { } }

        [XmlAttribute]
        public bool createnewobject { get { return false; } set { } }
        #endregion

        #region Data Properties
        public bool Enabled
        {
            get
            {
                return Paramter.Enabled; ;
            }
            set
            {
                Paramter.Enabled = value;
                OnPropertyChanged("Enabled");
                // IsOn and IsOff both mirror Enabled, so they are notified together to keep the
                // radio buttons consistent.
                OnPropertyChanged("IsOn");
                OnPropertyChanged("IsOff");
            }
        }


        /// <summary>
        /// This property is a bool that is the other side of IsOff provided so that the Radio Buttons can bind to it.
        /// </summary>
        [XmlIgnore]
        public bool IsOn
        {
            get { return Paramter.Enabled; }
            set
            {
                // The value is ignored: any assignment turns weighting on, so a radio button
                // binding only needs to set true on the checked side.
                Paramter.Enabled = true;
                OnPropertyChanged("IsOn");
                OnPropertyChanged("IsOff");
            }
        }

        /// <summary>
        /// This property is a bool that is the other side of IsOn provided so that the Radio Buttons can bind to it.
        /// </summary>
        [XmlIgnore]
        public bool IsOff
        {
            get { return !Paramter.Enabled; }
            set
            {
                // Any assignment turns weighting off, whatever the value.
                Paramter.Enabled = false;
                OnPropertyChanged("IsOn");
                OnPropertyChanged("IsOff");
            }
        }

        public bool UseSpreadSheetWeights
        {
            get { return Paramter.UseSpreadSheetWeights; }
            set
            {
                Paramter.UseSpreadSheetWeights = value;
                OnPropertyChanged("UseSpreadSheetWeights");
            }
        }

        public bool ShouldSerializeUseSpreadSheetWeights()
        {
            // IWeight has no weight source, so a recorded macro could not set it.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlIgnore]
        public bool UseAnalysisWeights
        {
            get { return Paramter.UseAnalysisWeights; }
            set
            {
                Paramter.UseAnalysisWeights = value;
                OnPropertyChanged("UseAnalysisWeights");
            }
        }

        public string Variable
        {
            get
            {
                // While recording a macro, a blank or null variable is recorded as null and any
                // other value is wrapped in double quotes, for example Age becomes "Age".
                // Otherwise a value that is not a string reads as null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (Paramter.WeightVariable == null || (Paramter.WeightVariable is string) && (Paramter.WeightVariable as string).Trim().Length <= 0)
                        return null;
                    else
                        return string.Format("\"{0}\"", Paramter.WeightVariable);
                }
                else
                    return Paramter.WeightVariable as string;
            }
            set
            {
                Paramter.WeightVariable = value;
                this.OnPropertyChanged("Variable");
            }
        }

        public bool ShouldSerializeVariable()
        {
            // The variable is left out of default-settings XML.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }
        #endregion

        #region Command Properties

        /// <summary>
        /// Provides access to the RelayCommand object which is attached when WireCommands is called
        /// </summary>
        [XmlIgnore]
        public RelayCommand WeightOkCommand { get; set; }

        /// <summary>
        /// Provides access to the RelayCommand object which is attached when WireCommands is called
        /// </summary>
        [XmlIgnore]
        public RelayCommand WeightCancelCommand { get; set; }

        /// <summary>
        /// Provides access to the RelayCommand object which is attached when WireCommands is called
        /// </summary>
        [XmlIgnore]
        public RelayCommand VariableSelectionCommand { get; set; }



        private bool m_bIsDialogEditable = true;
        [XmlIgnore]
        public bool IsDialogEditable
        {
            get
            {
                return this.m_bIsDialogEditable;
            }
            set
            {
                this.m_bIsDialogEditable = value;
                this.OnPropertyChanged("IsDialogEditable");
            }
        }
        #endregion

        #region Command Methods
        public void WeightOk(object val)
        {
            if (ModelInterface != null)
            {
                try
                {
                    // A validation failure is rethrown as a CustomNodeException that carries the
                    // action and the original exception, and the OK event is not raised. Without a
                    // model nothing is validated.
                    Validate();
                }
                catch (ValidateOnOKException e)
                {
                    throw new CustomNodeException(e.Message) { Action = e.Action, OriginalException = e };
                }
                ModelInterface.Event_WeightOk(val, new ViewModelEventArgs(this));
            }
        }

        public void WeightCancel(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Event_WeightCancel(val, new ViewModelEventArgs(this));
            }
        }

        public void VariableSelection(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Event_WeightVariableSelection(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Attaches the model and creates the commands of the weight dialog.
        /// <see cref="AlreRen.STATISTICA.NET.Include.Command.RelayCommand"/>
        /// </summary>
        /// <param name="Imodel">The model that receives the weight events</param>
        public void WireCommands(IModel Imodel)
        {
            _ModelInterface = Imodel;

            WeightOkCommand = new RelayCommand(WeightOk);
            WeightCancelCommand = new RelayCommand(WeightCancel);
            VariableSelectionCommand = new RelayCommand(VariableSelection);
        }

        #endregion

        #region Save and Loading XML
        /// <summary>
        /// Deep copy by an XML round trip; only serialized members survive.
        /// </summary>
        public object CreateCopy()
        {
            return Serialization.DeserializeObject<Weight>(this.SaveXML());
        }

        /// <summary>
        /// As a utility provides serialization of the ViewModel as XML.
        /// </summary>
        /// <returns>The XML that represents the serialization of this object</returns>
        public string SaveXML()
        {
            return Serialization.SerializeObject<Weight>(this);
        }
        #endregion

        #region Validate

        public bool Validate()
        {
            bool IsValid = true;

            // Only checks while weighting is on; a blank variable then reopens the dialog.
            if (this.IsOn && this.Enabled)
            {
                if (this.Variable == null || this.Variable.Trim().Length <= 0)
                    throw new ValidateOnOKException(Support.Resource.ERROR_WEIGHT_VARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            return IsValid;
        }

        #endregion
    }
}
