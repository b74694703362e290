/*
 * Keeps per-input settings for an ETL step that takes several inputs, each identified by an ID.
 * The settings move between a list form used in code and an array form written to XML and macros.
 * Each list entry pairs an input descriptor with its data-dependent parameters, and the add,
 * remove and lookup methods find entries by descriptor ID. GenerateParameterCollection flattens
 * the list into the array, and assigning ParameterCollection rebuilds the list from an array. The
 * dialog view model serializes ETLParameter and, when entries exist, tags the array node with
 * attributes used for macro recording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    [ComVisible(false)]
    [Serializable]
    public class ETLIDBasedDataAndParameters
    {
        /// <summary>
        /// These are public fields, so both are serialized along with DataCollection. The
        /// descriptor's ID is the key that every lookup below matches on.
        /// </summary>
        public DataMinerInputDescriptorNode Data;
        public ETLIDDataDependentParameters DataParameters;

        /// <summary>
        /// Leaves both fields null; ParseParameterCollectionArray uses this constructor and fills
        /// both fields itself.
        /// </summary>
        public ETLIDBasedDataAndParameters()
        { }

        /// <summary>
        /// Keeps the input by reference and starts with default parameters, which
        /// AddOrReplaceDataSet returns for a newly added input.
        /// </summary>
        public ETLIDBasedDataAndParameters(DataMinerInputDescriptorNode input)
        {
            DataParameters = new ETLIDDataDependentParameters();
            Data = input;
        }
    }

    [ComVisible(true)]
    [Guid("C9E2A37E-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ETLObjectIDBased : Specifications, IETLObjectIDBased
    {
        #region override method
        /// <summary>
        /// These overrides keep the inherited previous-selection and variable-serialization members
        /// out of XML for this object.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        public override bool ShouldSerializeVariablesSerialization()
        {
            return false;
        }
        #endregion

        #region ETLIDBasedDataAndParameters collection
        /// <summary>
        /// The list is written only at the xmlAll level and only when it is non-empty.
        /// ParameterCollectionArray has no such condition.
        /// </summary>
        public bool ShouldSerializeDataCollection()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && DataCollection != null && DataCollection.Count > 0;
        }

        public List<ETLIDBasedDataAndParameters> DataCollection 
        {
            get { return m_DataCollection; }
            set { m_DataCollection = value; }
        }
        /// <summary>
        /// The list starts non-null, but the setter accepts null, so every method below checks for
        /// null before use.
        /// </summary>
        private List<ETLIDBasedDataAndParameters> m_DataCollection = new List<ETLIDBasedDataAndParameters>();

        /// <summary>
        /// Builds one subset per list entry, in list order. A null or empty list leaves the
        /// existing array as it was, so stale entries can remain. Each entry needs non-null Data
        /// and DataParameters, or the loop throws.
        /// </summary>
        public void GenerateParameterCollection()
        {
            if (DataCollection != null && DataCollection.Count > 0)
            {
                int nsize = DataCollection.Count;
                // The array is replaced, not resized, so its length always equals the list count
                // at the time of the call.
                ParameterCollectionArray = new IDBasedDataCollectionSubset[nsize];

                for (int i = 0; i < nsize; i++)
                {
                    DataMinerInputDescriptorNode data = DataCollection[i].Data;
                    ETLIDDataDependentParameters dataParam = DataCollection[i].DataParameters;
                    ParameterCollectionArray[i] = new IDBasedDataCollectionSubset();

                    // ID is the lookup key. ActualID carries ActualIndexInETL, the one descriptor
                    // value that AddOrReplaceDataSet refreshes.
                    ParameterCollectionArray[i].ID = data.ID;
                    ParameterCollectionArray[i].ActualID = data.ActualIndexInETL;
                    // Array-valued parameters pass through recordArray here and back through
                    // ConvertToArray in ParseParameterCollectionArray, so the two methods must
                    // stay paired field for field.
                    ParameterCollectionArray[i].ComputedEqualIntervals = MacroRecordingHelper.recordArray(dataParam.ComputedEqualIntervals);
                    ParameterCollectionArray[i].UseVariablePrefix = dataParam.UseVariablePrefix;
                    ParameterCollectionArray[i].PrefixVariableName = dataParam.PrefixVariableName;
                    ParameterCollectionArray[i].UseVariablePrefixIfDuplicateNames = dataParam.UseVariablePrefixIfDuplicateNames;
                    ParameterCollectionArray[i].DataSorted = dataParam.DataSorted;
                    ParameterCollectionArray[i].UseSelectionCondition = dataParam.UseSelectionCondition;
                    ParameterCollectionArray[i].ClassIDVariable = MacroRecordingHelper.recordArray(dataParam.ClassIDVariable);
                    ParameterCollectionArray[i].TimeVariable = MacroRecordingHelper.recordArray(dataParam.TimeVariable);
                    ParameterCollectionArray[i].OutputVariables = MacroRecordingHelper.recordArray(dataParam.OutputVariables);
                    ParameterCollectionArray[i].TimeIntervalDefinition = dataParam.TimeIntervalDefinition;
                    ParameterCollectionArray[i].NumberOfEqualIntervals = dataParam.NumberOfEqualIntervals;
                    ParameterCollectionArray[i].NumberOfUserDefinedIntervals = dataParam.NumberOfUserDefinedIntervals;
                    ParameterCollectionArray[i].SpecifyUserDefinedIntervals = MacroRecordingHelper.recordArray(dataParam.SpecifyUserDefinedIntervals);
                    ParameterCollectionArray[i].TimeVariableValuesAreElapsedTimeValue = dataParam.TimeVariableValuesAreElapsedTimeValue;
                    ParameterCollectionArray[i].NewTimeVariableName = dataParam.NewTimeVariableName;
                    ParameterCollectionArray[i].UnstackData = dataParam.UnstackData;
                    ParameterCollectionArray[i].ReplaceMissingValuesWithPreviousValues = dataParam.ReplaceMissingValuesWithPreviousValues;
                }
            }
        }

        /// <summary>
        /// The inverse of GenerateParameterCollection: it replaces the list contents with one fresh
        /// entry per subset. A null or empty array, or a null list, leaves the list untouched, so
        /// an empty array cannot clear existing entries.
        /// </summary>
        private void ParseParameterCollectionArray()
        {
            if (ParameterCollectionArray != null && ParameterCollectionArray.Length != 0 && DataCollection != null)
            {
                // Clears the list in place, so holders of the list reference see the rebuilt
                // contents.
                DataCollection.Clear();

                for (int i = 0; i < ParameterCollectionArray.Length; i++)
                {
                    IDBasedDataCollectionSubset subSet = ParameterCollectionArray[i];
                    ETLIDBasedDataAndParameters dataAndParam = new ETLIDBasedDataAndParameters();
                    // Only ID and ActualIndexInETL are restored on the new descriptor; its other
                    // members keep their defaults.
                    dataAndParam.Data = new DataMinerInputDescriptorNode();
                    dataAndParam.Data.ID = subSet.ID;
                    dataAndParam.Data.ActualIndexInETL = subSet.ActualID;
                    dataAndParam.DataParameters = new ETLIDDataDependentParameters();
                    dataAndParam.DataParameters.ComputedEqualIntervals = subSet.ComputedEqualIntervals.ConvertToArray<double>();
                    dataAndParam.DataParameters.UseVariablePrefix = subSet.UseVariablePrefix;
                    // Double quotes are stripped, so a prefix stored as "Pre" with its quotes
                    // comes back as Pre. A null value stays null.
                    dataAndParam.DataParameters.PrefixVariableName = subSet.PrefixVariableName != null ? subSet.PrefixVariableName.Replace("\"", string.Empty) : subSet.PrefixVariableName;
                    dataAndParam.DataParameters.UseVariablePrefixIfDuplicateNames = subSet.UseVariablePrefixIfDuplicateNames;
                    dataAndParam.DataParameters.DataSorted = subSet.DataSorted;
                    dataAndParam.DataParameters.UseSelectionCondition = subSet.UseSelectionCondition;
                    dataAndParam.DataParameters.ClassIDVariable = subSet.ClassIDVariable.ConvertToArray<string>();
                    dataAndParam.DataParameters.TimeVariable = subSet.TimeVariable.ConvertToArray<string>();
                    dataAndParam.DataParameters.OutputVariables = subSet.OutputVariables.ConvertToArray<string>();
                    dataAndParam.DataParameters.TimeIntervalDefinition = subSet.TimeIntervalDefinition;
                    dataAndParam.DataParameters.NumberOfEqualIntervals = subSet.NumberOfEqualIntervals;
                    dataAndParam.DataParameters.NumberOfUserDefinedIntervals = subSet.NumberOfUserDefinedIntervals;
                    dataAndParam.DataParameters.SpecifyUserDefinedIntervals = subSet.SpecifyUserDefinedIntervals.ConvertToArray<double>();
                    dataAndParam.DataParameters.TimeVariableValuesAreElapsedTimeValue = subSet.TimeVariableValuesAreElapsedTimeValue;
                    // The new time variable name gets the same quote stripping and null
                    // passthrough as the prefix name.
                    dataAndParam.DataParameters.NewTimeVariableName = subSet.NewTimeVariableName != null ? subSet.NewTimeVariableName.Replace("\"", string.Empty) : subSet.NewTimeVariableName;
                    dataAndParam.DataParameters.UnstackData = subSet.UnstackData;
                    dataAndParam.DataParameters.ReplaceMissingValuesWithPreviousValues = subSet.ReplaceMissingValuesWithPreviousValues;

                    // Entries are appended in array order, so list positions match array indices.
                    DataCollection.Add(dataAndParam);
                }
            }
        }

        /// <summary>
        /// This backing store is shared by the two properties below. Only the array-typed property
        /// is written to XML.
        /// </summary>
        private IDBasedDataCollectionSubset[] m_ParameterCollection;

        [XmlElement(ElementName = "ParameterCollectionArray")]
        public IDBasedDataCollectionSubset[] ParameterCollectionArray
        {
            get { return m_ParameterCollection; }
            set { m_ParameterCollection = value; }
        }

        [XmlIgnore]
        public object ParameterCollection
        {
            get { return m_ParameterCollection; }
            set
            {
                // Converts the value to a subset array and immediately rebuilds DataCollection
                // from it. Assigning ParameterCollectionArray directly does not update the list.
                m_ParameterCollection = value.ConvertToArray<IDBasedDataCollectionSubset>();
                ParseParameterCollectionArray();
            }
        }
        #endregion

        #region Preserve Order
        private bool m_bPreserveOrderInData;

        public bool PreserveOrderInData
        {
            get { return m_bPreserveOrderInData; }
            set { m_bPreserveOrderInData = value; }
        }
        #endregion

        #region MergeCaseActionRadioButtons
        /// <summary>
        /// MultipleCases is written only at the xmlAll level; the two bool properties below are
        /// views over it.
        /// </summary>
        public bool ShouldSerializeMultipleCases()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private MultipleCaseActionType m_MultipleCases;

        public MultipleCaseActionType MultipleCases
        {
            get { return m_MultipleCases; }
            set { m_MultipleCases = value; }
        }

        /// <summary>
        /// Reads true when the enum holds FillWithMD. Setting true selects FillWithMD, while
        /// setting false changes nothing, so a radio group switches only by setting another option
        /// true.
        /// </summary>
        public bool MultipleCasesFillWithMD
        {
            get { return m_MultipleCases == MultipleCaseActionType.FillWithMD; }
            set
            {
                if (value)
                    m_MultipleCases = MultipleCaseActionType.FillWithMD;
            }
        }

        /// <summary>
        /// This property follows the same read-and-set-only-on-true pattern as the one above, for
        /// CopyDown.
        /// </summary>
        public bool bCopyDown
        {
            get { return m_MultipleCases == MultipleCaseActionType.CopyDown; }
            set
            {
                if (value)
                    m_MultipleCases = MultipleCaseActionType.CopyDown;
            }
        }

        /// <summary>
        /// UnmatchedCases is written only at the xmlAll level, like MultipleCases.
        /// </summary>
        public bool ShouldSerializeUnmatchedCases()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private UnmatchedCasesActionType m_UnmatchedCases;

        public UnmatchedCasesActionType UnmatchedCases
        {
            get { return m_UnmatchedCases; }
            set { m_UnmatchedCases = value; }
        }

        /// <summary>
        /// For any of the four enum values these properties map, exactly one of the four bools
        /// reads true.
        /// </summary>
        public bool UnmatchedCasesFillWithMD
        {
            get { return m_UnmatchedCases == UnmatchedCasesActionType.FillWithMD; }
            set
            {
                if (value)
                    m_UnmatchedCases = UnmatchedCasesActionType.FillWithMD;
            }
        }

        public bool DeleteCases
        {
            get { return m_UnmatchedCases == UnmatchedCasesActionType.DeleteCases; }
            set
            {
                if (value)
                    m_UnmatchedCases = UnmatchedCasesActionType.DeleteCases;
            }
        }

        public bool GenerateCartesian
        {
            get { return m_UnmatchedCases == UnmatchedCasesActionType.GenerateCartesian; }
            set
            {
                if (value)
                    m_UnmatchedCases = UnmatchedCasesActionType.GenerateCartesian;
            }
        }

        /// <summary>
        /// Setting false is ignored here too; a different option must be set true to leave
        /// AbortMerge.
        /// </summary>
        public bool AbortMerge
        {
            get { return m_UnmatchedCases == UnmatchedCasesActionType.AbortMerge; }
            set
            {
                if (value)
                    m_UnmatchedCases = UnmatchedCasesActionType.AbortMerge;
            }
        }

        #endregion

        #region API implementation
        /// <summary>
        /// Adds the input with default parameters if its ID is new. Otherwise only ActualIndexInETL
        /// is refreshed on the stored descriptor and its parameters are kept. In both cases the
        /// returned object is the one held in the list, so edits apply in place. For example,
        /// adding ID 5 with index 2 and then again with index 3 leaves one entry with index 3.
        /// </summary>
        public ETLIDDataDependentParameters AddOrReplaceDataSet(DataMinerInputDescriptorNode input)
        {
            // A null input is rejected before the list is touched.
            if (input == null)
                throw new Exception(Resource.ERROR_ETL_InputDescriptorEmpty);

            // Restores an empty list if it was set to null, so the add below cannot fail.
            if (DataCollection == null)
                DataCollection = new List<ETLIDBasedDataAndParameters>();

            ETLIDBasedDataAndParameters dataAndParam = new ETLIDBasedDataAndParameters(input);
            // The new wrapper's Data is the input itself, so the search is by the input's own ID.
            int index = IndexOfData(dataAndParam.Data.ID);
            if (index < 0) // not in collection, so add to the collection
            {
                DataCollection.Add(dataAndParam);
                return dataAndParam.DataParameters;   // return the default values
            }
            else // in collection, so just update the actual ID
            {
                // The stored descriptor object is kept; the new input object is not stored.
                DataCollection[index].Data.ActualIndexInETL = input.ActualIndexInETL;
                return DataCollection[index].DataParameters;
            }
        }

        /// <summary>
        /// remove data set from collection
        /// </summary>
        public bool RemoveDataSet(int idofdatasource)
        {
            // Returns false when the ID is absent or the list is null, since IndexOfData gives -1
            // in both cases.
            int index = IndexOfData(idofdatasource);
            if (index >= 0)
            {
                DataCollection.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A linear search returning the first entry whose descriptor ID matches, or -1 if none
        /// does. Entries with null Data are skipped, and when IDs repeat only the first match is
        /// ever found.
        /// </summary>
        private int IndexOfData(int id)
        {
            if (DataCollection != null)
            {
                for (int i = 0; i < DataCollection.Count; i++)
                {
                    if (DataCollection[i].Data != null)
                    {
                        if (DataCollection[i].Data.ID == id)
                            return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the stored parameters for the ID, or null when the list is null or has no such
        /// ID.
        /// </summary>
        public ETLIDDataDependentParameters IsDatasetIncollection(int idofdatasource)
        {
            if (DataCollection == null)
                return null;

            int index = IndexOfData(idofdatasource);
            if (index >= 0)
            {
                return DataCollection[index].DataParameters;
            }
            return null;
        }
        #endregion
    }

    [ComVisible(true)]
    [Guid("C9E2A138-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ETLIDBased : STATISTICADialogBased, IETLIDBased
    {
        #region Constants
        /// <summary>
        /// These are attribute names and values added to the ParameterCollectionArray element for
        /// macro recording. The class-type and macro-name values match the subset class name and
        /// the ParameterCollection property.
        /// </summary>
        const string ARRAY_TYPE = "arrayType";
        const string ARRAY_TYPE_VALUE = "Array";
        const string CLASS_TYPE = "typeofclass";
        const string CLASS_TYPE_VALUE = "IDBasedDataCollectionSubset";
        const string ARRAY_POSTFIX = "arrayindexpostfix";
        const string IS_CREATE_NEW_OBJ = "createnewobject";
        const string IS_CREATE_NEW_OBJ_VALUE = "true";
        const string MACRO_NAME = "macroName";
        const string MACRO_NAME_VALUE = "ParameterCollection";
        const string ARRAY_COUNT = "count";
        #endregion

        #region ViewModelBase Members
        /// <summary>
        /// Starts non-null; ShallowCopy later replaces it with another object's instance.
        /// </summary>
        private ETLObjectIDBased m_ETL = new ETLObjectIDBased();

        [XmlElement(ElementName = "ETLParameter")]
        public ETLObjectIDBased ETLParameter
        {
            get { return m_ETL; }
            set { m_ETL = value; }
        }

        /// <summary>
        /// Shows the selected text only when the list is non-empty and every entry has at least one
        /// class ID variable or output variable. For example, two entries where the second has
        /// neither give the none text. Each entry needs non-null DataParameters.
        /// </summary>
        public override string EditParametersDisplayText
        {
            get
            {
                string status = Resource.RESOURCE_DISPLAY_NONE;
                bool bSelected = true;
                if (ETLParameter != null && ETLParameter.DataCollection != null && ETLParameter.DataCollection.Count > 0)
                {
                    foreach (ETLIDBasedDataAndParameters item in ETLParameter.DataCollection)
                    {
                        if ((item.DataParameters.ClassIDVariable == null || item.DataParameters.ClassIDVariable.Length == 0)
                         && (item.DataParameters.OutputVariables == null || item.DataParameters.OutputVariables.Length == 0))
                        {
                            bSelected = false;
                            break;
                        }
                    }
                }
                else
                    bSelected = false;
                if (bSelected)
                    status = Resource.RESOURCE_DISPLAY_SELECTED;
                return status;
            }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public bool IsObjectInitialized
        {
            get
            {
                // Reads true whenever the list is non-null, even when it is empty.
                return m_ETL.DataCollection != null;
            }
        }


        /// <summary>
        /// Takes the other object's ETL parameters by reference; no other state is copied here.
        /// </summary>
        private void ShallowCopy(ETLIDBased obj)
        {
            m_ETL = obj.m_ETL;
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is made through SaveXML, so the macro-recording attributes are present in
            // the XML it is read back from.
            return Serialization.DeserializeObject<ETLIDBased>(this.SaveXML());
        }

        /// <summary>
        /// The count attribute is taken from DataCollection, not from the array, so three list
        /// entries give "3" even if the array was not regenerated.
        /// </summary>
        private void ModifyXMLForMacroRecording(ref string xml, string pathtoobject)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            attributes.Add(ARRAY_TYPE, ARRAY_TYPE_VALUE);
            attributes.Add(CLASS_TYPE, CLASS_TYPE_VALUE);
            attributes.Add(IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE);
            attributes.Add(MACRO_NAME, MACRO_NAME_VALUE);
            attributes.Add(ARRAY_COUNT, ETLParameter.DataCollection.Count.ToString());
            attributes.Add(ARRAY_POSTFIX, "1");

            // The attributes land on the ParameterCollectionArray element beneath the given path.
            xml = AddAttributeToNode(xml, pathtoobject + "/ParameterCollectionArray", attributes);
        }

        protected override string SaveXMLViewModel()
        {
            // Serializes first and edits the XML text afterwards. The guard skips the edit when
            // the list is empty and keeps a null list from being read there.
            string xml = Serialization.SerializeObject<ETLIDBased>(this);
            if (ETLParameter.DataCollection != null && ETLParameter.DataCollection.Count > 0)
            {
                // The second path segment matches the XmlElement name given to ETLParameter.
                ModifyXMLForMacroRecording(ref xml, "ETLIDBased/ETLParameter");
            }

            return xml;
        }


        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Base state is loaded first, then the ETL parameters are shared by reference.
            this.ShallowCopy(obj as ETLIDBased);
        }

        public override void LoadDefaultForNode(string xml)
        {
            ETLIDBased defObj = Serialization.DeserializeObject<ETLIDBased>(xml);
            // Only the ETL parameters are taken from the default XML; the rest of the deserialized
            // object is discarded.
            this.ShallowCopy(defObj);
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copyobj = base.ObjectCopyFor(flag);

            // The nested ETLParameter decides its ShouldSerialize results from its own flag, so it
            // must receive the flag too.
            if (copyobj != null && copyobj is ETLIDBased)
            {
                (copyobj as ETLIDBased).SetXMLSerializationFlag(flag);
                (copyobj as ETLIDBased).ETLParameter.SetXMLSerializationFlag(flag);
            }

            return copyobj;
        }
        #endregion
    }
}
