using System;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Class contains parameter related to Rank Cases dialog.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RankObject
    {
        /// <summary>
        /// Variable to be ranked.
        /// </summary>
        public string Variables = "";

        /// <summary>
        /// Array of Variables to be ranked.
        /// </summary>
        public string[] VariablesArray;

        /// <summary>
        /// Highest rank is assigned to which end of data.
        /// </summary>
        public global::STATISTICA.RankAssignment AssignRank1To;

        /// <summary>
        /// Method of tie resolution.
        /// </summary>
        public global::STATISTICA.RankTieResolution TieResolution;

        /// <summary>
        /// Rank Type to be applied while ranking.
        /// </summary>
        public global::STATISTICA.RankType Type;

        /// <summary>
        /// Selection Conditions to perform Ranking.
        /// </summary>
        public SelectionCondition m_SelectionConditions = new SelectionCondition();

        /// <summary>
        /// Variables whose value will define Weight for calculation.
        /// </summary>
        public Weight m_Weight = new Weight();
    }
    [System.Runtime.InteropServices.GuidAttribute("c9e2a121-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Rank : STATISTICADialogBased, IRank
    {
        /// <summary>
        /// All rank settings live in one RankObject, which ShallowCopy swaps wholesale.
        /// </summary>
        private RankObject m_Rank = new RankObject();

        /// <summary>
        /// Rank parameter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RankObject Parameter
        {
            get
            {
                return this.m_Rank;
            }
        }

        /// <summary>
        /// Returns text for showing on Edit Parameter Text Block.
        /// </summary>
        public override string EditParametersDisplayText
        {
            get
            {
                if (IsDefinitionComplete == false)
                    return null;

                return Resource.RESOURCE_DISPLAY_SELECTED;
            }
        }

        /// <summary>
        /// HelpId for "Rank" node.
        /// </summary>
        public override int HelpId
        {
            get
            {
                return 16164;
            }
        }

        #region variable arrays

        /// <summary>
        /// Variable to be ranked.
        /// </summary>
        public string[] VariablesArray
        {
            get
            {
                return Parameter.VariablesArray;
            }
            set
            {
                // The string form is filled from the array only when it is empty, so an existing
                // string is kept.
                if (string.IsNullOrEmpty(Parameter.Variables))
                    Parameter.Variables = SupportFunctions.VariablesArrayToString(value);
                Parameter.VariablesArray = value;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeVariablesArray()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Variable to be ranked.
        /// </summary>
        public string Variables
        {
            get
            {
                // During macro recording the stored string is returned converted to macro syntax
                // and quoted.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && Parameter.Variables != null && InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", InputDescriptor.MacroStringFromString(Parameter.Variables));
                }
                return Parameter.Variables;
            }
            set
            {
                Parameter.Variables = value;
                // Clearing the string also clears the array; without an InputDescriptor a
                // non-empty value leaves the old array in place.
                if (string.IsNullOrEmpty(value))
                    Parameter.VariablesArray = null;
                else
                {
                    if (InputDescriptor != null)
                    {
                        Parameter.VariablesArray = InputDescriptor.VariablesStringToArray(value);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeVariables()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// String variable for internal use.
        /// </summary>
        public string VariablesString
        {
            get
            {
                // Raw string written to XML outside macro recording so it survives a round trip.
                return Parameter.Variables;
            }
            set
            {
                Parameter.Variables = value;
            }
        }

        /// <summary>
        /// Serializes variables when in XML serilization mode.
        /// </summary>
        /// <returns>True if the value should be serialized, False otherwise.</returns>
        public bool ShouldSerializeVariablesString()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region interface members

        /// <summary>
        /// Highest rank is assigned to which end of data.
        /// </summary>
        public global::STATISTICA.RankAssignment AssignRank1To
        {
            get 
            {
                return Parameter.AssignRank1To;
            }
            set 
            {
                Parameter.AssignRank1To = value;
            }
        }

        /// <summary>
        /// Method of tie resolution.
        /// </summary>
        public global::STATISTICA.RankTieResolution TieResolution
        {
            get 
            {
                return Parameter.TieResolution;
            }
            set 
            {
                Parameter.TieResolution = value;
            }
        }

        /// <summary>
        /// Rank Type to be applied while ranking.
        /// </summary>
        public global::STATISTICA.RankType Type
        {
            get 
            {
                return Parameter.Type;
            }
            set 
            {
                Parameter.Type = value;
            }
        }

        /// <summary>
        /// Selection Conditions to perform Ranking.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectionCondition")]
        public override SelectionCondition SelectionConditions
        {
            get
            {
                return Parameter.m_SelectionConditions;
            }

            set
            {
                Parameter.m_SelectionConditions = value;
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

        /// <summary>
        /// WeightVariable object for serialization only.
        /// </summary>
        [XmlElement("Weight")]
        public override Weight WeightVariable
        {
            get
            {
                return Parameter.m_Weight;
            }
            set
            {
                Parameter.m_Weight = value;
                // Raises a change notification because the weight object is replaced, not mutated
                // in place.
                OnPropertyChanged("WeightVariable");
            }
        }

        /// <summary>
        /// Gets the new Weight variable where analysis is to be applied, but wraps it in a list.
        /// </summary>
        [XmlIgnore]
        public override Weight Weight
        {
            get
            {
                return base.Weight;
            }

            set
            {
                base.Weight = value;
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
                // This getter checks the string form, which is quoted during macro recording and
                // so is non-empty whenever any variables are set.
                return !string.IsNullOrEmpty(Variables);
            }
        }
        #endregion

        private void ShallowCopy(Rank obj)
        {
            // Shares the parameter object, so the two view models then share the same settings.
            m_Rank = obj.m_Rank;
        }

        protected override object CreateCopyViewModel()
        {
            // The copy goes through XML, so only XML-serialized members are copied.
            return Serialization.DeserializeObject<Rank>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            ShallowCopy(obj as Rank);

        }

        public override void LoadDefaultForNode(string xml)
        {
            Rank bt = Serialization.DeserializeObject<Rank>(xml);
            ShallowCopy(bt);
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        public override bool Validate()
        {
            if (string.IsNullOrEmpty(Variables))
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            // Checks if variables are valid.
            try
            {
                // An InvalidOperationException from the model is ignored, so validation then rests
                // only on the non-empty check.
                if (!ModelInterface.ValidateVariableList(1, Variables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (InvalidOperationException)
            {}

            return true;
        }
    }
}
