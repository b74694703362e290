/*
 * Holds the settings for filtering duplicate cases. All of them are kept in one
 * FilterDuplicateCasesObject that the public properties read and write through. Each variable list
 * exists both as a string and as an array, and setting one side derives the other when it can. The
 * macro-recording flag decides which form reaches the XML: while it is set, the quoted macro
 * strings for the input and output lists are written; otherwise the arrays, the plain strings and
 * AllowNullInputOutputVariables are written. Copies and defaults are produced by serializing to
 * XML and reading it back.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    using System.Xml.Serialization;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Plain parameter holder. The list strings start empty rather than null so the array setters
    /// can fill them in, and SelectionConditions starts with its own instance.
    /// </summary>
    [ComVisible(false)]
    public class FilterDuplicateCasesObject
    {
        public string InputVariables = "";
        public string OutputVariables = "";
        public string[] InputVariablesArray;
        public string[] OutputVariablesArray;
        public bool UseCaseNames;
        public bool IsDataSorted;
        public SelectionCondition SelectionConditions = new SelectionCondition();
        public bool CreateNewSpreadsheet;
        public bool CreateDuplicateCaseSpreadsheet;
        public bool PreserveOrder;
        public bool CopyFormatting;
        public bool AllowNullInputOutputVariables;
    }

    [ComVisible(true)]
    [Guid("c9e2a127-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FilterDuplicateCases : STATISTICADialogBased, IFilterDuplicateCases
    {
        /// <summary>
        /// All settings live here. ShallowCopy swaps in another object's instance rather than
        /// copying its fields.
        /// </summary>
        private FilterDuplicateCasesObject m_FilterDuplicateCases = new FilterDuplicateCasesObject();

        public bool AllowNullInputOutputVariables { get; set; }

        /// <summary>
        /// Left out of the XML during macro recording, like the arrays and the plain strings.
        /// </summary>
        public bool ShouldSerializeAllowNullInputOutputVariables()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnore]
        public FilterDuplicateCasesObject Parameter
        {
            get
            {
                return this.m_FilterDuplicateCases;
            }

            set
            {
                // A null assignment is ignored, so Parameter does not become null.
                if (value != null)
                {
                    this.m_FilterDuplicateCases = value;
                }
            }
        }

        [XmlIgnore]
        public bool IsDefinitionComplete
        {
            get
            {
                // Only the output list is checked, so an empty input list still counts as complete
                // here. Validate checks the input list.
                return !string.IsNullOrEmpty(this.OutputVariables);
            }
        }

        public override string EditParametersDisplayText
        {
            get
            {
                // Returns null when the definition is incomplete.
                if (this.IsDefinitionComplete)
                {
                    return Resource.RESOURCE_DISPLAY_SELECTED;
                }

                return null;
            }
        }

        public override int HelpId
        {
            get
            {
                return 16137;
            }
        }
        
        public string[] InputVariablesArray
        {
            get
            {
                return this.Parameter.InputVariablesArray;
            }

            set
            {
                // The string is built from the array only while the string is empty. A string that
                // is already set is kept, so the two forms can then differ.
                if (string.IsNullOrEmpty(this.Parameter.InputVariables))
                {
                    this.Parameter.InputVariables = SupportFunctions.VariablesArrayToString(value);
                }

                this.Parameter.InputVariablesArray = value;
            }
        }

        public bool ShouldSerializeInputVariablesArray()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string InputVariables
        {
            get
            {
                // During macro recording, the stored list is converted by
                // InputDescriptor.MacroStringFromString and wrapped in double quotes. Without a
                // descriptor, the stored string is returned unchanged.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.Parameter.InputVariables != null && this.InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", this.InputDescriptor.MacroStringFromString(this.Parameter.InputVariables));
                }

                return this.Parameter.InputVariables;
            }

            set
            {
                this.Parameter.InputVariables = value;
                // An empty value clears the array. Otherwise the array is rebuilt only when
                // InputDescriptor exists; without one, the previous array is kept.
                if (string.IsNullOrEmpty(value))
                {
                    this.Parameter.InputVariablesArray = null;
                }
                else if (this.InputDescriptor != null)
                {
                    this.Parameter.InputVariablesArray = this.InputDescriptor.VariablesStringToArray(value);
                }
            }
        }

        public bool ShouldSerializeInputVariables()
        {
            // Uses the opposite condition from the array and the plain string, so each mode writes
            // only one form of the list.
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Raw access to the stored string, with no macro quoting and no array update. This is the
        /// form written outside macro recording.
        /// </summary>
        public string InputVariablesString
        {
            get
            {
                return this.Parameter.InputVariables;
            }

            set
            {
                this.Parameter.InputVariables = value;
            }
        }

        public bool ShouldSerializeInputVariablesString()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string[] OutputVariablesArray
        {
            get
            {
                return this.Parameter.OutputVariablesArray;
            }

            set
            {
                // Same rule as on the input side: the array fills the string only while the string
                // is empty.
                if (string.IsNullOrEmpty(this.Parameter.OutputVariables))
                {
                    this.Parameter.OutputVariables = SupportFunctions.VariablesArrayToString(value);
                }

                this.Parameter.OutputVariablesArray = value;
            }
        }

        public bool ShouldSerializeOutputVariablesArray()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string OutputVariables
        {
            get
            {
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.Parameter.OutputVariables != null && this.InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", this.InputDescriptor.MacroStringFromString(this.Parameter.OutputVariables));
                }

                return this.Parameter.OutputVariables;
            }

            set
            {
                this.Parameter.OutputVariables = value;
                // Same as the input side: an empty value clears the array, and the array follows
                // the string only when InputDescriptor exists.
                if (string.IsNullOrEmpty(value))
                {
                    this.Parameter.OutputVariablesArray = null;
                }
                else if (this.InputDescriptor != null)
                {
                    this.Parameter.OutputVariablesArray = this.InputDescriptor.VariablesStringToArray(value);
                }
            }
        }

        public bool ShouldSerializeOutputVariables()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string OutputVariablesString
        {
            get
            {
                return this.Parameter.OutputVariables;
            }

            set
            {
                this.Parameter.OutputVariables = value;
            }
        }

        public bool ShouldSerializeOutputVariablesString()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool UseCaseNames
        {
            get
            {
                return this.Parameter.UseCaseNames;
            }

            set
            {
                this.Parameter.UseCaseNames = value;
            }
        }

        public bool IsDataSorted
        {
            get
            {
                return this.Parameter.IsDataSorted;
            }

            set
            {
                this.Parameter.IsDataSorted = value;
            }
        }

        /// <summary>
        /// Written as an element named SelectionCondition and stored in the parameter object.
        /// </summary>
        [XmlElement("SelectionCondition")]
        public override SelectionCondition SelectionConditions
        {
            get
            {
                return this.Parameter.SelectionConditions;
            }

            set
            {
                this.Parameter.SelectionConditions = value;
            }
        }

        /// <summary>
        /// Kept out of the XML, so only the parameter-backed SelectionConditions is written under
        /// that element name.
        /// </summary>
        [XmlIgnore]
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

        /// <summary>
        /// Not written to the XML, so a copy or default loaded from XML has false here.
        /// </summary>
        [XmlIgnore]
        public bool CreateNewSpreadsheet
        {
            get
            {
                return this.Parameter.CreateNewSpreadsheet;
            }

            set
            {
                this.Parameter.CreateNewSpreadsheet = value;
            }
        }

        public bool CreateDuplicateCaseSpreadsheet
        {
            get
            {
                return this.Parameter.CreateDuplicateCaseSpreadsheet;
            }

            set
            {
                this.Parameter.CreateDuplicateCaseSpreadsheet = value;
            }
        }

        public bool PreserveOrder
        {
            get
            {
                return this.Parameter.PreserveOrder;
            }

            set
            {
                this.Parameter.PreserveOrder = value;
            }
        }

        public bool CopyFormatting
        {
            get
            {
                return this.Parameter.CopyFormatting;
            }

            set
            {
                this.Parameter.CopyFormatting = value;
            }
        }

        private void ShallowCopy(FilterDuplicateCases obj)
        {
            // Takes the other object's parameter instance by reference, so later edits made
            // through either object affect both.
            this.m_FilterDuplicateCases = obj.m_FilterDuplicateCases;
            this.AllowNullInputOutputVariables = obj.AllowNullInputOutputVariables;
        }

        protected override object CreateCopyViewModel()
        {
            // Round-trips through XML, giving a copy with its own parameter object.
            return Serialization.DeserializeObject<FilterDuplicateCases>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<FilterDuplicateCases>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.ShallowCopy(obj as FilterDuplicateCases);
        }

        public override void LoadDefaultForNode(string xml)
        {
            FilterDuplicateCases tmp = Serialization.DeserializeObject<FilterDuplicateCases>(xml);
            this.ShallowCopy(tmp);
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        /// <summary>
        /// Throws ValidateOnOKException when the input list is empty or when either list fails
        /// ValidateVariableList. An InvalidOperationException raised inside the try block is
        /// swallowed, and the method then returns true. During macro recording, the lists checked
        /// are the quoted macro strings the getters return.
        /// </summary>
        public override bool Validate()
        {
            if (this.InputVariables == null || this.InputVariables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            try
            {
                var isvalid = ModelInterface.ValidateVariableList(1, this.InputVariables);
                if (isvalid == false)
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }

                isvalid = ModelInterface.ValidateVariableList(1, this.OutputVariables);
                if (isvalid == false)
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            
            return true;
        }

        public override int GetCurrentSubVersion()
        {
            return SubversionCommon.SUBVERSION_2;
        }
    }
}
