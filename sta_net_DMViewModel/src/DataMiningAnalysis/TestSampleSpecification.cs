using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows;

using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.Support;
namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so callers go through
    /// ITestSampleSpecification.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a317-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisibleAttribute(true)]
    /// <summary>
    /// This is used when the user is to define a cross validation or/and Test Sample for the algorithms
    /// For example We have a TestSampleSpecification object in DiscriminantFunctionSpecification class
    /// </summary>
    public class TestSampleSpecification : ViewModelBase, ITestSampleSpecification
    {
        /// <summary>
        /// The model is set by SetParametersObject or WireCommands; until then commands do nothing
        /// and descriptor-based properties return null.
        /// </summary>
        [XmlIgnore]
        private ITestSampleModel ModelInterface 
        {
            get { return _ModelInterface; }
            set { _ModelInterface = value; }
        }
        ITestSampleModel _ModelInterface;

        [System.Xml.Serialization.XmlAttribute]
        public string typeofclass
        {
            // Fixed attribute values for the XML; the empty setters let the serializer read them
            // back without changing anything.
            get { return "TestSampleSpecification"; }
            set { }
        }

        [System.Xml.Serialization.XmlAttribute]
        public bool createnewobject
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [status].
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool Status
        {
            get
            {
                return m_bStatus;
            }
            // Status, StatusOn and StatusOff all share m_bStatus, so Status is the serialized form
            // of the on/off state.
            set
            {
                m_bStatus = value;
            }
        }
        private int m_HelpID = Support.Resource.ID_TESTSAMPLE_DEFAULTHELPID;

        #region Display strings

        private string m_DialogTitle = Support.Resource.ID_TESTSAMPLE_DIALOGTITLE;
        private string m_CodeLabel = Support.Resource.ID_TESTSAMPLE_CODELABEL;
        private string m_Description = Support.Resource.ID_TESTSAMPLE_DESCRIPTION;

        #endregion

        #region Constructors

        public TestSampleSpecification()
        {

        }

        #endregion

        #region Common
        private bool m_bTestvisible = true;

        private bool m_bStatus = false;

        /// <summary>
        /// Gets or sets the name of the variable identifying the test sample (the sample number indicator).
        /// </summary>
        public string VariableSelected
        {
            get
            {
                // When recording a macro the name comes back wrapped in double quotes, e.g. Sample
                // becomes "Sample".
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format(@"""{0}""", m_sVariableForAnalysisString);
                }

                return m_sVariableForAnalysisString;
            }
            set
            {
                m_sVariableForAnalysisString = value;
                // Raises the array view and the derived properties that depend on this name.
                OnPropertyChanged("VariableForAnalysisString");
                OnPropertyChanged("EnableCodeSelection");
                OnPropertyChanged("SampleIdentifierVariable");
            }
        }

        private string m_sVariableForAnalysisString;

        /// <summary>
        /// Gets or sets the string value of the code defining the test sample.
        /// </summary>
        /// <value>
        /// The code selected.
        /// </value>
        public string CodeSelected
        {
            get
            {
                // A null or empty stored code reads as an empty string, never null.
                string result = string.Empty;
                if (!string.IsNullOrEmpty(m_sSelectedCode))
                {
                    // Surrounding double quotes are stripped first so a code already quoted is not
                    // quoted twice, e.g. "1" becomes 1, then "1" again when recording a macro.
                    result = m_sSelectedCode.Trim(new char[] { '"' });
                }

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Ensure code is quoted as appropriate
                    result = string.Format(@"""{0}""", result);
                }

                return result;
            }
            set
            {
                m_sSelectedCode = value;
                OnPropertyChanged("CodeSelected");
                OnPropertyChanged("EnableCodeSelection");
            }
        }

        private string m_sSelectedCode;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the variable identifying the test sample as an array of names.
        /// </summary>
        [XmlIgnore]
        public string[] VariableForAnalysisString
        {
            get
            {
                // Wraps the single variable name as a one-element array; extra names given to the
                // setter are dropped.
                if (VariableSelected == null)
                    return null;
                else
                    return new[] { VariableSelected };
            }

            set
            {
                if (value != null && value.Length > 0)
                {
                    VariableSelected = value[0];
                }
                else
                {
                    VariableSelected = null;
                }

                OnPropertyChanged("VariableForAnalysisString");
                OnPropertyChanged("EnableCodeSelection");
                OnPropertyChanged("SampleIdentifierVariable");
            }
        }

        /// <summary>
        /// This function retrieves the InputDescriptorInfo from the model it is attached to the TestSample specifications.
        /// </summary>
        private InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo inputDescriptor = null;
                // Only a model that also implements IModel can supply the input descriptor;
                // otherwise this is null.
                if (this.ModelInterface != null && this.ModelInterface is IModel)
                {
                    inputDescriptor = (InputDescriptorInfo)(this.ModelInterface as IModel).GetInformation(ModelInformationType.GetInputDescriptor, null);
                }
                return inputDescriptor;
            }
        }

        /// <summary>
        /// Gets or sets the dialog title.
        /// </summary>
        /// <value>
        /// The dialog title.
        /// </value>
        [XmlIgnore]
        public string DialogTitle
        {
            get { return m_DialogTitle; }
            set
            {
                m_DialogTitle = value;
                OnPropertyChanged("DialogTitle");
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [XmlIgnore]
        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the code label.
        /// </summary>
        /// <value>
        /// The code label.
        /// </value>
        [XmlIgnore]
        public string CodeLabel
        {
            get { return m_CodeLabel; }
            set
            {
                m_CodeLabel = value;
                OnPropertyChanged("CodeLabel");
            }
        }

        /// <summary>
        /// This property override in all the dialogs or serialization classes that need helpID.
        /// </summary>
        [XmlIgnore]
        public virtual int HelpID
        {
            get
            {
                return m_HelpID;
            }
            set
            {
                m_HelpID = value;
                OnPropertyChanged("HelpID");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether test sample is used by the algorithm;
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        [XmlIgnore]
        public bool StatusOn
        {
            get
            {
                return m_bStatus;
            }
            set
            {
                // Setting StatusOn true first sets StatusOff false, whose setter sets StatusOn
                // false again, ending with m_bStatus true; the two setters call each other only
                // when given true, so this does not loop.
                if (value)
                {
                    StatusOff = false;
                }
                m_bStatus = value;
                OnPropertyChanged("StatusOn");
                OnPropertyChanged("StatusOff");
                OnPropertyChanged("TestSampleDisplay");
                OnPropertyChanged("EnableRandomTestDataProportion");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether test sample is not used by the algorithm;
        /// <br />Default Value = true
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        [XmlIgnore]
        public bool StatusOff
        {
            get
            {
                return !(m_bStatus);
            }
            set
            {
                // Mirror of StatusOn: the final assignment leaves m_bStatus as the negation of
                // value.
                if (value)
                {
                    StatusOn = false;
                }
                m_bStatus = !value;
                OnPropertyChanged("StatusOff");
                OnPropertyChanged("StatusOn");
                OnPropertyChanged("TestSampleDisplay");
                OnPropertyChanged("EnableRandomTestDataProportion");
            }
        }

        /// <summary>
        /// This is used to display ON/OFF
        /// </summary>
        [XmlIgnore]
        public string TestSampleDisplay
        {
            get
            {
                if (!m_bStatus)
                    return Support.Resource.ID_TESTSAMPLE_OFF;
                else
                    return Support.Resource.ID_TESTSAMPLEON;
            }
        }

        /// <summary>
        /// Gets the sample identifier variable.
        /// </summary>
        /// <value>
        /// The sample identifier variable.
        /// </value>
        [XmlIgnore]
        public TextDisplay SampleIdentifierVariable
        {
            get
            {
                // Null without a model descriptor, and an empty display when no variable is
                // chosen.
                if (InputDescriptor == null) return null;
                if (VariableForAnalysisString == null) return new TextDisplay();
                return InputDescriptor.TextDisplayForVariables(VariableForAnalysisString);
            }
        }

        /// <summary>
        /// TextDisplay for the specific test sample spec. Used for display in the Summary Tab.
        /// </summary>
        /// <value>
        /// The test sample specific display.
        /// </value>
        [XmlIgnore]
        public TextDisplay TestSampleSpecificDisplay
        {
            get
            {
                if (InputDescriptor == null)
                {
                    return null;
                }

                // The code is appended to both texts, e.g. short text Sample and code 1 give
                // Sample 1.
                TextDisplay testSampleDisplayStrings = InputDescriptor.TextDisplayForVariables(VariableForAnalysisString);
                testSampleDisplayStrings.LongText = testSampleDisplayStrings.LongText + " " + CodeSelected;
                testSampleDisplayStrings.ShortText = testSampleDisplayStrings.ShortText + " " + CodeSelected;
                testSampleDisplayStrings.DefaultText = testSampleDisplayStrings.ShortText;

                return testSampleDisplayStrings;
            }
        }

        /// <summary>
        /// Gets the variables for test sample as an array of integers.
        /// </summary>
        /// <value>
        /// The variables for analysis.
        /// </value>
        [XmlIgnore]
        public int[] VariablesForAnalysis
        {
            get
            {
                if (VariableForAnalysisString == null)
                    return null;
                if (InputDescriptor == null)
                    return null;
                return InputDescriptor.GetVariableIndexesFromVariableNames(VariableForAnalysisString);
            }
        }

        /// <summary>
        /// Checks the sample identifier variable against the input spreadsheet before its codes are
        /// read: it must be chosen and lie within the spreadsheet; throws ValidateOnOKException
        /// otherwise (called by GDMSpecifications.GetCrossValidationCode; no file held it).
        /// </summary>
        public bool IsValidateVariableSelect(global::STATISTICA.InputSpreadsheet pS)
        {
            int[] vars = VariablesForAnalysis;
            if (vars == null || vars.Length == 0 || pS == null || vars[0] < 1 || vars[0] > pS.NumberOfVariables)
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION) { Action = DialogAction.ShowDialogAgain };
            return true;
        }

        /// <summary>
        /// Gets the cross validation value: the sample identifier variable followed by the code.
        /// </summary>
        [XmlIgnore]
        public string CrossValidationValue
        {
            get
            {
                // CodeSelected is never null, so an empty code is what falls through to the off
                // text.
                if (CodeSelected != null)
                {
                    char[] CodeChar = CodeSelected.ToCharArray();
                    if (CodeChar != null && CodeChar.Length > 0 && SampleIdentifierVariable != null)
                    {
                        bool isTextCode = true;
                        if (InputDescriptor != null && VariableForAnalysisString != null && VariableForAnalysisString.Length > 0)
                        {
                            // Without a descriptor the code is treated as text and quoted.
                            isTextCode = InputDescriptor.IsTextCode(VariableForAnalysisString[0], CodeSelected);
                        }

                        // A code starting with a single quote is wrapped in double quotes, as are
                        // the variable name, instead of single quotes: 'Sample' 'A' versus
                        // "Sample" "'A'".
                        if (CodeChar[0] != '\'')
                        {
                            return "\'" + SampleIdentifierVariable.LongText + "\' " + (isTextCode ? "\'" + CodeSelected + "\'" : CodeSelected);
                        }
                        else
                            return @"""" + SampleIdentifierVariable.LongText + @"""" + @" """ + CodeSelected + @"""";
                    }
                }
                return Support.Resource.ID_TESTSAMPLE_OFF;
            }
        }

        /// <summary>
        /// Is code selection enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable code selection]; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool EnableCodeSelection
        {
            get
            {
                // CodeSelected is never null, so this depends only on a variable having been
                // chosen.
                return ((CodeSelected != null) && VariableForAnalysisString != null && VariableForAnalysisString.Length > 0);
            }
        }

        /// <summary>
        /// This is used for LogisticRegression State 7
        /// </summary>
        [XmlIgnore]
        public bool IsCrossValidationOn
        {
            get { return m_bIsCrossValidationOn; }
            set
            {
                m_bIsCrossValidationOn = value;
                OnPropertyChanged("IsCrossValidationOn");
            }
        }

        /// <summary>
        /// According to this flag this class or derived class will have ways to set the Sample/CrovalVisibility
        /// </summary>
        [XmlIgnore]
        public bool TestVisible
        {
            get
            {
                return m_bTestvisible;
            }
            set
            {
                m_bTestvisible = value;
                OnPropertyChanged("TestVisible");
                OnPropertyChanged("TestSampleVisisbility");
                OnPropertyChanged("CrossValidationVisiblility");
            }
        }
        bool m_bIsCrossValidationOn = false;

        /// <summary>
        /// This is used for the window where the user can select the "Test sample using variance"" 
        /// </summary>
        [XmlIgnore]
        public Visibility TestSampleVisisbility
        {
            get
            {
                // Test sample and cross validation are shown one at a time; this flag picks which.
                if (TestVisible)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("TestSampleVisisbility");
            }
        }
        /// <summary>
        /// This is used for the window where the user can select the "Test sample using variance"" 
        /// </summary>
        [XmlIgnore]
        public Visibility CrossValidationVisiblility
        {
            get
            {
                if (TestVisible == false)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("CrossValidationVisiblility");
            }
        }

        #endregion properties

        #region Commands
        /// <summary>
        /// Called on Select one variable buton command.
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectOneVariablesCommand { get; private set; }

        /// <summary>
        /// Called on Select Codes buton command.
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCodesCommand { get; private set; }

        /// <summary>
        /// Called on Ok button clicked
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand OkCommand { get; private set; }

        /// <summary>
        /// Called on Cancel button clicked
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand CancelCommand { get; private set; }

        #endregion Commands

        #region Functions
        /// <summary>
        /// Sets the parameters object.
        /// </summary>
        /// <param name="pModel">The p model.</param>
        public virtual void SetParametersObject(ITestSampleModel pModel)
        {
            ModelInterface = pModel;
        }

        /// <summary>
        /// Wires the commands.
        /// </summary>
        /// <param name="pModel">The p model.</param>
        public virtual void WireCommands(ITestSampleModel pModel)
        {
            // The model is attached before the commands, and CancelCommand is never created here,
            // so it stays null.
            SetParametersObject(pModel);
            SelectOneVariablesCommand = new RelayCommand(new Action<object>(SelectOneVariables));
            SelectCodesCommand = new RelayCommand(new Action<object>(SelectCodes));
            OkCommand = new RelayCommand(new Action<object>(OkButton));
        }

        /// <summary>
        /// Selects the one variables.
        /// </summary>
        /// <param name="val">The val.</param>
        public void SelectOneVariables(object val)
        {
            if (this.ModelInterface != null)
            {
                this.ModelInterface.event_SelectOneVariablesTestSample(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Selects the codes.
        /// </summary>
        /// <param name="val">The val.</param>
        public void SelectCodes(object val)
        {
            if (this.ModelInterface != null)
            {
                this.ModelInterface.event_SelectCodesTestSample(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Called on Okay.
        /// </summary>
        /// <param name="val">The val.</param>
        public void OkButton(object val)
        {
            if (this.ModelInterface != null)
            {
                this.ModelInterface.event_OkCommandTestSample(val, new ViewModelEventArgs(this));
            }
        }
        #endregion Functions

        public object CreateCopy()
        {
            // Copies by a round trip through XML, so only serialized members carry over; the model
            // link and XmlIgnore display state are not copied.
            return Serialization.DeserializeObject<TestSampleSpecification>(SaveXML());
        }

        public string SaveXML()
        {
            return Serialization.SerializeObject(this);
        }
    }
}
