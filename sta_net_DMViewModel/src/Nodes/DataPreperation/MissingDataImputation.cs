/*
 * Stores the settings of a missing-data imputation node in MissingDataImputationObject, a plain
 * field bag, and exposes them to dialogs, COM and XmlSerializer through MissingDataImputation.
 * Four variable lists, categorical and continuous targets and inputs, are each kept as a string
 * and as an array, and an array setter fills its string only when the string is empty. During
 * macro recording the four strings are packed into the single Variables value; otherwise the
 * separate strings and arrays are written. Copies go through XML, loads adopt another instance's
 * parameter object, and Validate needs at least one target list.
 */
using System;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Not COM-visible. The field defaults give a new node empty strings, null arrays, KValue 3, 10
    /// exemplars, no case weights and CreateNewSpreadsheet true.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MissingDataImputationObject
    {
        public string CatTargetVariables = "";
        public string ContTargetVariables = "";
        public string CatInputVariables = "";
        public string ContInputVariables = "";
        /// <summary>
        /// Array forms of the four strings above; they stay null until set.
        /// </summary>
        public string[] CategoricalTargetVariables = null;
        public string[] ContinuousTargetVariables = null;
        public string[] CategoricalInputVariables = null;
        public string[] ContinuousInputVariables = null;
        public int KValue = 3;
        public int NumberOfExemplars = 10;
        public bool UseCaseWeights = false;
        /// <summary>
        /// Each instance starts with its own empty SelectionCondition.
        /// </summary>
        public SelectionCondition SelectionConditions = new SelectionCondition();
        public bool CreateNewSpreadsheet = true;
    }

    /// <summary>
    /// COM-visible with a fixed GUID. ClassInterfaceType.None means no class interface is
    /// generated, so COM clients use the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a12d-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MissingDataImputation : STATISTICADialogBased, IMissingDataImputation
    {
        #region Public properties

        [System.Xml.Serialization.XmlIgnore]
        public MissingDataImputationObject Parameter { get { return m_MissingDataImputation; } }

        /// <summary>
        /// Null unless at least one of the two target strings is set.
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

        public override int HelpId { get => 16142; }

        #endregion

        #region Previously serialized properties

        /// <summary>
        /// Writes strProp from the array only when it is null or empty, so a string already loaded
        /// is kept. The ref parameter lets it write straight into the parameter object's field.
        /// </summary>
        void SetArrayVarsHelper(ref string strProp, string[] vars)
        {
            if (string.IsNullOrEmpty(strProp))
                strProp = SupportFunctions.VariablesArrayToString(vars);
        }

        /// <summary>
        /// An empty array reads back as null, so zero categorical targets look the same as none.
        /// The setter stores whatever it is given, empty arrays included.
        /// </summary>
        public string[] CategoricalTargetVariables
        {
            get
            {
                if (m_MissingDataImputation.CategoricalTargetVariables != null && m_MissingDataImputation.CategoricalTargetVariables.Length == 0)
                    return null;
                return m_MissingDataImputation.CategoricalTargetVariables;
            }
            set
            {
                SetArrayVarsHelper(ref m_MissingDataImputation.CatTargetVariables, value);
                m_MissingDataImputation.CategoricalTargetVariables = value;
            }
        }

        public bool ShouldSerializeCategoricalTargetVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Same empty-to-null rule as CategoricalTargetVariables, applied to continuous targets.
        /// </summary>
        public string[] ContinuousTargetVariables
        {
            get
            {
                if (m_MissingDataImputation.ContinuousTargetVariables != null && m_MissingDataImputation.ContinuousTargetVariables.Length == 0)
                    return null;
                return m_MissingDataImputation.ContinuousTargetVariables;
            }
            set
            {
                SetArrayVarsHelper(ref m_MissingDataImputation.ContTargetVariables, value);
                m_MissingDataImputation.ContinuousTargetVariables = value;
            }
        }


        public bool ShouldSerializeContinuousTargetVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Unlike the target arrays, the input arrays are returned exactly as stored, so an empty
        /// array stays empty.
        /// </summary>
        public string[] CategoricalInputVariables
        {
            get { return m_MissingDataImputation.CategoricalInputVariables; }
            set
            {
                SetArrayVarsHelper(ref m_MissingDataImputation.CatInputVariables, value);
                m_MissingDataImputation.CategoricalInputVariables = value;
            }
        }


        public bool ShouldSerializeCategoricalInputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string[] ContinuousInputVariables
        {
            get { return m_MissingDataImputation.ContinuousInputVariables; }
            set
            {
                SetArrayVarsHelper(ref m_MissingDataImputation.ContInputVariables, value);
                m_MissingDataImputation.ContinuousInputVariables = value;
            }
        }

        public bool ShouldSerializeContinuousInputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Packs all four lists into one value for macro recording. Outside macro mode, or without
        /// InputDescriptor, the getter returns null. Inside it, the getter returns the four macro
        /// strings in this order: categorical target, continuous target, categorical input,
        /// continuous input. They are joined by " | " and wrapped in double quotes.
        /// </summary>
        public string Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2} | {3}\"",
                        InputDescriptor.MacroStringFromString(Parameter.CatTargetVariables),
                        InputDescriptor.MacroStringFromString(Parameter.ContTargetVariables),
                        InputDescriptor.MacroStringFromString(Parameter.CatInputVariables),
                        InputDescriptor.MacroStringFromString(Parameter.ContInputVariables));
                else
                    return null;
            }
            // The setter splits on '|' and needs exactly four parts; any other count throws, and a
            // null value throws from Split. For example, "A|B||C" gives four parts with an empty
            // third, so CatInputVariables becomes empty and CategoricalInputVariables null. Parts
            // are stored exactly as split.
            set
            {
                var parts = value.Split('|');
                if (parts.Length != 4)
                    throw new Exception("Invalid variable selection");

                Parameter.CatTargetVariables = parts[0];
                Parameter.ContTargetVariables = parts[1];
                Parameter.CatInputVariables = parts[2];
                Parameter.ContInputVariables = parts[3];
                // Each string then rebuilds its array. Empty clears the array; non-empty is parsed
                // only when InputDescriptor exists, and otherwise the old array remains.
                if (string.IsNullOrEmpty(Parameter.CatTargetVariables))
                    Parameter.CategoricalTargetVariables = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.CategoricalTargetVariables = InputDescriptor.VariablesStringToArray(Parameter.CatTargetVariables);
                }
                if (string.IsNullOrEmpty(Parameter.ContTargetVariables))
                    Parameter.ContinuousTargetVariables = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.ContinuousTargetVariables = InputDescriptor.VariablesStringToArray(Parameter.ContTargetVariables);
                }
                if (string.IsNullOrEmpty(Parameter.CatInputVariables))
                    Parameter.CategoricalInputVariables = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.CategoricalInputVariables = InputDescriptor.VariablesStringToArray(Parameter.CatInputVariables);
                }
                if (string.IsNullOrEmpty(Parameter.ContInputVariables))
                    Parameter.ContinuousInputVariables = null;
                else
                {
                    if (InputDescriptor != null)
                        Parameter.ContinuousInputVariables = InputDescriptor.VariablesStringToArray(Parameter.ContInputVariables);
                }
            }
        }

        /// <summary>
        /// Written only while recording a macro, which is exactly when the separate strings and
        /// arrays are suppressed.
        /// </summary>
        public bool ShouldSerializeVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Plain pass-through: unlike Variables, setting this does not rebuild
        /// CategoricalTargetVariables.
        /// </summary>
        public string CatTargetVariables
        {
            get { return m_MissingDataImputation.CatTargetVariables; }
            set { m_MissingDataImputation.CatTargetVariables = value; }
        }


        public bool ShouldSerializeCatTargetVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string ContTargetVariables
        {
            get { return m_MissingDataImputation.ContTargetVariables; }
            set { m_MissingDataImputation.ContTargetVariables = value; }
        }

        public bool ShouldSerializeContTargetVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CatInputVariables
        {
            get { return m_MissingDataImputation.CatInputVariables; }
            set { m_MissingDataImputation.CatInputVariables = value; }
        }

        public bool ShouldSerializeCatInputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string ContInputVariables
        {
            get { return m_MissingDataImputation.ContInputVariables; }
            set { m_MissingDataImputation.ContInputVariables = value; }
        }

        public bool ShouldSerializeContInputVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// KValue and NumberOfExemplars are not range-checked here. Their defaults come from the
        /// parameter object: 3 and 10.
        /// </summary>
        public int KValue
        {
            get { return m_MissingDataImputation.KValue; }
            set { m_MissingDataImputation.KValue = value; }
        }

        public int NumberOfExemplars
        {
            get { return m_MissingDataImputation.NumberOfExemplars; }
            set { m_MissingDataImputation.NumberOfExemplars = value; }
        }

        public bool UseCaseWeights
        {
            get { return m_MissingDataImputation.UseCaseWeights; }
            set { m_MissingDataImputation.UseCaseWeights = value; }
        }

        /// <summary>
        /// Kept in the parameter object and serialized under the element name SelectionCondition.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectionCondition")]
        public override SelectionCondition SelectionConditions
        {
            get { return Parameter.SelectionConditions; }
            set { Parameter.SelectionConditions = value; }
        }

        /// <summary>
        /// Ignored by XML so it does not clash with the element name used by SelectionConditions.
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

        [System.Xml.Serialization.XmlIgnore]
        public bool IsDefinitionComplete
        {
            get
            {
                // True when either target string is non-empty; the input lists play no part.
                return !string.IsNullOrEmpty(CatTargetVariables) || !string.IsNullOrEmpty(ContTargetVariables);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Takes the other instance's MissingDataImputationObject by reference, so both instances
        /// then share one parameter object. No other state is copied.
        /// </summary>
        void ShallowCopy(MissingDataImputation obj)
        {
            m_MissingDataImputation = obj.m_MissingDataImputation;
        }

        /// <summary>
        /// Produces the copy by serializing through SaveXML and deserializing a new
        /// MissingDataImputation.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MissingDataImputation>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<MissingDataImputation>(this);
        }

        /// <summary>
        /// obj must be a MissingDataImputation; otherwise the as-cast yields null and ShallowCopy
        /// throws.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ShallowCopy(obj as MissingDataImputation);
        }

        /// <summary>
        /// Skips the base load and adopts only the deserialized parameter object.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            var obj = Serialization.DeserializeObject<MissingDataImputation>(xml);
            ShallowCopy(obj);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion

        #region Additional methods

        /// <summary>
        /// Fails outright only when both target strings are empty; either one alone passes. All
        /// four strings are then checked with ValidateVariableList using DATATYPES.CONTINUOUS. An
        /// InvalidOperationException from those calls is swallowed, and Validate returns true.
        /// </summary>
        public override bool Validate()
        {
            if (string.IsNullOrEmpty(CatTargetVariables) && string.IsNullOrEmpty(ContTargetVariables))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            try
            {
                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, CatTargetVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, ContTargetVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, CatInputVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

                if (!ModelInterface.ValidateVariableList((int)DATATYPES.CONTINUOUS, ContInputVariables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            }
            catch (System.InvalidOperationException )
            {
                // It is OK to open dialog without workspace
            }

            return true;
        }
        #endregion

        /// <summary>
        /// ShallowCopy replaces this object wholesale. This class does not override
        /// GetCurrentSubVersion, so the base class's value applies.
        /// </summary>
        private MissingDataImputationObject m_MissingDataImputation = new MissingDataImputationObject();
        public MissingDataImputation()
        {
        }
    }

}
