using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// COM-visible settings node for the missing-data step; all values live in one
    /// ProcessMissingDataObject, so copies and loaded defaults swap that object instead of copying
    /// fields one by one.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a130-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ProcessMissingData : STATISTICADialogBased, IProcessMissingData
    {
        /// <summary>
        /// Replaced wholesale by ShallowCopy, so nothing may cache a reference to the old instance.
        /// </summary>
        private ProcessMissingDataObject m_ProcessMissingData = new ProcessMissingDataObject();

        /// <summary>
        /// Parameter for ProcessMissingData analysis.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ProcessMissingDataObject Parameter
        {
            get
            {
                return m_ProcessMissingData;
            }
        }

        /// <summary>
        /// Returns text for showing on Edit Parameter Text Block.
        /// </summary>
        public override string EditParametersDisplayText
        {
            get
            {
                // Null, not an empty string, signals an incomplete definition to the Edit
                // Parameters text block.
                if (IsDefinitionComplete == false)
                    return null;

                return Resource.RESOURCE_DISPLAY_SELECTED;
            }
        }

        /// <summary>
        /// HelpId for "Process Missing Data" dialog.
        /// </summary>
        public override int HelpId
        {
            get
            {
                return 16141;
            }
        }

        #region variable arrays

        private string m_InputVariablesMacro;

        /// <summary>
        /// Variables to be included in the analysis.
        /// </summary>
        public string[] InputVariablesArray
        {
            get
            {
                // A macro string set through InputVariables is converted lazily, on first read
                // once an InputDescriptor exists; after that it is cleared so it is converted only
                // once and never overwrites an array set later.
                if (this.m_InputVariablesMacro != null && InputDescriptor != null && Parameter.InputVariablesArray == null)
                {
                    this.InputVariablesArray = InputDescriptor.VariablesStringToArray(this.m_InputVariablesMacro);
                    this.m_InputVariablesMacro = null;
                }
                return Parameter.InputVariablesArray;
            }
            set
            {
                Parameter.InputVariablesArray = value;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeInputVariablesArray()
        {
            // Each variable list has two forms: the array is written to XML only outside macro
            // recording, and the quoted string form only during macro recording, so exactly one of
            // the pair appears in any output.
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Wraps the macro form of the variables in double quotes so it can be placed directly in a
        /// script; returns null when there is nothing to write.
        /// </summary>
        private static string Variables(InputDescriptorInfo idi, string[] vars)
        {
            var variables = STATISTICADialogBased.VariablesForMacro(idi, vars);

            if (variables != null)
                return string.Format("\"{0}\"", variables);
            return null;
        }

        /// <summary>
        /// Variables to be included in the analysis.
        /// </summary>
        public string InputVariables
        {
            get
            {
                return ProcessMissingData.Variables(InputDescriptor, this.InputVariablesArray);
            }
            set
            {
                // Only the raw string is kept here and the array is cleared, because the string
                // can be resolved only once an InputDescriptor is available; the
                // InputVariablesArray getter does the conversion.
                this.m_InputVariablesMacro = value;
                this.InputVariablesArray = null;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeInputVariables()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Variables where modified input variables are written..
        /// </summary>
        public string[] OutputVariablesArray
        {
            get
            {
                return Parameter.OutputVariablesArray;
            }
            set
            {
                // The string form is filled from the array only when it is empty, so a string
                // already set keeps precedence over the array.
                if (string.IsNullOrEmpty(Parameter.OutputVariables))
                    Parameter.OutputVariables = SupportFunctions.VariablesArrayToString(value);
                Parameter.OutputVariablesArray = value;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeOutputVariablesArray()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Variables where modified input variables are written.
        /// </summary>
        public string OutputVariables
        {
            get
            {
                // During macro recording the stored string is returned converted to macro syntax
                // and quoted; otherwise the raw stored string is returned.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && Parameter.OutputVariables != null && InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", InputDescriptor.MacroStringFromString(Parameter.OutputVariables));
                }
                return Parameter.OutputVariables;
            }
            set
            {
                Parameter.OutputVariables = value;
                // An empty or null value also clears the array; without an InputDescriptor a
                // non-empty value updates only the string and leaves the previous array in place.
                if (string.IsNullOrEmpty(value))
                    Parameter.OutputVariablesArray = null;
                else
                {
                    if (InputDescriptor != null)
                    {
                        Parameter.OutputVariablesArray = InputDescriptor.VariablesStringToArray(value);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeOutputVariables()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// String variable for internal use.
        /// </summary>
        public string OutputVariablesString
        {
            // Raw stored string with no macro conversion, written to XML only outside macro
            // recording so the value survives a round trip through the XML form.
            get
            {
                return Parameter.OutputVariables;
            }
            set
            {
                Parameter.OutputVariables = value;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeOutputVariablesString()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        /// <summary>
        /// Create new spreadsheet or not.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CreateNewSpreadsheet
        {
            get
            {
                return Parameter.CreateNewSpreadsheet;
            }
            set
            {
                Parameter.CreateNewSpreadsheet = value;
            }
        }

        /// <summary>
        /// Copy the formatting of the variables to the output variables.
        /// </summary>
        public bool CopyFormatting
        {
            get
            {
                return Parameter.CopyFormatting;
            }
            set
            {
                Parameter.CopyFormatting = value;
            }
        }

        /// <summary>
        /// Check whether necessary parameters are defined.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitionComplete
        {
            get
            {
                // Only the input array and the output string are checked; the output array is not.
                return (InputVariablesArray != null && InputVariablesArray.Length > 0 
                    && OutputVariables != null && OutputVariables.Length > 0);
            }
        }

        #region interface members

        /// <summary>
        /// Values of non-numeric variables not defined in MDValue are recoded as missing.
        /// </summary>
        public bool NonNumericAsMD
        {
            get
            {
                return Parameter.NonNumericAsMD;
            }
            set
            {
                Parameter.NonNumericAsMD = value;
            }
        }

        /// <summary>
        /// White space values are recoded as missing.
        /// </summary>
        public bool WhiteSpaceAsMD
        {
            get
            {
                return Parameter.WhiteSpaceAsMD;
            }
            set
            {
                Parameter.WhiteSpaceAsMD = value;
            }
        }

        /// <summary>
        /// Use weights to calculate missing values statistics.
        /// </summary>
        public bool UseCaseWeights
        {
            get
            {
                return Parameter.UseCaseWeights;
            }
            set
            {
                Parameter.UseCaseWeights = value;
            }
        }

        /// <summary>
        /// Actions to be applied to data values before they are analyzed.
        /// </summary>
        public global::STATISTICA.MDRecodeAction[] RecodeAction
        {
            get
            {
                return Parameter.RecodeAction;
            }
            set
            {
                Parameter.RecodeAction = value;
            }
        }

        /// <summary>
        /// Serialize Recode Action contents  in XML format.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeRecodeAction()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Dummy property used for XML Serialization, to produce a VBScript macro that contains
        /// the definition of an array.
        /// </summary>
        /// <version>2009-08-01</version>
        public object RecodeActionArray
        {
            get
            {
                // Exposes the array as an object for the macro writer; whether macro syntax is
                // produced depends on the recording flag.
                return SupportFunctions.ObjectValueOfArray(RecodeAction, this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            }
            set
            {
                // Any array-like value is converted back to a typed array, so a COM or script
                // caller can pass an untyped array.
                RecodeAction = SupportFunctions.SetObjectValueOfArray<global::STATISTICA.MDRecodeAction>(value);
            }
        }

        /// <summary>
        /// Serializes a variable if the XmlMacro flag is set for XML Serialization.
        /// </summary>
        /// <returns>True if the property should be serialized with static serializer, false otherwise.</returns>
        /// <version>2009-02-26</version>
        public bool ShouldSerializeRecodeActionArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Values to be treated as missing.
        /// </summary>
        public string[] MDValue
        {
            get
            {
                return Parameter.MDValue;
            }
            set
            {
                Parameter.MDValue = value;
            }
        }

        /// <summary>
        /// Serialize MDValue contents in XML format.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeMDValue()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Dummy property used for XML Serialization, to produce a VBScript macro that contains
        /// the definition of an array.
        /// </summary>
        /// <version>2009-08-01</version>
        public object MDValueArray
        {
            get
            {
                return SupportFunctions.ObjectValueOfArray(MDValue, this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            }
            set
            {
                MDValue = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }

        /// <summary>
        /// Serializes a variable if the XmlMacro flag is set for XML Serialization.
        /// </summary>
        /// <returns>True if the property should be serialized with static serializer, false otherwise.</returns>
        /// <version>2009-02-26</version>
        public bool ShouldSerializeMDValueArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Values that MDValue values are to be recoded into.
        /// </summary>
        public string[] RecodeValue
        {
            get
            {
                return Parameter.RecodeValue;
            }
            set
            {
                Parameter.RecodeValue = value;
            }
        }

        /// <summary>
        /// Serialize RecodeValue contents in XML format.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeRecodeValue()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Dummy property used for XML Serialization, to produce a VBScript macro that contains
        /// the definition of an array.
        /// </summary>
        /// <version>2009-08-01</version>
        public object RecodeValueArray
        {
            get
            {
                return SupportFunctions.ObjectValueOfArray(RecodeValue, this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            }
            set
            {
                RecodeValue = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }

        /// <summary>
        /// Serializes a variable if the XmlMacro flag is set for XML Serialization.
        /// </summary>
        /// <returns>True if the property should be serialized with static serializer, false otherwise.</returns>
        /// <version>2009-02-26</version>
        public bool ShouldSerializeRecodeValueArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Frequency by which variable values are multiplied, i.e. frequency distributions.
        /// </summary>
        public double[] Frequency
        {
            get
            {
                return Parameter.Frequency;
            }
            set
            {
                Parameter.Frequency = value;
            }
        }

        /// <summary>
        /// Serialize frequency of variable values, i.e. frequency distributions in XML format.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeFrequency()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Dummy property used for XML Serialization, to produce a VBScript macro that contains
        /// the definition of an array.
        /// </summary>
        /// <version>2009-08-01</version>
        public object FrequencyArray
        {
            get
            {
                return SupportFunctions.ObjectValueOfArray(Frequency, this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            }
            set
            {
                Frequency = SupportFunctions.SetObjectValueOfArray<double>(value);
            }
        }

        /// <summary>
        /// Serializes a variable if the XmlMacro flag is set for XML Serialization.
        /// </summary>
        /// <returns>True if the property should be serialized with static serializer, false otherwise.</returns>
        /// <version>2009-02-26</version>
        public bool ShouldSerializeFrequencyArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Number of MD to be created in variables.
        /// </summary>
        public int[] MDCount
        {
            get
            {
                return Parameter.MDCount;
            }
            set
            {
                Parameter.MDCount = value;
            }
        }

        /// <summary>
        /// Serialize number of MD to be created in variables in XML format.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeMDCount()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Dummy property used for XML Serialization, to produce a VBScript macro that contains
        /// the definition of an array.
        /// </summary>
        /// <version>2009-08-01</version>
        public object MDCountArray
        {
            get
            {
                return SupportFunctions.ObjectValueOfArray(MDCount, this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            }
            set
            {
                MDCount = SupportFunctions.SetObjectValueOfArray<int>(value);
            }
        }

        /// <summary>
        /// Serializes a variable if the XmlMacro flag is set for XML Serialization.
        /// </summary>
        /// <returns>True if the property should be serialized with static serializer, false otherwise.</returns>
        /// <version>2009-02-26</version>
        public bool ShouldSerializeMDCountArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Remove flagged variables.
        /// </summary>
        public bool RemoveFlaggedVariable
        {
            get
            {
                return Parameter.RemoveFlaggedVariable;
            }
            set
            {
                Parameter.RemoveFlaggedVariable = value;
            }
        }

        /// <summary>
        /// Selection conditions where analysis is to be applied.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectionCondition")]
        public override SelectionCondition SelectionConditions
        {
            get
            {
                return Parameter.SelectionConditions;
            }
            set
            {
                Parameter.SelectionConditions = value;
            }
        }

        /// <summary>
        /// Gets the new selection conditions where analysis is to be applied, but wraps it in a list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override SelectionCondition SelectionCondition
        {
            get
            {
                return base.SelectionCondition;
            }
            set
            {
                base.SelectionCondition = value;
            }
        }


        #endregion
        /// <summary>
        /// Shares the parameter object instead of duplicating it, so afterwards both view models
        /// point to the same settings.
        /// </summary>
        private void ShallowCopy(ProcessMissingData obj)
        {
            m_ProcessMissingData = obj.m_ProcessMissingData;
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is built by serializing to XML and reading it back, so only XML-serialized
            // members reach the copy; members marked XmlIgnore, such as CreateNewSpreadsheet, are
            // not carried over.
            return Serialization.DeserializeObject<ProcessMissingData>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The base class loads its own state first, then this node takes over the loaded
            // object's parameters.
            ShallowCopy(obj as ProcessMissingData);

        }

        public override void LoadDefaultForNode(string xml)
        {
            ProcessMissingData pmdmp = Serialization.DeserializeObject<ProcessMissingData>(xml);
            // Only the parameter object is taken over; base-class state from the default XML is
            // not applied here.
            ShallowCopy(pmdmp);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        public override bool Validate()
        {
            // An empty selection fails before the model is consulted.
            if (InputVariablesArray == null || InputVariablesArray.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            if (OutputVariables == null || OutputVariables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            // Checks if input and output variables are valid.
            try
            {
                // The input array is joined back into a string, because the model validates
                // variable lists in string form.
                if (!ModelInterface.ValidateVariableList(1, SupportFunctions.VariablesArrayToString(InputVariablesArray)))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

                if (!ModelInterface.ValidateVariableList(1, OutputVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (InvalidOperationException)
            {}

            // An InvalidOperationException during model validation is caught and ignored, so
            // validation then passes on the local checks alone.
            return true;
        }
    }
}
