/*
 * Holds the settings for collecting time-indexed data and pairs them with the input node they
 * apply to. ETLTimeIndexedDataAndParameters carries one DataMinerInputDescriptorNode and one
 * ETLTimeIndexedDataDependentParameters as public fields. The parameters class stores flags,
 * interval settings, the time and output variable names, and an
 * ETLVariableSpecificationCollection. VariableSpecifications reads through to that collection's
 * dictionary, and AddVariableSpecifications creates the collection on first use, so callers can
 * add entries without creating it first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    /// <summary>
    /// Dependent parameters for time-indexed collection. Prefixing and the selection condition are
    /// on by default, and the constant time interval defaults to type 1 with a value of 1.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ETLTimeIndexedDataDependentParameters
    {
        private Boolean m_bUseVariablePrefix = true;
        /// <summary>
        /// No initializer, so the prefix name is null until it is set, even though prefixing is on
        /// by default.
        /// </summary>
        private string m_sPrefixVariableName;
        private Boolean m_bUseVariablePrefixIfDuplicateNames = true;
        /// <summary>
        /// DataSorted has no initializer, so it starts false.
        /// </summary>
        private Boolean m_bDataSorted;
        private Boolean m_bUseSelectionCondition = true;

        /// <summary>
        /// Adding constant time starts off, but the interval type and value keep their defaults of
        /// 1, so they already have values when the flag is turned on.
        /// </summary>
        private Boolean m_bAddConstantTime = false;
        private Int32 m_iAddTimeTypeOfInterval = 1;
        private Double m_dAddIntervalValue = 1;

        /// <summary>
        /// These fields have no access modifier, so they are private. The arrays and the collection
        /// all start null.
        /// </summary>
        string[] m_sTimeVariable;
        string[] m_sOutputVariables;
        ETLVariableSpecificationCollection m_VariableSpecificationCollection;
        #region Public Properties

        public Boolean UseVariablePrefix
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

        public string PrefixVariableName
        {
            get
            {
                return m_sPrefixVariableName;
            }

            set
            {
                m_sPrefixVariableName = value;
            }
        }

        public Boolean UseVariablePrefixIfDuplicateNames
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

        public Boolean DataSorted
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

        public Boolean UseSelectionCondition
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

        /// <summary>
        /// This is left out of XML. The specifications are stored through
        /// VariableSpecificationCollection instead, and this property is null until a collection
        /// exists.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object[]> VariableSpecifications
        {
            get
            {
                // The check goes through the property, so replacing or clearing
                // VariableSpecificationCollection changes what this returns right away.
                if (VariableSpecificationCollection == null)
                    return null;
                else
                    return VariableSpecificationCollection.VariableSpecifications;
            }
        }
        /// <summary>
        /// Creates the collection when first needed, then replaces any entry for var, so adding the
        /// same name twice keeps only the last value.
        /// </summary>
        public void AddVariableSpecifications(string var, object[] val)
        {
            if (VariableSpecificationCollection == null)
                VariableSpecificationCollection = new ETLVariableSpecificationCollection();

            // Dictionary.Remove returns false for a missing key instead of throwing, and the Add
            // that follows never meets a duplicate key.
            VariableSpecifications.Remove(var);
            VariableSpecifications.Add(var, val);
        }

        public Boolean AddConstantTime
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

        public Double AddIntervalValue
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

        public string[] TimeVariable
        {
            get
            {
                return m_sTimeVariable;
            }

            set
            {
                m_sTimeVariable = value;
            }
        }

        public string[] OutputVariables
        {
            get
            {
                return m_sOutputVariables;
            }

            set
            {
                m_sOutputVariables = value;
            }
        }

        /// <summary>
        /// Setting this to null makes VariableSpecifications return null again. A later
        /// AddVariableSpecifications call then creates a new, empty collection.
        /// </summary>
        public ETLVariableSpecificationCollection VariableSpecificationCollection
        {
            get
            {
                return m_VariableSpecificationCollection;
            }

            set
            {
                m_VariableSpecificationCollection = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// The wrapper has no logic of its own. It only keeps an input node and its parameter set
    /// together.
    /// </summary>
    [ComVisible(false)]
    public class ETLTimeIndexedDataAndParameters
    {
        public ETLTimeIndexedDataDependentParameters DataParameters;
        public DataMinerInputDescriptorNode Data;

        /// <summary>
        /// This parameterless constructor leaves both fields null, as used when deserializing. The
        /// input constructor gives default parameters.
        /// </summary>
        public ETLTimeIndexedDataAndParameters()
        {
        }
        public ETLTimeIndexedDataAndParameters(DataMinerInputDescriptorNode input)
        {
            // Each wrapper gets its own parameter object, so two wrappers built from inputs never
            // share settings.
            DataParameters = new ETLTimeIndexedDataDependentParameters();
            this.Data = input;
        }
    }

}
