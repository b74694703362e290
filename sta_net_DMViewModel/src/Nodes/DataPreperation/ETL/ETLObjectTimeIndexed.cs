/*
 * Holds the settings of a time-indexed ETL step that works on several input datasets. These are a
 * list pairing each input descriptor with its per-dataset parameters, plus aggregation interval,
 * period start and date range options. AddOrReplaceDataSet, RemoveDataSet and
 * IsDatasetIncollection edit or query the list, and all three find entries by input ID through
 * IndexOfData. The list is also mirrored as a flat TimeIndexedDataCollectionSubset array:
 * GenerateParameterCollection writes the array from the list, and assigning ParameterCollection
 * rebuilds the list from an array. Serialization flags set on the object decide which members are
 * written and whether the date strings come back quoted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;



namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
	/// <summary>
	/// COM-visible with a fixed GUID and no generated class interface, so COM clients reach it only
	/// through IETLObjectTimeIndexed.
	/// </summary>
	[Guid("c9e2a337-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ETLObjectTimeIndexed : DataMiningAnalysis.Specifications, IETLObjectTimeIndexed
	{
		/// <summary>
		/// XmlSerializer calls a ShouldSerialize method to decide whether to write the matching
		/// property, so returning false keeps the inherited UsePreviousVariableSelection out of
		/// this object's XML.
		/// </summary>
		public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

		/// <summary>
		/// Likewise the inherited VariablesSerialization is never written for this object.
		/// </summary>
		public override bool ShouldSerializeVariablesSerialization()
        {
            return false;
        }
	
        /// <summary>
        /// The dataset list is written only for a full (xmlAll) serialization and only when it has
        /// at least one entry. When it is omitted, a deserialized object keeps the empty list from
        /// the field initializer.
        /// </summary>
        public bool ShouldSerializeDataCollection()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && DataCollection != null && DataCollection.Count > 0;
        }

		/// <summary>
		/// Live list of datasets and their parameters. The setter stores the given reference and
		/// may store null, which every member that reads the list checks for except
		/// GenerateParameterCollection's loop body.
		/// </summary>
		public List< ETLTimeIndexedDataAndParameters> DataCollection
		{
			get
			{
				return m_DataCollection;
			}
			set
			{
				m_DataCollection = value;
			}
		} 

        /// <summary>
        /// Snapshots the list into a new array with one subset per entry, in list order, copying
        /// the input ID, its ActualIndexInETL as ActualID, and each parameter. When the list is
        /// null or empty, the existing array is left as it was rather than cleared. The array is
        /// not linked to the list, so later list edits appear in it only after another call. Each
        /// entry needs non-null Data and DataParameters.
        /// </summary>
        public void GenerateParameterCollection()
        {
            if (DataCollection != null && DataCollection.Count > 0)
            {
                int no_of_data = DataCollection.Count;
                ParameterCollectionArray = new TimeIndexedDataCollectionSubset[no_of_data];
                for (int i = 0; i < no_of_data; i++)
                {
                    DataMinerInputDescriptorNode input = DataCollection[i].Data;
                    ETLTimeIndexedDataDependentParameters param = DataCollection[i].DataParameters;
                    ParameterCollectionArray[i] = new TimeIndexedDataCollectionSubset();
                    ParameterCollectionArray[i].ID = input.ID;
                    ParameterCollectionArray[i].ActualID = input.ActualIndexInETL;
                    ParameterCollectionArray[i].UseVariablePrefix = param.UseVariablePrefix;
		            ParameterCollectionArray[i].PrefixVariableName = param.PrefixVariableName;
                    ParameterCollectionArray[i].UseVariablePrefixIfDuplicateNames = param.UseVariablePrefixIfDuplicateNames;
		            ParameterCollectionArray[i].DataSorted = param.DataSorted;
                    ParameterCollectionArray[i].UseSelectionCondition = param.UseSelectionCondition;
		            ParameterCollectionArray[i].AddConstantTime = param.AddConstantTime;
		            ParameterCollectionArray[i].AddTimeTypeOfInterval = param.AddTimeTypeOfInterval;
		            ParameterCollectionArray[i].AddIntervalValue = param.AddIntervalValue;
		            // The two string arrays pass through MacroRecordingHelper.recordArray instead
		            // of being assigned directly; ParseParameterCollectionArray converts them back
		            // with ConvertToArray.
		            ParameterCollectionArray[i].TimeVariable = STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<String>(param.TimeVariable);
		            ParameterCollectionArray[i].OutputVariables = STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<String>(param.OutputVariables);
                }
            }
        }

		/// <summary>
		/// Inverse of GenerateParameterCollection: it clears the current list and appends one new
		/// entry per subset, in array order. Nothing happens if the array is null or empty or the
		/// list is null, so assigning an empty array keeps the existing datasets. The rebuilt
		/// descriptors carry only ID and ActualIndexInETL.
		/// </summary>
		private void ParseParameterCollectionArray()
		{
            if (ParameterCollectionArray != null && ParameterCollectionArray.Length != 0 && DataCollection != null)
			{
                DataCollection.Clear();
				for (int n = 0; n < ParameterCollectionArray.Length;n++)
				{
                    TimeIndexedDataCollectionSubset subset = ParameterCollectionArray[n];
 					ETLTimeIndexedDataAndParameters newitem = new ETLTimeIndexedDataAndParameters();
					newitem.Data =  new DataMinerInputDescriptorNode();
					newitem.Data.ID = subset.ID;
					newitem.Data.ActualIndexInETL = subset.ActualID;
					newitem.DataParameters = new ETLTimeIndexedDataDependentParameters();
					newitem.DataParameters.UseVariablePrefix = subset.UseVariablePrefix;
					// Every double quote is removed from the prefix, so a quoted value such as
					// "pre" comes back as pre, and a quote inside the name is dropped too. Null
					// stays null.
					newitem.DataParameters.PrefixVariableName = subset.PrefixVariableName != null ? subset.PrefixVariableName.Replace("\"", string.Empty) : subset.PrefixVariableName;
					newitem.DataParameters.UseVariablePrefixIfDuplicateNames = subset.UseVariablePrefixIfDuplicateNames;
					newitem.DataParameters.DataSorted = subset.DataSorted;
					newitem.DataParameters.UseSelectionCondition = subset.UseSelectionCondition;
					newitem.DataParameters.AddConstantTime = subset.AddConstantTime;
					newitem.DataParameters.AddTimeTypeOfInterval = subset.AddTimeTypeOfInterval;
					newitem.DataParameters.AddIntervalValue = subset.AddIntervalValue;
					newitem.DataParameters.TimeVariable = STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<String>(subset.TimeVariable);
					newitem.DataParameters.OutputVariables =  STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<String>(subset.OutputVariables);
                    DataCollection.Add(newitem);
				}
			}
		}
		
		/// <summary>
		/// Shares its backing array with ParameterCollection. Assigning here only stores the array
		/// and does not rebuild DataCollection.
		/// </summary>
		public TimeIndexedDataCollectionSubset[] ParameterCollectionArray
        {
            get
            {
                return m_ParameterCollection;
            }
            set
            {
                m_ParameterCollection = value;
            }
        }

		/// <summary>
		/// Untyped view of the same array, excluded from XML so the array is written only through
		/// ParameterCollectionArray. Setting it converts the value with ConvertToArray and then
		/// rebuilds DataCollection from it, so afterwards the list matches the array unless the
		/// array is empty or the list is null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public object ParameterCollection
        {
            get
            {
                return m_ParameterCollection;
            }
            set
            {
                m_ParameterCollection = STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<TimeIndexedDataCollectionSubset>(value);
                ParseParameterCollectionArray();
            }
        }


        /// <summary>
        /// The interval type is written only for a full serialization.
        /// </summary>
        public bool ShouldSerializeAggregationInterval()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public AggregationIntervalType AggregationInterval
        {
            get
            {
                return m_AggregationInterval;
            }
            set
            {
                m_AggregationInterval = value;
            }
        }

        /// <summary>
        /// The seven Boolean properties from here act as one radio group over AggregationInterval:
        /// exactly one getter returns true. Setting one to true switches the type, while setting
        /// false is ignored, so clearing the current flag leaves it true.
        /// </summary>
        public Boolean AggregationIntervalTypeMinutes
        {
            get { return (AggregationInterval == AggregationIntervalType.Minutes); }
            set { if (value) AggregationInterval = AggregationIntervalType.Minutes; }
        }

        public Boolean AggregationIntervalTypeHours
        {
            get { return (AggregationInterval == AggregationIntervalType.Hours); }
            set { if (value) AggregationInterval = AggregationIntervalType.Hours; }
        }

        public Boolean AggregationIntervalTypeDays
        {
            get { return (AggregationInterval == AggregationIntervalType.Days); }
            set { if (value) AggregationInterval = AggregationIntervalType.Days; }
        }

        public Boolean UseWeeklyIntervals
        {
            get { return (AggregationInterval == AggregationIntervalType.Weekly); }
            set { if (value) AggregationInterval = AggregationIntervalType.Weekly; }
        }

        public Boolean UseMonthlyIntervals
        {
            get { return (AggregationInterval == AggregationIntervalType.Monthly); }
            set { if (value) AggregationInterval = AggregationIntervalType.Monthly; }
        }

        public Boolean UseQuarterlyIntervals
        {
            get { return (AggregationInterval == AggregationIntervalType.Quaterly); }
            set { if (value) AggregationInterval = AggregationIntervalType.Quaterly; }
        }

        public Boolean UseAnnuallyInterval 
        {
            get { return (AggregationInterval == AggregationIntervalType.Annually); }
            set { if (value) AggregationInterval = AggregationIntervalType.Annually; }
        }

        /// <summary>
        /// Clamped to 1..60: 0.5 is stored as 1 and 90 as 60. NaN fails all three tests and leaves
        /// the stored value unchanged.
        /// </summary>
        public double AggregationIntervalInMinutes
        {
            get
            {
                return m_dAggregationIntervalInMinutes;
            }

            set
            {
                if (value >= 1 && value <= 60)
                    m_dAggregationIntervalInMinutes = value;
                else if (value > 60)
                    m_dAggregationIntervalInMinutes = 60;
                else if (value < 1)
                    m_dAggregationIntervalInMinutes = 1;
            }
        }

        /// <summary>
        /// Clamped to 1..24, so 30 is stored as 24; NaN is ignored as for minutes.
        /// </summary>
        public double AggregationIntervalInHours
        {
            get
            {
                return m_dAggregationIntervalInHours;
            }

            set
            {
                if (value >= 1 && value <= 24)
                    m_dAggregationIntervalInHours = value;
                else if (value > 24)
                    m_dAggregationIntervalInHours = 24;
                else if (value < 1)
                    m_dAggregationIntervalInHours = 1;
            }
        }

        /// <summary>
        /// Clamped to 1..9999, so 0 is stored as 1 and 10000 as 9999.
        /// </summary>
        public double AggregationIntervalInDays
        {
            get
            {
                return m_dAggregationIntervalInDays;
            }

            set
            {
                if (value >= 1 && value <= 9999)
                    m_dAggregationIntervalInDays = value;
                else if (value > 9999)
                    m_dAggregationIntervalInDays = 9999;
                else if (value < 1)
                    m_dAggregationIntervalInDays = 1;
            }
        }

        /// <summary>
        /// The period start settings below are stored as given, with no range check.
        /// </summary>
        public int StartWeekFromDay
        {
            get
            {
                return m_iStartWeekFromDay;
            }
            set
            {
                m_iStartWeekFromDay = value;
            }
        }

        public int StartMonthFromDay
        {
            get
            {
                return m_iStartMonthFromDay;
            }
            set
            {
                m_iStartMonthFromDay = value;
            }
        }

        public int StartQuarterFromDay
        {
            get
            {
                return m_iStartQuarterFromDay;
            }
            set
            {
                m_iStartQuarterFromDay = value;
            }
        }

        public int StartQuarterFromMonth
        {
            get
            {
                return m_iStartQuarterFromMonth;
            }
            set
            {
                m_iStartQuarterFromMonth = value;
            }
        }

        public int StartYearFromDay
        {
            get
            {
                return m_iStartYearFromDay;
            }
            set
            {
                m_iStartYearFromDay = value;
            }
        }

        public int StartYearFromMonth
        {
            get
            {
                return m_iStartYearFromMonth;
            }
            set
            {
                m_iStartYearFromMonth = value;
            }
        }

            
        public Boolean UseUserDefinedDateTime
        {
            get { return m_bUseUserDefinedDateTime; }
            set { m_bUseUserDefinedDateTime = value; }
        }

        /// <summary>
        /// When the xmlrecordMacro flag is set, the getter wraps the stored text in double quotes,
        /// so abc reads as "abc" and XML written under that flag holds the quoted form. A null
        /// value formats as an empty string, giving two quotes. The setter stores its input
        /// unchanged.
        /// </summary>
        public string BeginDate
        {
            get 
            {
                string val = m_sBeginDate;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    val = string.Format("\"{0}\"", val);
                }
                return val;
            }
            set 
            { 
                m_sBeginDate = value; 
            }
        }

        /// <summary>
        /// Same quoting rule as BeginDate.
        /// </summary>
        public string EndDate
        {
            get
            {
                string val = m_sEndDate;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    val = string.Format("\"{0}\"", val);
                }
                return val;
            }
            set
            {
                m_sEndDate = value;
            }
        }

        public Boolean UseNeatLowerInterval
        {
            get { return m_bUseNeatLowerInterval; }
            set { m_bUseNeatLowerInterval = value; }
        }

        public Boolean UseMinMaxOfTimeAllDataSource
        {
            get { return m_bUseMinMaxOfTimeAllDataSource; }
            set { m_bUseMinMaxOfTimeAllDataSource = value; }
        }

        public Boolean UseLBDateTimeCaseValue
        {
            get { return m_bUseLBDateTimeCaseValue; }
            set { m_bUseLBDateTimeCaseValue = value; }
        }

		/// <summary>
		/// Registers an input dataset, or refreshes one already present, matched by ID. A null
		/// input throws, and a null list is first replaced by a new empty one. For a new ID, the
		/// entry built from input is appended and its parameters are returned. For a known ID, only
		/// ActualIndexInETL is updated, so the existing parameters are kept and returned. Either
		/// way the returned object is the one held in the list, so callers edit settings in place.
		/// </summary>
		public ETLTimeIndexedDataDependentParameters AddOrReplaceDataSet( DataMinerInputDescriptorNode input)
		{
			if (input == null)
			{
				throw new Exception(Resource.ERROR_ETL_InputDescriptorEmpty);
			}
			if (DataCollection == null)
			{
				DataCollection = new List<ETLTimeIndexedDataAndParameters>();
			}

			ETLTimeIndexedDataAndParameters newitem = new ETLTimeIndexedDataAndParameters(input);
			// The lookup uses the ID of the descriptor held by the new entry, so it relies on the
			// ETLTimeIndexedDataAndParameters constructor setting Data.
			int loc = IndexOfData(newitem.Data.ID);
			if (loc < 0)
			{
				DataCollection.Add(newitem);
				return newitem.DataParameters;
			}
			DataCollection[loc].Data.ActualIndexInETL = input.ActualIndexInETL;
            return DataCollection[loc].DataParameters;
        }

		/// <summary>
		/// Removes the first entry whose input ID matches and returns true. It returns false when
		/// no entry matches or the list is null.
		/// </summary>
		public Boolean RemoveDataSet( int idofdatasource)
		{
			int loc = IndexOfData(idofdatasource);
			if (loc >= 0)
			{
				DataCollection.RemoveAt(loc);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Linear scan returning the index of the first entry with that ID, skipping entries whose
		/// Data is null. It returns -1 when the list is null or nothing matches.
		/// AddOrReplaceDataSet never adds a second entry for an ID, so duplicates arise only if the
		/// list is filled through the setter or from an array.
		/// </summary>
		private int IndexOfData( int id)
		{
			if (DataCollection != null)
			{
				for (int i = 0; i < DataCollection.Count; i++)
				{
                    if (DataCollection[i].Data != null && DataCollection[i].Data.ID == id)
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the parameters object of the entry with that ID, or null when the list is null
		/// or the ID is absent.
		/// </summary>
		public ETLTimeIndexedDataDependentParameters IsDatasetIncollection (int idofdatasource)
		{
			if (DataCollection == null)
				return null;
			 
			int loc = IndexOfData(idofdatasource);
			if (loc >= 0)
			{
				return DataCollection[loc].DataParameters;
			}
			return null;
		}
	
		//members
		private List< ETLTimeIndexedDataAndParameters> m_DataCollection = new List<ETLTimeIndexedDataAndParameters>();
		/// <summary>
		/// Backing array shared by ParameterCollectionArray and ParameterCollection; it stays null
		/// until generated or assigned.
		/// </summary>
		private TimeIndexedDataCollectionSubset[] m_ParameterCollection;
		/// <summary>
		/// Hourly aggregation is the default interval type.
		/// </summary>
		private AggregationIntervalType m_AggregationInterval = AggregationIntervalType.Hours;


        /// <summary>
        /// Each interval length starts at 1, the lower bound of its clamp.
        /// </summary>
        private double m_dAggregationIntervalInMinutes = 1;
        private double m_dAggregationIntervalInHours = 1;
        private double m_dAggregationIntervalInDays = 1;
        private int m_iStartWeekFromDay = 2;
        private int m_iStartMonthFromDay = 1;
        private int m_iStartQuarterFromDay = 1;
        private int m_iStartQuarterFromMonth = 1;
        private int m_iStartYearFromDay = 2;
        private int m_iStartYearFromMonth = 1;

        private Boolean m_bUseUserDefinedDateTime;
        private string m_sBeginDate;
        private string m_sEndDate;

        /// <summary>
        /// These three options start enabled.
        /// </summary>
        private Boolean m_bUseNeatLowerInterval = true;
        private Boolean m_bUseMinMaxOfTimeAllDataSource = true;
        private Boolean m_bUseLBDateTimeCaseValue = true;

        /// <summary>
        /// Aggregation unit selected by AggregationInterval; each Boolean property above maps to
        /// exactly one member.
        /// </summary>
        public enum AggregationIntervalType
        {
            Minutes,
            Hours,
            Days,
            Weekly,
            Monthly,
            Quaterly,
            Annually
        }
    }
}
