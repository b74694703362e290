/*
 * Describes an invariant-variables node: ProcessInvariantVariablesObject stores the settings as
 * public fields, and ProcessInvariantVariables exposes them to dialogs, COM and XmlSerializer.
 * Input and output variable lists live both as strings and as arrays. String setters re-derive the
 * arrays through InputDescriptor, while array setters only seed a string that is still empty. When
 * xmlrecordMacro is set, only the quoted InputVariables and OutputVariables strings are written;
 * otherwise the arrays, the raw strings and AllowNullInputOutputVariables are written. Copies and
 * loaded defaults pass through XML, and Validate demands both lists before checking them as
 * continuous.
 */
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Defaults: empty strings, null arrays, RelativeStdDev of 1e-10, no case weights, no new
    /// spreadsheet and no copied formatting.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProcessInvariantVariablesObject
    {
        public string InputVariables = "";
        public string OutputVariables = "";
        public double RelativeStdDev = 1e-10;
        public string[] InputVariablesArray = null;
        public string[] OutputVariablesArray = null;
        public bool UseCaseWeights = false;
        /// <summary>
        /// Each instance gets its own SelectionCondition.
        /// </summary>
        public SelectionCondition SelectionConditions = new SelectionCondition();
        public bool CreateNewSpreadsheet = false;
        public bool CopyFormatting = false;
    }

    /// <summary>
    /// COM-visible with a fixed GUID. ClassInterfaceType.None leaves COM clients with the
    /// implemented interfaces only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a133-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProcessInvariantVariables : STATISTICADialogBased, IProcessInvariantVariables
    {
        #region Public properties
        /// <summary>
        /// Support setting zero variables
        /// </summary>
        public bool AllowNullInputOutputVariables { get; set; }

        /// <summary>
        /// Written to XML only outside macro recording; ShallowCopy carries it with the parameter
        /// object.
        /// </summary>
        public bool ShouldSerializeAllowNullInputOutputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);

        }

        [System.Xml.Serialization.XmlIgnore]
        public ProcessInvariantVariablesObject Parameter { get { return m_ProcessInvariantVariables; } }

        /// <summary>
        /// Null until both the input and the output strings are set.
        /// </summary>
        public override string EditParametersDisplayText
        {
            get { 
                if (IsDefinitionComplete)
                    return Resource.RESOURCE_DISPLAY_SELECTED;
                else
                    return null;
            }
        }

        public override int HelpId { get => 16139; }

        #endregion

        #region Previously serialized properties

        /// <summary>
        /// Setting the array seeds InputVariables only if that string is null or empty, and the
        /// array is stored either way. For example, if the string "X" is already loaded and the
        /// array is set afterwards, the string stays "X".
        /// </summary>
        public string[] InputVariablesArray
        {
            get { return Parameter.InputVariablesArray; }
            set 
            {
                if (string.IsNullOrEmpty(Parameter.InputVariables))
                    Parameter.InputVariables = SupportFunctions.VariablesArrayToString(value);
                Parameter.InputVariablesArray = value;
            }
        }

        public bool ShouldSerializeInputVariablesArray()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// In recording mode, when both the string and InputDescriptor are non-null, the getter
        /// returns InputDescriptor's macro form in double quotes. In every other case it returns
        /// the stored string.
        /// </summary>
        public string InputVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                    && Parameter.InputVariables != null && InputDescriptor != null)
                    return string.Format("\"{0}\"", InputDescriptor.MacroStringFromString(Parameter.InputVariables));
                else
                    return Parameter.InputVariables;
            }

            // Null or empty clears the array. A non-empty value is parsed only if InputDescriptor
            // is present; otherwise the earlier array stays.
            set
            {
                Parameter.InputVariables = value;
                if (string.IsNullOrEmpty(value))
                    Parameter.InputVariablesArray = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.InputVariablesArray = InputDescriptor.VariablesStringToArray(value);
                }
            }
        }

        /// <summary>
        /// XmlSerializer writes this quoted form only during macro recording; the String and Array
        /// properties cover the other mode.
        /// </summary>
        public bool ShouldSerializeInputVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Raw access used for the non-macro XML form, bypassing both quoting and array rebuilding.
        /// </summary>
        public string InputVariablesString
        {
            get { return Parameter.InputVariables; }
            set { Parameter.InputVariables = value; }
        }

        public bool ShouldSerializeInputVariablesString()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Output counterpart of InputVariablesArray, with the same rule of seeding the string only
        /// while it is empty.
        /// </summary>
        public string[] OutputVariablesArray
        {
            get { return Parameter.OutputVariablesArray; }
            set
            {
                if (string.IsNullOrEmpty(Parameter.OutputVariables))
                    Parameter.OutputVariables = SupportFunctions.VariablesArrayToString(value);
                Parameter.OutputVariablesArray = value;
            }
        }

        public bool ShouldSerializeOutputVariablesArray()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Output counterpart of InputVariables, with the same quoting and array rules.
        /// </summary>
        public string OutputVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                    && Parameter.OutputVariables != null && InputDescriptor != null)
                    return string.Format("\"{0}\"", InputDescriptor.MacroStringFromString(Parameter.OutputVariables));
                else
                    return Parameter.OutputVariables;
            }
            set
            {
                Parameter.OutputVariables = value;
                if (string.IsNullOrEmpty(value))
                    Parameter.OutputVariablesArray = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.OutputVariablesArray = InputDescriptor.VariablesStringToArray(value);
                }
            }
        }

        public bool ShouldSerializeOutputVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string OutputVariablesString
        {
            get { return Parameter.OutputVariables; }
            set { Parameter.OutputVariables = value; }
        }

        public bool ShouldSerializeOutputVariablesString()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Passed through with no check; the default of 1e-10 comes from the parameter object.
        /// </summary>
        public double RelativeStdDev
        {
            get { return Parameter.RelativeStdDev; }
            set { Parameter.RelativeStdDev = value; }
        }

        public bool UseCaseWeights
        {
            get { return Parameter.UseCaseWeights; }
            set { Parameter.UseCaseWeights = value; }
        }

        /// <summary>
        /// Stored in the parameter object and serialized under the element name SelectionCondition.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectionCondition")]
        public override SelectionCondition SelectionConditions
        {
            get { return Parameter.SelectionConditions; }
            set { Parameter.SelectionConditions = value; }
        }

        /// <summary>
        /// Ignored by XML so it does not clash with the SelectionCondition element; it delegates to
        /// the base property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override SelectionCondition SelectionCondition
        {
            get { return base.SelectionCondition; }
            set { base.SelectionCondition = value; }
        }

        /// <summary>
        /// XmlIgnore means XmlSerializer neither writes nor reads this value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CreateNewSpreadsheet
        {
            get { return Parameter.CreateNewSpreadsheet; }
            set { Parameter.CreateNewSpreadsheet = value; }
        }

        public bool CopyFormatting
        {
            get { return Parameter.CopyFormatting; }
            set { Parameter.CopyFormatting = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitionComplete
        {
            get
            {
                // Null or empty in either string makes the definition incomplete.
                return !string.IsNullOrEmpty(this.OutputVariables) && !string.IsNullOrEmpty(this.InputVariables);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Adopts the other instance's ProcessInvariantVariablesObject by reference, so both then
        /// share it, and copies AllowNullInputOutputVariables. obj must not be null.
        /// </summary>
        void ShallowCopy(ProcessInvariantVariables obj)
        {
            m_ProcessInvariantVariables = obj.m_ProcessInvariantVariables;
            this.AllowNullInputOutputVariables = obj.AllowNullInputOutputVariables; 
        }

        /// <summary>
        /// The copy is built by serializing through SaveXML and deserializing a new instance, so
        /// only what the XML holds survives.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<ProcessInvariantVariables>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<ProcessInvariantVariables>(this);
        }

        /// <summary>
        /// obj must be a ProcessInvariantVariables; otherwise the as-cast yields null and
        /// ShallowCopy throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ShallowCopy(obj as ProcessInvariantVariables);
        }

        /// <summary>
        /// Skips the base load and takes only the parameter object and the flag from the
        /// deserialized defaults.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            var obj = Serialization.DeserializeObject<ProcessInvariantVariables>(xml);
            ShallowCopy(obj);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion

        #region Additional methods

        /// <summary>
        /// An empty input or output string always fails, because those checks sit outside the try.
        /// The ValidateVariableList checks inside it can be bypassed by an
        /// InvalidOperationException, which is swallowed so true is returned.
        /// </summary>
        public override bool Validate()
        {
            if (string.IsNullOrEmpty(InputVariables))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            if (string.IsNullOrEmpty(OutputVariables))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            try
            {
                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, InputVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, OutputVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            }
            catch (System.InvalidOperationException )
            {
                // It is OK to open dialog without workspace
            }


            return true;
        }
        public override int GetCurrentSubVersion()
        {
            return SubversionCommon.SUBVERSION_2;
        }
        #endregion

        /// <summary>
        /// Starts with a fresh parameter object that ShallowCopy replaces on loads.
        /// </summary>
        private ProcessInvariantVariablesObject m_ProcessInvariantVariables = new ProcessInvariantVariablesObject();
        public ProcessInvariantVariables()
        {
        }
    }

}
