/*
 * Supporting types for the ETL settings: a name/values pair, a string-keyed dictionary of value
 * arrays that writes itself to XML, per-dataset parameters for an ID-based ETL step, and a
 * descriptor naming an input dataset by ID and position. ETLIDDataDependentParameters owns an
 * optional ETLVariableSpecificationCollection and creates it on the first
 * AddVariableSpecifications call. XmlSerializer reaches the dictionary only through that
 * collection's ReadXml and WriteXml, because the dictionary properties are ignored.
 * DataMinerInputDescriptorNode keeps only its ID in XML.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{

    [ComVisible(false)]
    public class ETLVariableSpecification
    {
        public String VariableName;
        public Object[] Values;
    }

    [ComVisible(false)]
    public class ETLVariableSpecificationCollection : IXmlSerializable
    {
        private Dictionary<string, object[]> _VariableSpecifications = new Dictionary<string, object[]>();

        [XmlIgnore]
        public Dictionary<string, object[]> VariableSpecifications
        {
            set
            {
                _VariableSpecifications = value;
            }
            get
            {
                return _VariableSpecifications;
            }
        }

        #region IXmlSerializable Members

        /// <summary>
        /// No schema is supplied, as is usual for IXmlSerializable.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema() { return null; }

        /// <summary>
        /// Reads entries written by WriteXml into the existing dictionary without clearing it. The
        /// reader starts on the wrapper element; an empty wrapper is consumed and nothing is added.
        /// Otherwise each item is read key first, then value, until the wrapper's end tag, which is
        /// consumed last. A key that is already present makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(string));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(object[]));

            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                string key = (string)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                object[] value = (object[])valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                this.VariableSpecifications.Add(key, value);

                reader.ReadEndElement();

                // Skips whitespace between items, so the loop test sees the next item or the end
                // tag.
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the item elements, because under IXmlSerializable the caller writes the
        /// surrounding element. Entries follow dictionary enumeration order. An empty dictionary
        /// writes no items, and ReadXml handles that whether the wrapper comes back self-closed or
        /// not.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(String));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(object[]));

            foreach (String key in this.VariableSpecifications.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                object[] value = this.VariableSpecifications[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
        #endregion
    }

    /// <summary>
    /// Per-dataset settings of an ID-based ETL step, stored as plain properties over these fields.
    /// By default, prefix use, prefix on duplicate names, the selection condition and filling
    /// missing values from previous values are on, with 5 equal and 5 user-defined intervals.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ETLIDDataDependentParameters
    {
        //members

        private Boolean m_bUseVariablePrefix = true;
        private Boolean m_bUseVariablePrefixIfDuplicateNames = true;
        private Double[] m_dComputedEqualIntervals;
        private string m_sPrefixVariableName;
        private Boolean m_bDataSorted;
        private Boolean m_bUseSelectionCondition = true;
        private String[] m_sClassIDVariable;
        private String[] m_sTimeVariable;
        private String[] m_sOutputVariables;
        private TimeIntervalDefinitionType m_iTimeIntervalDefinition;
        private Int32 m_iNumberOfEqualIntervals = 5;
        private Int32 m_iNumberOfUserDefinedIntervals = 5;
        private Double[] m_dSpecifyUserDefinedIntervals;
        private Boolean m_bTimeVariableValuesAreElapsedTimeValue;
        private string m_sNewTimeVariableName;
        private Boolean m_bUnstackData;
        private Boolean m_bReplaceMissingValuesWithPreviousValues = true;
        private ETLVariableSpecificationCollection m_VariableSpecificationCollection;

        //properties
        public Double[] ComputedEqualIntervals
        {
            get { return m_dComputedEqualIntervals; }
            set { m_dComputedEqualIntervals = value; }
        }

        public Boolean UseVariablePrefix
        {
            get { return m_bUseVariablePrefix; }
            set { m_bUseVariablePrefix = value; }
        }

        public string PrefixVariableName
        {
            get { return m_sPrefixVariableName; }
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
        /// Always false and never written to XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean SelectionConditionUserDefined
        {
            get
            {
                return false;
            }
        }


        public String[] ClassIDVariable
        {
            get { return m_sClassIDVariable; }
            set { m_sClassIDVariable = value; }
        }

        public String[] TimeVariable
        {
            get { return m_sTimeVariable; }
            set { m_sTimeVariable = value; }
        }

        public String[] OutputVariables
        {
            get { return m_sOutputVariables; }
            set { m_sOutputVariables = value; }
        }

        public TimeIntervalDefinitionType TimeIntervalDefinition
        {
            get { return m_iTimeIntervalDefinition; }
            set { m_iTimeIntervalDefinition = value; }
        }

        public Int32 NumberOfEqualIntervals
        {
            get { return m_iNumberOfEqualIntervals; }
            set { m_iNumberOfEqualIntervals = value; }
        }

        public Int32 NumberOfUserDefinedIntervals
        {
            get { return m_iNumberOfUserDefinedIntervals; }
            set { m_iNumberOfUserDefinedIntervals = value; }
        }

        public Double[] SpecifyUserDefinedIntervals
        {
            get { return m_dSpecifyUserDefinedIntervals; }
            set { m_dSpecifyUserDefinedIntervals = value; }
        }

        public Boolean TimeVariableValuesAreElapsedTimeValue
        {
            get { return m_bTimeVariableValuesAreElapsedTimeValue; }
            set { m_bTimeVariableValuesAreElapsedTimeValue = value; }
        }

        public string NewTimeVariableName
        {
            get { return m_sNewTimeVariableName; }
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

        /// <summary>
        /// Null until AddVariableSpecifications runs or XML supplies a collection.
        /// </summary>
        public ETLVariableSpecificationCollection VariableSpecificationCollection
        {
            get { return m_VariableSpecificationCollection; }
            set { m_VariableSpecificationCollection = value; }
        }

        /// <summary>
        /// Live dictionary of the collection, or null when there is no collection. It is not
        /// written itself, because the collection carries it.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object[]> VariableSpecifications
        {
            get
            {
                if (VariableSpecificationCollection != null)
                    return VariableSpecificationCollection.VariableSpecifications;
                else
                    return null;
            }
        }

        /// <summary>
        /// Adds or replaces the values for one variable, creating the collection first when it is
        /// absent. Removing before adding keeps Dictionary.Add from throwing on a known key:
        /// calling with x and {1}, then with x and {2}, leaves x mapped to {2}.
        /// </summary>
        public void AddVariableSpecifications(string var, object[] val)
        {
            if (VariableSpecificationCollection == null)
            {
                VariableSpecificationCollection = new ETLVariableSpecificationCollection();
            }
            VariableSpecifications.Remove(var);
            VariableSpecifications.Add(var, val);
        }
    }

    /// <summary>
    /// Names an input dataset by ID plus its position in the ETL step.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class DataMinerInputDescriptorNode
    {
        public DataMinerInputDescriptorNode()
		{
			
		}

        public DataMinerInputDescriptorNode(int id, int actindex ) 
		{
			ID = id;
			ActualIndexInETL = actindex;
		}   

		/// <summary>
		/// Copies both fields; input must not be null.
		/// </summary>
		public DataMinerInputDescriptorNode( DataMinerInputDescriptorNode input)
		{
			ID = input.ID ;
			ActualIndexInETL = input.ActualIndexInETL ;
		}  

        /// <summary>
        /// Stays int.MinValue until assigned.
        /// </summary>
        public int ID = int.MinValue;

		/// <summary>
		/// Not written to XML, so a deserialized node holds -1 until the position is set again.
		/// AddOrReplaceDataSet does this, and so does ParseParameterCollectionArray from ActualID.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public int ActualIndexInETL = -1;
    }
}
