using System;
using System.Xml.Serialization;
using SSDataSet = AlreRen.DataMinerRecipe.Core.DataSet;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// This class shall save missing data methods and related information.
    /// This object shall use in data cleaning dictionary and save for each of variable
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataCleaningAndTransformationObject : AlreRen.DataMinerRecipe.Core.BusinessBase
    {
        #region "Member Variables"

        private DataCleaningTransformationType m_Method;
        private SSDataSet m_DataSetMissingDataInvalidCase;
        private string[] m_CaseSelection;
        private string m_DataTransformationFunction;
        private string m_CustomSVBCode;
        #endregion

        #region "Constructor"

        public DataCleaningAndTransformationObject()
        {
            // Method starts as NotDefined. Every other field stays null until it is set.
            m_Method = DataCleaningTransformationType.NotDefined;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// This property specify missing data method to used with this variable
        /// </summary>
        public DataCleaningTransformationType Method
        {
            get
            {
                return m_Method;
            }
            set
            {
                m_Method = value;
            }
        }

        /// <summary>
        /// Due to each variable include different object and to easy save information
        /// these information included in one dataset table.
        /// Type of information include:
        ///     * String value (N/A ,It,...)
        ///     * Double or int value
        ///     * Upper Bound \ Lower Bound
        /// </summary>
        public SSDataSet MissingDataInvalidCase
        {
            // DataCleaning.GetVariableListForEachMissingDataMethod relies on this layout: table 0,
            // one row per variable in order, an int method code in column 1, and double or DBNull
            // bounds in columns 2 and 3.
            get
            {
                return m_DataSetMissingDataInvalidCase;
            }
            set
            {
                m_DataSetMissingDataInvalidCase = value;
            }
        }

        /// <summary>
        /// This property describe data transformation fuction/value to use when calulate
        /// new value.
        /// i.e: newvalue = Oldvalue +3
        /// </summary>
        public string DataTransformationFunction
        {
            get
            {
                return m_DataTransformationFunction;
            }
            set
            {
                m_DataTransformationFunction = value;
            }
        }

        /// <summary>
        /// This property specity the SVB code will be implement when calculate
        /// any value manipulation to remove invalid data or missing data
        /// </summary>
        public string CustomSVBCode
        {
            get
            {
                return m_CustomSVBCode;
            }
            set
            {
                m_CustomSVBCode = value;
            }
        }

        /// <summary>
        /// This property return list of variables into a dimensional string array
        /// The first dimension is the method type and the rest are list of case list
        /// </summary>
        public string[] CaseSelection
        {
            // The stored array itself is returned, so a caller that changes its elements changes
            // this object. Nothing here checks the array's length or layout.
            get
            {
                return m_CaseSelection;
            }
            set
            {
                m_CaseSelection = value;
            }
        }
        #endregion
 }
}
