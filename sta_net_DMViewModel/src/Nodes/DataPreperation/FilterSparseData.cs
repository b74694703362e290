/*
 * Holds the settings of a sparse-data filter node in one FilterSparseDataObject,
 * m_FilterSparseData, and exposes them to dialogs, COM and XmlSerializer through pass-through
 * properties. Input and output variable lists are each kept as a string and as an array. The
 * string setters rebuild the array through InputDescriptor, while the array setters fill the
 * string only when it is empty. The xmlrecordMacro flag chooses what XmlSerializer writes: during
 * macro recording only the quoted InputVariables and OutputVariables strings, otherwise the
 * arrays, the raw strings and AllowNullInputOutputVariables. Copies and node defaults travel as
 * XML, and Validate requires both lists before checking them as continuous variables.
 */
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// COM-visible with a fixed GUID. ClassInterfaceType.None means no class interface is
    /// generated, so COM clients reach it through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a129-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FilterSparseData : STATISTICADialogBased, IFilterSparseData
    {
        #region Public properties

        /// <summary>
        /// Written to XML only outside macro recording, and carried over by ShallowCopy together
        /// with the parameter object.
        /// </summary>
        public bool AllowNullInputOutputVariables { get; set; }

        /// <summary>
        /// XmlSerializer calls a ShouldSerialize{Name} method to decide whether to write that
        /// property. Every such method here tests xmlrecordMacro, so each property that has one is
        /// written in exactly one of the two modes. Properties without one are written in both.
        /// </summary>
        public bool ShouldSerializeAllowNullInputOutputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [System.Xml.Serialization.XmlIgnore]
        public FilterSparseDataObject Parameter { get { return m_FilterSparseData; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitionComplete
        {
            // Null or empty in either the output or the input string makes this false.
            get { return  !string.IsNullOrEmpty(this.OutputVariables) && !string.IsNullOrEmpty(this.InputVariables); }
        }

        /// <summary>
        /// Returns the selected-resource text only once IsDefinitionComplete is true, and null
        /// otherwise.
        /// </summary>
        public override string EditParametersDisplayText
        {
            get
            {
                if (IsDefinitionComplete) 
                    return Resource.RESOURCE_DISPLAY_SELECTED;
                else
                    return null;
            }
        }

        /// <summary>
        /// Fixed help identifier returned for this node.
        /// </summary>
        public override int HelpId { get => 16138; }

        #endregion

        #region Previously serialized properties

        /// <summary>
        /// Setting the array also fills Parameter.InputVariables through VariablesArrayToString,
        /// but only when that string is null or empty, so a string that was already set is kept.
        /// The array itself is stored in every case.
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
        /// In macro mode, when both the stored string and InputDescriptor are non-null, the getter
        /// wraps InputDescriptor.MacroStringFromString in double quotes. In every other case it
        /// returns the stored string unchanged.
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

            // Stores the string first and then derives the array. Null or empty clears the array.
            // A non-empty value is parsed with VariablesStringToArray only if InputDescriptor
            // exists; without it, the previous array stays in place.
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

        public bool ShouldSerializeInputVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Raw access to the stored string with no quoting and no array rebuild. This is the form
        /// written outside macro recording.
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
        /// Same seeding rule as InputVariablesArray: the output string is filled from the array
        /// only while it is null or empty.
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
        /// Output counterpart of InputVariables, with the same macro quoting in the getter and the
        /// same array rebuild in the setter.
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
        /// Both percentages pass straight into the parameter object with no range check here.
        /// </summary>
        public double MaxPercentMDInVariable
        {
            get { return Parameter.MaxPercentMDInVariable; }
            set { Parameter.MaxPercentMDInVariable = value; }
        }

        public double MaxPercentMDInCases
        {
            get { return Parameter.MaxPercentMDInCases; }
            set { Parameter.MaxPercentMDInCases = value; }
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
        /// Kept out of XML so its name does not clash with the SelectionCondition element written
        /// by SelectionConditions. It still delegates to the base property.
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

        #endregion

        #region Serialization

        /// <summary>
        /// Adopts the other instance's parameter object and its AllowNullInputOutputVariables flag,
        /// and nothing else. obj must not be null.
        /// </summary>
        void ShallowCopy(FilterSparseData obj)
        {
            m_FilterSparseData = obj.m_FilterSparseData;
            this.AllowNullInputOutputVariables = obj.AllowNullInputOutputVariables;
        }

        /// <summary>
        /// Builds the copy by serializing through SaveXML and deserializing a new FilterSparseData,
        /// so only what that XML carries reaches the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<FilterSparseData>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<FilterSparseData>(this);
        }

        /// <summary>
        /// Runs the base load before adopting the parameter object. obj must be a FilterSparseData;
        /// otherwise the as-cast yields null and ShallowCopy throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ShallowCopy(obj as FilterSparseData);
        }
        /// <summary>
        /// Unlike LoadThisObject, this skips the base load and takes only the parameter object and
        /// flag from the deserialized defaults.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            var obj = Serialization.DeserializeObject<FilterSparseData>(xml);
            ShallowCopy(obj);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion

        #region Additional methods

        /// <summary>
        /// The empty checks sit outside the try, so a missing list always fails validation. Both
        /// lists then go through ValidateVariableList as continuous. An InvalidOperationException
        /// from those calls is swallowed, and Validate still returns true.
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
        /// Each node starts with a fresh parameter object, which ShallowCopy replaces wholesale on
        /// loads.
        /// </summary>
        private FilterSparseDataObject m_FilterSparseData = new FilterSparseDataObject();

        public FilterSparseData()
        {
        }
    }

}
