/*
 * Exposes the time-indexed collection settings as a COM-visible view model through
 * ITimeIndexedDataCollectionSubset, with an ID and ActualID added. Its fields have no
 * initializers, so the flags start false and the interval type and value start at 0, unlike the
 * defaults of the parameter class. TimeVariable and OutputVariables are typed object, so any value
 * given is stored and returned as it is. The typeofclass and createnewobject XML attributes are
 * fixed, and their setters discard input, so serializing writes them and reading them back changes
 * nothing. PrefixVariableName stores the raw value and adds quotes only when read.
 */
using System;

using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through its interface. The
    /// fixed Guid is the identity those clients use for the class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a335-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class TimeIndexedDataCollectionSubset : ViewModelBase, ITimeIndexedDataCollectionSubset
    {
        #region Private Fields

        /// <summary>
        /// typeofclass returns this constant, so every serialized instance carries the same class
        /// tag.
        /// </summary>
        internal const string TYPE_OF_CLASS = "TimeIndexedDataCollectionSubset";
        private Int32 m_iID;
        private Int32 m_iActualID;

        private Boolean m_bUseVariablePrefix;
        private string m_sPrefixVariableName;
        private Boolean m_bUseVariablePrefixIfDuplicateNames;
        private Boolean m_bDataSorted;
        private Boolean m_bUseSelectionCondition;

        private Boolean m_bAddConstantTime;
        private Int32 m_iAddTimeTypeOfInterval;
        private Double m_dAddIntervalValue;

        object m_oTimeVariable;
        object m_oOutputVariables;


        #endregion

        #region Public Properties

        /// <summary>
        /// The empty setter lets the XML serializer handle the attribute on load without the stored
        /// tag ever changing.
        /// </summary>
        [XmlAttribute]
        public String typeofclass { get { return TYPE_OF_CLASS; } set { } }
        /// <summary>
        /// The getter always returns true, and any value that is set is ignored.
        /// </summary>
        [XmlAttribute]
        public Boolean createnewobject { get { return true; } set { } }
        #endregion

        #region ITimeIndexedDataCollectionSubset Members

        public Int32 ID
        {
            get
            {
                return m_iID;
            }

            set
            {
                m_iID = value;
            }
        }

        public Int32 ActualID
        {
            get
            {
                return m_iActualID;
            }

            set
            {
                m_iActualID = value;
            }
        }

        public bool UseVariablePrefix
        {
            get
            {
                return m_bUseVariablePrefix;
            }

            set
            {
                m_bUseVariablePrefix = value;
            }
        }

        /// <summary>
        /// The value is wrapped in quotes and any doubled quote is then collapsed, so a value
        /// already quoted is not quoted twice. For example, "abc" or abc both give "abc", and null
        /// gives "".
        /// </summary>
        public string PrefixVariableName
        {
            get
            {
                var val = m_sPrefixVariableName;
                // Null and empty both give a pair of quotes, so the result is never null.
                if (string.IsNullOrEmpty(val))
                    return "\"\"";
                val = string.Format("\"{0}\"", val);
                // The replace works on the whole string, so doubled quotes inside the value
                // collapse too. For example, a""b becomes "a""b" after wrapping and then "a"b".
                return val.Replace("\"\"","\"");
            }

            set
            {
                // The raw value is stored, so reading the property back gives the quoted form, not
                // what was set.
                m_sPrefixVariableName = value;
            }
        }

        public bool UseVariablePrefixIfDuplicateNames
        {
            get
            {
                return m_bUseVariablePrefixIfDuplicateNames;
            }

            set
            {
                m_bUseVariablePrefixIfDuplicateNames = value;
            }
        }

        public bool DataSorted
        {
            get
            {
                return m_bDataSorted;
            }

            set
            {
                m_bDataSorted = value;
            }
        }

        public bool UseSelectionCondition
        {
            get
            {
                return m_bUseSelectionCondition;
            }

            set
            {
                m_bUseSelectionCondition = value;
            }
        }

        public bool AddConstantTime
        {
            get
            {
                return m_bAddConstantTime;
            }

            set
            {
                m_bAddConstantTime = value;
            }
        }

        public Int32 AddTimeTypeOfInterval
        {
            get
            {
                return m_iAddTimeTypeOfInterval;
            }

            set
            {
                m_iAddTimeTypeOfInterval = value;
            }
        }

        public double AddIntervalValue
        {
            get
            {
                return m_dAddIntervalValue;
            }

            set
            {
                m_dAddIntervalValue = value;
            }
        }

        /// <summary>
        /// Typed object, so no conversion happens here. The getter returns exactly what was last
        /// set, or null.
        /// </summary>
        public object TimeVariable
        {
            get
            {
                return m_oTimeVariable;
            }

            set
            {
                m_oTimeVariable = value;
            }
        }

        public object OutputVariables
        {
            get
            {
                return m_oOutputVariables;
            }

            set
            {
                m_oOutputVariables = value;
            }
        }
        #endregion
    }
}
