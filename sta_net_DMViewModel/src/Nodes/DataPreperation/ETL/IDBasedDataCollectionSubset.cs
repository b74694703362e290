/*
 * Holds the settings for one time-indexed source as plain get/set properties over private fields,
 * and the getters and setters do no checking. Variable lists and interval specifications are typed
 * as Object, so the caller decides what array they hold. Two name properties return their stored
 * text wrapped in double quotes rather than as stored. The typeofclass and createnewobject
 * properties are written as XML attributes with fixed values, and whatever is read back for them
 * is ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    /// <summary>
    /// Flat COM-visible record describing one source for macro recording; the array-typed values
    /// are held as Object.
    /// </summary>
    [Guid("c9e2a333-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
    public class IDBasedDataCollectionSubset : ViewModelBase, IIDBasedDataCollectionSubset 
    {
        /// <summary>
        /// typeofclass returns this constant, so it is the class name the serialized XML carries
        /// for every instance.
        /// </summary>
        internal const string TYPE_OF_CLASS = "IDBasedDataCollectionSubset";
        public int ID
        {
            get { return m_iID; }
            set { m_iID = value; }
        }

        public int ActualID
        {
            get { return m_iActualID; }
            set { m_iActualID = value; }
        }

        public Object ComputedEqualIntervals
        {
            get { return m_oComputedEqualIntervals; }
            set { m_oComputedEqualIntervals = value; }
        }

        public Boolean UseVariablePrefix
        {
            get { return m_bUseVariablePrefix; }
            set { m_bUseVariablePrefix = value; }
        }

        public string PrefixVariableName
        {
            get
            {
                string val = m_sPrefixVariableName;
                // Always returns the name wrapped in quotes; a null or empty name gives "".
                if (string.IsNullOrEmpty(val))
                    return "\"\"";
                // Example: abc becomes "abc", while an already quoted "abc" first becomes ""abc""
                // and the Replace folds each doubled quote back to one, giving "abc" again. The
                // Replace also folds doubled quotes inside the name, so a""b comes back as "a"b".
                val =   string.Format("\"{0}\"", val);
                return val.Replace("\"\"", "\"");
            }
            set { m_sPrefixVariableName = value; }
        }

        public Boolean UseVariablePrefixIfDuplicateNames
        {
            get { return m_bUseVariablePrefixIfDuplicateNames; }
            set { m_bUseVariablePrefixIfDuplicateNames = value; }
        }

        public Boolean DataSorted
        {
            get { return m_bDataSorted; }
            set { m_bDataSorted = value; }
        }

        public Boolean UseSelectionCondition
        {
            get { return m_bUseSelectionCondition; }
            set { m_bUseSelectionCondition = value; }
        }


		/// <summary>
		/// This and the other Object-typed members accept any value, so nothing here ensures they
		/// hold an array or the right element type.
		/// </summary>
		public Object ClassIDVariable
        {
            get { return m_oClassIDVariable; }
            set { m_oClassIDVariable = value; }
        }

		public Object TimeVariable
        {
            get { return m_oTimeVariable; }
            set { m_oTimeVariable = value; }
        }

		public Object OutputVariables
        {
            get { return m_oOutputVariables; }
            set { m_oOutputVariables = value; }
        }

		public TimeIntervalDefinitionType TimeIntervalDefinition
		{
			get { return m_iTimeIntervalDefinition; }
			set { m_iTimeIntervalDefinition = value; }
		}

		public  Int32 NumberOfEqualIntervals
		{
			get { return m_iNumberOfEqualIntervals; }
			set { m_iNumberOfEqualIntervals = value; }
		}

		public  Int32 NumberOfUserDefinedIntervals
		{
			get { return m_iNumberOfUserDefinedIntervals; }
			set { m_iNumberOfUserDefinedIntervals = value; }
		}

		public Object SpecifyUserDefinedIntervals
		{
			get { return m_oSpecifyUserDefinedIntervals; }
			set { m_oSpecifyUserDefinedIntervals = value; }
		}

		public Boolean TimeVariableValuesAreElapsedTimeValue
		{
			get { return m_bTimeVariableValuesAreElapsedTimeValue; }
			set { m_bTimeVariableValuesAreElapsedTimeValue = value; }
		}

		public string NewTimeVariableName
		{
			get 
            {
				string val = m_sNewTimeVariableName;
                // Same quoting rule as PrefixVariableName: the value is wrapped once and any
                // doubled quote collapses to a single one.
                if (string.IsNullOrEmpty(val))
                    return "\"\"";
				val =   string.Format("\"{0}\"", val);
                return val.Replace("\"\"", "\"");
			}
            set { m_sNewTimeVariableName = value; }
		}


		public Boolean UnstackData
		{
			get { return m_bUnstackData; }
			set { m_bUnstackData = value; }
		} 

		public Boolean ReplaceMissingValuesWithPreviousValues
		{
			get { return m_bReplaceMissingValuesWithPreviousValues; }
			set { m_bReplaceMissingValuesWithPreviousValues = value; }
		}

	    //members
		[System.Xml.Serialization.XmlAttribute]
		public string typeofclass
		{
            get
            {
                return TYPE_OF_CLASS;
            }
		    // The empty setter gives XmlSerializer the public setter it needs to write this
		    // property, while a value read back from XML is discarded, so the attribute always
		    // equals TYPE_OF_CLASS.
		    set { }
		}
		[System.Xml.Serialization.XmlAttribute]
		public Boolean createnewobject
		{
			get{ return true;}
            // As with typeofclass, the setter only lets the property be serialized; the getter
            // always yields true whatever the XML held.
            set { }
		}

		/// <summary>
		/// No field has an initializer, so a new instance starts at zero, false, null and the
		/// enum's zero value; the two name getters turn a null name into "".
		/// </summary>
		private Int32 m_iID;
		private Int32 m_iActualID;
		private Object m_oComputedEqualIntervals;
		private Boolean m_bUseVariablePrefix;
		private string m_sPrefixVariableName;
		private Boolean m_bUseVariablePrefixIfDuplicateNames;
		private Boolean m_bDataSorted;
		private Boolean m_bUseSelectionCondition;
		private Object m_oClassIDVariable;
		private Object m_oTimeVariable;
		private Object m_oOutputVariables;
		private TimeIntervalDefinitionType m_iTimeIntervalDefinition;
		private Int32 m_iNumberOfEqualIntervals;
		private Int32 m_iNumberOfUserDefinedIntervals;
		private Object m_oSpecifyUserDefinedIntervals;
		private Boolean m_bTimeVariableValuesAreElapsedTimeValue;
		private string m_sNewTimeVariableName;
		private Boolean m_bUnstackData;
		private Boolean m_bReplaceMissingValuesWithPreviousValues;
  }
}
