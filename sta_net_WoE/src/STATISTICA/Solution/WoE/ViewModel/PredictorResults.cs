/*
 * Keeps one predictor's weight-of-evidence results in five parallel slots, one per grouping mode
 * (no restrictions, monotone, one min or max, one min and one max, custom). Each mode has its own
 * graphs, crosstab and summary spreadsheets, deployment rules and error flags. GroupType picks the
 * slot that the mode-dependent accessors read and write, so it has to be assigned before they are
 * used. XmlSerializer persists the public members, and the ShouldSerialize methods ask the view
 * model passed to SetViewModel whether each graph goes out. Replacing a non-null spreadsheet
 * forces a full garbage collection.
 */
using System;

using System.Collections.ObjectModel;
using System.Xml.Serialization;


using AlreRen.STATISTICA.Solution.Resources.WoE;



namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// No constructor is declared, so XmlSerializer uses the implicit parameterless one and all
    /// state starts from the field initializers: empty identity strings, a new CustomSplit, and
    /// null spreadsheets, graphs, rules and collections.
    /// </summary>
    public class PredictorResults
    {
        /// <summary>
        /// These tooltip strings are plain stored values, one per grouping-mode graph; nothing in
        /// this class reads or fills them.
        /// </summary>
        public string MonotoneGraphToolTip { set; get; }
        public string NoRestrictionsGraphToolTip { set; get; }
        public string CustomGraphToolTip { set; get; }

        public string OneMaxorMinGraphToolTip { set; get; }
        public string OneMinandOneMaxGraphToolTip { set; get; }


        /// <summary>
        /// These five flags are stored values set from outside, not computed like the internal
        /// Is_*_Empty properties further down, so they do not follow the logodds graphs by
        /// themselves. ClearPredictorResults, for example, nulls the logodds graphs but leaves
        /// these flags as they were. As public read-write properties they are also written by
        /// XmlSerializer.
        /// </summary>
        public bool Is_MonotoneLogodds_Empty { get; set; }
        public bool Is_NoRestrictionsLogodds_Empty { get; set; }
        public bool Is_CustomLogodds_Empty { get; set; }
        public bool Is_OneMaxorMinLogodds_Empty { get; set; }
        public bool Is_OneMinandOneMaxLogodds_Empty { get; set; }



        // -------------------------
        private ViewModelMainBase m_WoEViewModel = null;
        /// <summary>
        /// Internal, so XmlSerializer, which handles only public members, never writes the
        /// back-reference. It stays null until SetViewModel is called, and while it is null every
        /// graph is serialized.
        /// </summary>
        internal ViewModelMainBase WoEViewModel { get { return m_WoEViewModel; } }

        /// <summary>
        /// Serialize & deserialize will call this method for the PredictorResults
        /// </summary>
        /// <param name="vmb"></param>
        internal void SetViewModel(ViewModelMainBase vmb)
        {
            // The stored reference is read only by NotSerializeForWoEModelNode. It must therefore
            // be set before XmlSerializer runs if the model-node flag is to have any effect;
            // passing null turns the check off again.
            m_WoEViewModel = vmb;
        }

        /// <summary>
        /// Model node should not serialize graphs
        /// </summary>
        /// <param name="serGraph"></param>
        /// <returns></returns>
        bool NotSerializeForWoEModelNode(SerializedGraph serGraph)
        {
            // Returns true when a graph should be left out. With no view model the result is
            // false, so the graph is written. With the flag not set the result is also false, and
            // the graph is written. With the flag set and the graph null or lacking a Source, the
            // result is true and the graph is omitted. With the flag set and a graph that has a
            // Source, the graph's ResourceFileName is replaced by the update-to-view-graphs
            // message and the result is false, so the graph is still written, carrying that
            // marker.
            if (m_WoEViewModel != null)
            {
                // The flag is read fresh on each call, so the outcome follows the view model's
                // state at the moment XmlSerializer asks, not at the time SetViewModel was called.
                bool mustSerialize = m_WoEViewModel.IsFlagSet(XMLSerializationIdentifiers.xmlRecordForModelNode);

                if (mustSerialize)
                {
                    // mark as should be updated
                    if (serGraph != null && serGraph.Source != null)
                    {
                        // This is a side effect inside a ShouldSerialize query. The graph object
                        // itself is changed and keeps the new ResourceFileName after the save
                        // finishes, so any later save of the same object writes that value too
                        // unless something resets it.
                        serGraph.ResourceFileName = Resources.WoE.Messages.ID_WOE_UPDATETOVIEWGRAPHS;
                        // Clearing mustSerialize here flips the result. A graph that has a Source
                        // is kept in the output with the marker, while only null or source-less
                        // graphs are dropped.
                        mustSerialize = false;
                    }
                }
                // Reached with false when the flag is off or after the marker branch above. The
                // result is true only when the flag is on and there is no graph or no Source.
                return mustSerialize;
            }
            else
                return false;
        }

        /// <summary>
        /// Computed from the five non-logodds graphs on every read, so they turn true as soon as a
        /// graph is nulled, for instance by ClearPredictorResults. Being internal, they are not
        /// serialized.
        /// </summary>
        internal bool Is_Monotone_Empty { get { return MonotoneBitmapSource == null; } }
        internal bool Is_NoRestrictions_Empty { get { return NoRestrictionsBitmapSource == null; } }
        internal bool Is_Custom_Empty { get { return CustomBitmapSource == null; } }
        internal bool Is_OneMaxorMin_Empty { get { return OneMaxorMinBitmapSource == null; } }
        internal bool Is_OneMinandOneMax_Empty { get { return OneMinandOneMaxBitmapSource == null; } }

        // -------------------------
        public string CustomSplitComments { get; set; }

        /// <summary>
        /// Wires the custom split commands to the view model
        /// </summary>
        /// <param name="param"></param>
        public void InitViewModel(WoEViewModel param)
        {
            // Wires whatever CustomSplit instance is held at the time of the call. If the
            // CustomSplit property is later assigned a new object, for example during
            // deserialization, that object is not wired until this runs again. A null CustomSplit
            // makes this call throw NullReferenceException.
            m_CustomSplit.WireCommands(param);
        }

        /// <summary>
        /// The identity strings of the predictor default to empty rather than null, so string
        /// operations on a fresh instance do not fail. The setters store whatever they are given,
        /// null included, without checks.
        /// </summary>
        public string m_VarID = "";
        public string VarID
        {
            get
            {
                return m_VarID;
            }
            set { m_VarID = value; }
        }


        public string m_VarName = "";
        public string VarName
        {
            get
            {
                return m_VarName;
            }
            set 
            { 
                m_VarName = value;
            }
        }

        public string m_VarType = "";
        public string VarType
        {
            get
            {
                return m_VarType;
            }
            set
            {
                m_VarType = value;
            }
        }

        /// <summary>
        /// 0 - No restrictions
        /// 1 - Monotone
        /// 2 - One min or max  
        /// 3 - One min and one max
        /// 4 - Custom
        /// </summary>
        public GroupType m_GroupType = new GroupType();
        /// <summary>
        /// Selector for every mode-dependent member below. Changing it moves no data; it only
        /// redirects which of the five slots later calls touch. Example: with GroupType set to
        /// Monotone, assigning CrosstabsSpreadsheet stores into ss_MonotoneCrosstabulation. After
        /// switching to Custom, reading CrosstabsSpreadsheet returns ss_CustomCrosstabulation,
        /// which may still be null.
        /// </summary>
        public GroupType GroupType
        {
            get
            {
                return m_GroupType;
            }
            set
            {
                m_GroupType = value;
            }
        }

        /// <summary>
        /// The default value is kept as a string, while the manual one in ManualWoEforMissingData
        /// is a double. They start as an empty string and 0.0 respectively.
        /// </summary>
        public string m_DefaultWoEforMissingData = "";
        /// <summary>
        /// Default WoE value for missing data
        /// </summary>
        public string DefaultWoEforMissingData
        {
            get
            {
                return m_DefaultWoEforMissingData;
            }
            set
            {
                m_DefaultWoEforMissingData = value;
            }
        }

        public double m_ManualWoEforMissingData = 0.0;
        /// <summary>
        /// Manual WoE value for missing data
        /// </summary>
        public double ManualWoEforMissingData
        {
            get
            {
                return m_ManualWoEforMissingData;
            }
            set
            {
                m_ManualWoEforMissingData = value;
            }
        }

        /// <summary>
        /// Starts true. Nothing in this class chooses between the default and manual values by this
        /// flag; that choice is made by whatever code reads the three properties.
        /// </summary>
        public bool m_UseDefaultWoEforMissingData = true;
        /// <summary>
        /// True - Use default WoE for missing data
        /// False - Use manual WoE for missing data
        /// </summary>
        public bool UseDefaultWoEforMissingData
        {
            get
            {
                return m_UseDefaultWoEforMissingData;
            }
            set
            {
                m_UseDefaultWoEforMissingData = value;
            }
        }


        /// <summary>
        /// Created eagerly so InitViewModel can wire it on a fresh instance. The setter accepts
        /// null without checks.
        /// </summary>
        private CustomSplit m_CustomSplit = new CustomSplit();
        /// <summary>
        /// Custom split set of intervals as string
        /// </summary>
        public CustomSplit CustomSplit
        {
            get
            {
                return m_CustomSplit;
            }
            set
            {
                m_CustomSplit = value;
            }
        }


        /// <summary>
        /// XmlIgnore keeps the public field out of the XML, so the value is written only once,
        /// under CustomSplitIntervalWithMD. It starts at -1, and no range check is applied on
        /// assignment.
        /// </summary>
        [XmlIgnore]
        public int m_IntervalWithMD = -1; // indicates if missing data should be added to an user-defined interval

        public int CustomSplitIntervalWithMD
        {
            get
            {
                return m_IntervalWithMD;
            } 
            
            set
            {
                m_IntervalWithMD = value;
            }
        }

        /// <summary>
        /// Spreadsheet holding group details, serialized
        /// </summary>
        private SerializedSpreadsheet ss_GroupDetails;

        /// <summary>
        /// Spreadsheet holding group details
        /// </summary>
        public SerializedSpreadsheet GroupDetailsSpreadsheet
        {
            // Returns the held spreadsheet as is, possibly null. There is no per-mode dispatch
            // here, unlike CrosstabsSpreadsheet.
            get
            {
                return ss_GroupDetails;
            }
            set
            {
                // Replacement order matters: this object's reference is dropped first, then the
                // collection is forced. That way the old spreadsheet is already unreachable from
                // here when the garbage collector runs, and its finalizer can complete before the
                // new value is stored. Assigning while the field is null skips the collection.
                // Reassigning the same non-null instance still costs a full blocking collection,
                // because the incoming value keeps that object alive.
                if (ss_GroupDetails != null)
                {
                    ss_GroupDetails = null;
                    ReleaseComObject();
                }
                ss_GroupDetails = value;
            }
        }

        /// <summary>
        /// Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// </summary>
        public SerializedSpreadsheet CrosstabsSpreadsheet
        {
            get
            {
                // Five independent checks are made. If GroupType matches none of them, the getter
                // returns null, so a null result can mean either an unset slot or an unmatched
                // mode.
                if (this.GroupType == GroupType.Custom)
                {
                    return ss_CustomCrosstabulation;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    return ss_MonotoneCrosstabulation;
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    return ss_NoRestrictionsCrosstabulation;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    return ss_OneMinandOneMaxCrosstabulation;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    return ss_OneMaxorMinCrosstabulation;
                }
                return null;
            }
            set
            {
                // The setter routes by the GroupType held at call time, including while
                // XmlSerializer loads the object, and each branch returns right after storing. If
                // no branch matches, the value is dropped silently and nothing is released.
                if (this.GroupType == GroupType.Custom)
                {
                    if (ss_CustomCrosstabulation != null)
                    {
                        ss_CustomCrosstabulation = null;
                        // Same release sequence as GroupDetailsSpreadsheet: the old slot is
                        // emptied before the forced collection, so the replaced spreadsheet is no
                        // longer held by this object when collection runs.
                        ReleaseComObject();
                    }
                    ss_CustomCrosstabulation = value;
                    return;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    if (ss_MonotoneCrosstabulation != null)
                    {
                        ss_MonotoneCrosstabulation = null;
                        ReleaseComObject();
                    }
                    ss_MonotoneCrosstabulation = value;
                    return;
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    if (ss_NoRestrictionsCrosstabulation != null)
                    {
                        ss_NoRestrictionsCrosstabulation = null;
                        ReleaseComObject();
                    }
                    ss_NoRestrictionsCrosstabulation = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    if (ss_OneMinandOneMaxCrosstabulation != null)
                    {
                        ss_OneMinandOneMaxCrosstabulation = null;
                        ReleaseComObject();
                    }
                    ss_OneMinandOneMaxCrosstabulation = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    if (ss_OneMaxorMinCrosstabulation != null)
                    {
                        ss_OneMaxorMinCrosstabulation = null;
                        ReleaseComObject();
                    }
                    ss_OneMaxorMinCrosstabulation = value;
                    return;
                }
               
            }
        }

        /// <summary>
        /// Spreadsheet holding crosstabs
        /// </summary>
        public SerializedSpreadsheet CrosstabsSummarySpreadsheet
        {
            get
            {
                // Summary counterpart of CrosstabsSpreadsheet, with the same dispatch and the same
                // null fallback. For example, with GroupType OneMaxorMin it returns
                // ss_OneMaxorMinCrosstabsSummary.
                if (this.GroupType == GroupType.Custom)
                {
                    return ss_CustomCrosstabsSummary;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    return ss_MonotoneCrosstabsSummary;
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    return ss_NoRestrictionsCrosstabsSummary;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    return ss_OneMinandOneMaxCrosstabsSummary;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    return ss_OneMaxorMinCrosstabsSummary;
                }
                return null;
            }
            set
            {
                // Same routing rule as the CrosstabsSpreadsheet setter. An unmatched GroupType
                // discards the value, and only a non-null previous summary triggers the forced
                // collection.
                if (this.GroupType == GroupType.Custom)
                {
                    if (ss_CustomCrosstabsSummary != null)
                    {
                        ss_CustomCrosstabsSummary = null;
                        ReleaseComObject();
                    }
                    ss_CustomCrosstabsSummary = value;
                    return;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    if (ss_MonotoneCrosstabsSummary != null)
                    {
                        ss_MonotoneCrosstabsSummary = null;
                        ReleaseComObject();
                    }
                    ss_MonotoneCrosstabsSummary = value;
                    return;
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    if (ss_NoRestrictionsCrosstabsSummary != null)
                    {
                        ss_NoRestrictionsCrosstabsSummary = null;
                        ReleaseComObject();
                    }
                    ss_NoRestrictionsCrosstabsSummary = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    if (ss_OneMinandOneMaxCrosstabsSummary != null)
                    {
                        ss_OneMinandOneMaxCrosstabsSummary = null;
                        ReleaseComObject();
                    }
                    ss_OneMinandOneMaxCrosstabsSummary = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    if (ss_OneMaxorMinCrosstabsSummary != null)
                    {
                        ss_OneMaxorMinCrosstabsSummary = null;
                        ReleaseComObject();
                    }
                    ss_OneMaxorMinCrosstabsSummary = value;
                    return;
                }

            }
        }

        /// <summary>
        /// Spreadsheet holding crosstabs computed with CodingScheme.NewLogOdds
        /// </summary>
        private SerializedSpreadsheet ss_NewLogOddsWOECrosstabulation = null;
       
        /// <summary>
        /// Spreadsheet holding crosstabs computed with CodingScheme.NewLogOdds
        /// </summary>
        public SerializedSpreadsheet NewLogOddsWOECrosstabulation
        {
            // A single slot shared by all grouping modes; GroupType is not consulted.
            get
            {
                return ss_NewLogOddsWOECrosstabulation;
            }
            set
            {
                 // Unlike the other spreadsheet setters in this class, this one neither nulls the
                 // old value first nor forces a collection; the previous spreadsheet simply loses
                 // this reference.
                 ss_NewLogOddsWOECrosstabulation = value;
            }
        }


        /// <summary>
        /// The per-mode spreadsheet properties from here on read and write the same fields as the
        /// GroupType-driven CrosstabsSpreadsheet and CrosstabsSummarySpreadsheet. They do not look
        /// at GroupType, so they reach any slot regardless of the current mode, and a write through
        /// either route replaces what the other stored.
        /// </summary>
        public SerializedSpreadsheet CustomCrosstabsSpreadsheet
        {
            get
            {
                return ss_CustomCrosstabulation;
            }
            set
            {
                if (ss_CustomCrosstabulation != null)
                {
                    ss_CustomCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_CustomCrosstabulation = value;
            }
        }

        /// <summary>
        /// Shares ss_MonotoneCrosstabulation with MonotoneCrosstabulation further down, and with
        /// CrosstabsSpreadsheet while GroupType is Monotone. All three paths release the old
        /// spreadsheet the same way.
        /// </summary>
        public SerializedSpreadsheet MonotoneCrosstabsSpreadsheet
        {
            get
            {
                return ss_MonotoneCrosstabulation;
            }
            set
            {
                if (ss_MonotoneCrosstabulation != null)
                {
                    ss_MonotoneCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_MonotoneCrosstabulation = value;
            }
        }


        /// <summary>
        /// Written here directly, or through CrosstabsSpreadsheet while GroupType is
        /// NoRestrictions; both end in ss_NoRestrictionsCrosstabulation.
        /// </summary>
        public SerializedSpreadsheet NoRestrictionsCrosstabsSpreadsheet
        {
            get
            {
                return ss_NoRestrictionsCrosstabulation;
            }
            set
            {
                if (ss_NoRestrictionsCrosstabulation != null)
                {
                    ss_NoRestrictionsCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_NoRestrictionsCrosstabulation = value;
            }
        }


        /// <summary>
        /// The one-min-or-max slot, also reachable as OneMaxorMinCrosstabulation and, in that mode,
        /// as CrosstabsSpreadsheet.
        /// </summary>
        public SerializedSpreadsheet OneMaxorMinCrosstabsSpreadsheet
        {
            get
            {
                return ss_OneMaxorMinCrosstabulation;
            }
            set
            {
                if (ss_OneMaxorMinCrosstabulation != null)
                {
                    ss_OneMaxorMinCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_OneMaxorMinCrosstabulation = value;
            }
        }

        /// <summary>
        /// The one-min-and-one-max slot, shared in the same way with OneMinandOneMaxCrosstabulation
        /// and the mode-driven accessor.
        /// </summary>
        public SerializedSpreadsheet OneMinandOneMaxCrosstabsSpreadsheet
        {
            get
            {
                return ss_OneMinandOneMaxCrosstabulation;
            }
            set
            {
                if (ss_OneMinandOneMaxCrosstabulation != null)
                {
                    ss_OneMinandOneMaxCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_OneMinandOneMaxCrosstabulation = value;
            }
        }


        

        /// <summary>
        /// The summary slots follow the same pattern: direct access to one mode's field, with the
        /// forced collection only when a non-null value is replaced.
        /// </summary>
        public SerializedSpreadsheet CustomCrosstabsSummarySpreadsheet
        {
            get
            {
                return ss_CustomCrosstabsSummary;
            }
            set
            {
                if (ss_CustomCrosstabsSummary != null)
                {
                    ss_CustomCrosstabsSummary = null;
                    ReleaseComObject();
                }
                ss_CustomCrosstabsSummary = value;
            }
        }

        public SerializedSpreadsheet MonotoneCrosstabsSummarySpreadsheet
        {
            get
            {
                return ss_MonotoneCrosstabsSummary;
            }
            set
            {
                if (ss_MonotoneCrosstabsSummary != null)
                {
                    ss_MonotoneCrosstabsSummary = null;
                    ReleaseComObject();
                }
                ss_MonotoneCrosstabsSummary = value;
            }
        }
    

        public SerializedSpreadsheet NoRestrictionsCrosstabsSummarySpreadsheet
        {
            get
            {
                return ss_NoRestrictionsCrosstabsSummary;
            }
            set
            {
                if (ss_NoRestrictionsCrosstabsSummary != null)
                {
                    ss_NoRestrictionsCrosstabsSummary = null;
                    ReleaseComObject();
                }
                ss_NoRestrictionsCrosstabsSummary = value;
            }
        }


        public SerializedSpreadsheet OneMinandOneMaxCrosstabsSummarySpreadsheet
        {
            get
            {
                return ss_OneMinandOneMaxCrosstabsSummary;
            }
            set
            {
                if (ss_OneMinandOneMaxCrosstabsSummary != null)
                {
                    ss_OneMinandOneMaxCrosstabsSummary = null;
                    ReleaseComObject();
                }
                ss_OneMinandOneMaxCrosstabsSummary = value;
            }
        }

        /// <summary>
        /// The last summary slot. Its value is also what CrosstabsSummarySpreadsheet returns while
        /// GroupType is OneMaxorMin.
        /// </summary>
        public SerializedSpreadsheet OneMaxorMinCrosstabsSummarySpreadsheet
        {
            get
            {
                return ss_OneMaxorMinCrosstabsSummary;
            }
            set
            {
                if (ss_OneMaxorMinCrosstabsSummary != null)
                {
                    ss_OneMaxorMinCrosstabsSummary = null;
                    ReleaseComObject();
                }
                ss_OneMaxorMinCrosstabsSummary = value;
            }
        }


        /// <summary>
        /// Both collections start null and are not created in this class. Callers must assign them
        /// before adding items, and ClearPredictorResults checks for null before clearing.
        /// </summary>
        private ObservableCollection<GroupDetails> m_GroupDetailsCollection = null;

        public ObservableCollection<GroupDetails> GroupDetailsCollection
        {
            get
            {
                return m_GroupDetailsCollection;
            }
            set
            {
                m_GroupDetailsCollection = value;
            }
        }


        private ObservableCollection<Crosstabs> m_CrosstabsCollection = null;

        public ObservableCollection<Crosstabs> CrosstabsCollection
        {
            get
            {
                return m_CrosstabsCollection;
            }
            set
            {
                m_CrosstabsCollection = value;
            }
        }


        #region SerializedGraph
        /// <summary>
        /// Graphs are plain references with no release step on assignment, unlike the spreadsheets.
        /// Each has a ShouldSerialize method that XmlSerializer finds by name and calls before
        /// writing the property.
        /// </summary>
        private SerializedGraph BMP_Monotone = null; // default
        public SerializedGraph MonotoneBitmapSource
        {
            get
            {
                return BMP_Monotone;
            }
            set
            {
                BMP_Monotone = value;
            }
        }

        /// <summary>
        /// Negates NotSerializeForWoEModelNode, so it returns true when no view model is set. It
        /// may also rewrite the graph's ResourceFileName as a side effect. Every ShouldSerialize
        /// method in this region works the same way for its own graph.
        /// </summary>
        public bool ShouldSerializeMonotoneBitmapSource()
        {
            return !NotSerializeForWoEModelNode(MonotoneBitmapSource);
        }

        private SerializedGraph BMP_NoRestrictions = null; // group with no restrictions, default
        public SerializedGraph NoRestrictionsBitmapSource
        {
            get
            {
                return BMP_NoRestrictions;
            }
            set
            {
                BMP_NoRestrictions = value;
            }

        }

        public bool ShouldSerializeNoRestrictionsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(NoRestrictionsBitmapSource);
        }


        private SerializedGraph BMP_Custom = null;
        public SerializedGraph CustomBitmapSource
        {
            get
            {
                return BMP_Custom;
            }
            set
            {
                BMP_Custom = value;
            }
        }

        /// <summary>
        /// The custom graph follows the same rule: with the model-node flag set and no
        /// CustomBitmapSource, the element is left out entirely.
        /// </summary>
        public bool ShouldSerializeCustomBitmapSource()
        {
            return !NotSerializeForWoEModelNode(CustomBitmapSource);
        }

        private SerializedGraph BMP_OneMaxorMin = null; // group with one min or one max
        public SerializedGraph OneMaxorMinBitmapSource
        {
            get
            {
                return BMP_OneMaxorMin;
            }
            set
            {
                BMP_OneMaxorMin = value;
            }
        }

        public bool ShouldSerializeOneMaxorMinBitmapSource()
        {
            return !NotSerializeForWoEModelNode(OneMaxorMinBitmapSource);
        }


        private SerializedGraph BMP_OneMinandOneMax = null; // group with one min and one max
        public SerializedGraph OneMinandOneMaxBitmapSource
        {
            get
            {
                return BMP_OneMinandOneMax;
            }
            set
            {
                BMP_OneMinandOneMax = value;
            }
        }

        public bool ShouldSerializeOneMinandOneMaxBitmapSource()
        {
            return !NotSerializeForWoEModelNode(OneMinandOneMaxBitmapSource);
        }


        /// <summary>
        /// The logodds graphs have no computed emptiness checks. Their emptiness is tracked only by
        /// the stored Is_*Logodds_Empty flags at the top of the class.
        /// </summary>
        private SerializedGraph BMP_CustomLogodds = null;
        public SerializedGraph CustomLogoddsBitmapSource
        {
            get
            {
                return BMP_CustomLogodds;
            }
            set
            {
                BMP_CustomLogodds = value;
            }
        }

        public bool ShouldSerializeCustomLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(CustomLogoddsBitmapSource);
        }

        private SerializedGraph BMP_MonotoneLogodds = null; // default
        public SerializedGraph MonotoneLogoddsBitmapSource
        {
            get
            {
                return BMP_MonotoneLogodds;
            }
            set
            {
                BMP_MonotoneLogodds = value;
            }
        }

        public bool ShouldSerializeMonotoneLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(MonotoneLogoddsBitmapSource);
        }

        private SerializedGraph BMP_NoRestrictionsLogodds = null; // group with no restrictions, default
        public SerializedGraph NoRestrictionsLogoddsBitmapSource
        {
            get
            {
                return BMP_NoRestrictionsLogodds;
            }
            set
            {
                BMP_NoRestrictionsLogodds = value;
            }

        }

        public bool ShouldSerializeNoRestrictionsLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(NoRestrictionsLogoddsBitmapSource);
        }

        private SerializedGraph BMP_OneMaxorMinLogodds = null; // group with one min or one max
        public SerializedGraph OneMaxorMinLogoddsBitmapSource
        {
            get
            {
                return BMP_OneMaxorMinLogodds;
            }
            set
            {
                BMP_OneMaxorMinLogodds = value;
            }
        }

        public bool ShouldSerializeOneMaxorMinLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(OneMaxorMinLogoddsBitmapSource);
        }


        private SerializedGraph BMP_OneMinandOneMaxLogodds = null; // group with one min and one max
        public SerializedGraph OneMinandOneMaxLogoddsBitmapSource
        {
            get
            {
                return BMP_OneMinandOneMaxLogodds;
            }
            set
            {
                BMP_OneMinandOneMaxLogodds = value;
            }
        }

        public bool ShouldSerializeOneMinandOneMaxLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(OneMinandOneMaxLogoddsBitmapSource);
        }

        /// <summary>
        /// Not part of the five-mode sets: no emptiness check or tooltip exists for it, though
        /// ClearPredictorResults clears it with the rest.
        /// </summary>
        private SerializedGraph BMP_NewLogodds = null; // bitmap, default
        public SerializedGraph NewLogoddsBitmapSource
        {
            get
            {
                return BMP_NewLogodds;
            }
            set
            {
                BMP_NewLogodds = value;
            }
        }

        /// <summary>
        /// Filtered by the model-node flag exactly like the per-mode graphs.
        /// </summary>
        public bool ShouldSerializeNewLogoddsBitmapSource()
        {
            return !NotSerializeForWoEModelNode(NewLogoddsBitmapSource);
        }

        #endregion

        #region Summary of spreadsheets holding crosstabs
        /// <summary>
        /// 1. Spreadsheet (summary) holding crosstabs computed with CodingScheme.Original
        /// Custom split
        /// </summary>
        private SerializedSpreadsheet ss_CustomCrosstabsSummary = null;

        /// <summary>
        /// 2. Spreadsheet (summary) holding crosstabs computed with CodingScheme.Original
        /// Default split - Monotone
        /// </summary>
        private SerializedSpreadsheet ss_MonotoneCrosstabsSummary = null;
      
        /// <summary>
        /// 3. Spreadsheet (summary) holding crosstabs computed with CodingScheme.Original
        /// Default split - No restrictions (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_NoRestrictionsCrosstabsSummary = null;

        /// <summary>
        /// 4. Spreadsheet (summary) holding crosstabs computed with CodingScheme.Original
        /// Default split - One min or max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_OneMaxorMinCrosstabsSummary = null;

        /// <summary>
        /// 5. Spreadsheet (summary) holding crosstabs computed with CodingScheme.Original
        /// Default split - One min and one max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_OneMinandOneMaxCrosstabsSummary = null;

        #endregion


        #region Spreadsheets holding crosstabs

        #region After the changes, the custom split can't be saved for its type.
        /// <summary>
        /// Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Custom split
        /// </summary>
        private SerializedSpreadsheet ss_CustomCrosstabulation = null;
        /// <summary>
        /// Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Custom split
        /// </summary>
        public SerializedSpreadsheet CustomCrosstabulation
        {
            // A third public route to ss_CustomCrosstabulation, besides CustomCrosstabsSpreadsheet
            // and CrosstabsSpreadsheet in Custom mode. All three share the same release sequence.
            get
            {
                return ss_CustomCrosstabulation;
            }
            set
            {
                if (ss_CustomCrosstabulation != null)
                {
                    ss_CustomCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_CustomCrosstabulation = value;
            }
        }
        #endregion

        /// <summary>
        /// 1. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split
        /// </summary>
        private SerializedSpreadsheet ss_MonotoneCrosstabulation = null;

        /// <summary>
        /// 1. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split
        /// </summary>
        public SerializedSpreadsheet MonotoneCrosstabulation
        {
            get
            {
                return ss_MonotoneCrosstabulation;
            }
            set
            {
                if (ss_MonotoneCrosstabulation != null)
                {
                    ss_MonotoneCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_MonotoneCrosstabulation = value;
            }
        }

        /// <summary>
        /// 2. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - No restrictions (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_NoRestrictionsCrosstabulation = null;

        /// <summary>
        /// 2. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - No restrictions (useDefaultIntervalSplits = TRUE)
        /// </summary>
        public SerializedSpreadsheet NoRestrictionsCrosstabulation
        {
            get
            {
                return ss_NoRestrictionsCrosstabulation;
            }
            set
            {
                if (ss_NoRestrictionsCrosstabulation != null)
                {
                    ss_NoRestrictionsCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_NoRestrictionsCrosstabulation = value;
            }
        }

        /// <summary>
        /// 3. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - One min or max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_OneMaxorMinCrosstabulation = null;
      
        /// <summary>
        /// 3. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - One min or max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        public SerializedSpreadsheet OneMaxorMinCrosstabulation
        {
            get
            {
                return ss_OneMaxorMinCrosstabulation;
            }
            set
            {
                if (ss_OneMaxorMinCrosstabulation != null)
                {
                    ss_OneMaxorMinCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_OneMaxorMinCrosstabulation = value;
            }
        }

        /// <summary>
        /// 4. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - One min and one max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        private SerializedSpreadsheet ss_OneMinandOneMaxCrosstabulation = null;

        /// <summary>
        /// 4. Spreadsheet holding crosstabs computed with CodingScheme.Original
        /// Default split - One min and one max (useDefaultIntervalSplits = TRUE)
        /// </summary>
        public SerializedSpreadsheet OneMinandOneMaxCrosstabulation
        {
            // Returns the same field as OneMinandOneMaxCrosstabsSpreadsheet.
            get
            {
                return ss_OneMinandOneMaxCrosstabulation;
            }
            set
            {
                if (ss_OneMinandOneMaxCrosstabulation != null)
                {
                    ss_OneMinandOneMaxCrosstabulation = null;
                    ReleaseComObject();
                }
                ss_OneMinandOneMaxCrosstabulation = value;
            }
        }

        #endregion


        #region Serialized rules
        /// <summary>
        /// Rules for Deployment of the WoE predictor.
        /// </summary>
        [XmlIgnore]
        public SerializedString str_Rules_Monotone = null;
        /// <summary>
        /// Rules for Deployment of the WoE predictor
        /// </summary>
        public SerializedString Rules_Monotone
        {
            // The field above is public but marked XmlIgnore, so the rules are written once, under
            // this property. The matching error flag below is a public field without XmlIgnore and
            // is written directly. Each rules property in this region follows that pattern.
            get
            {
                return str_Rules_Monotone;
            }
            set
            {
                str_Rules_Monotone = value;
            }
        }
        /// <summary>
        /// Starts at 0, and nothing in this class sets it. get_DeploymentRules_ErrFlag returns it
        /// while GroupType is Monotone.
        /// </summary>
        public int Rules_Monotone_ErrFlag = 0;

        /// <summary>
        /// Rules for Deployment of the WoE predictor.
        /// </summary>
        [XmlIgnore]
        public SerializedString str_Rules_NoRestrictions = null;
        /// <summary>
        /// Rules for Deployment of the WoE predictor
        /// </summary>
        public SerializedString Rules_NoRestrictions
        {
            get
            {
                return str_Rules_NoRestrictions;
            }
            set
            {
                str_Rules_NoRestrictions = value;
            }
        }
        public int Rules_NoRestrictions_ErrFlag = 0;

        /// <summary>
        /// Rules for Deployment of the WoE predictor.
        /// Custom split
        /// </summary>
        [XmlIgnore]
        public SerializedString str_Rules_Custom = null;
        /// <summary>
        /// Rules for Deployment of the WoE predictor
        /// Custom split
        /// </summary>
        public SerializedString Rules_Custom
        {
            get
            {
                return str_Rules_Custom;
            }
            set
            {
                str_Rules_Custom = value;
            }
        }
        public int Rules_Custom_ErrFlag = 0;

        /// <summary>
        /// Rules for Deployment of the WoE predictor.
        /// One min or max
        /// </summary>
        [XmlIgnore]
        public SerializedString str_Rules_OneMaxorMin = null;
        /// <summary>
        /// Rules for Deployment of the WoE predictor
        /// One min or max
        /// </summary>
        public SerializedString Rules_OneMaxorMin
        {
            get
            {
                return str_Rules_OneMaxorMin;
            }
            set
            {
                str_Rules_OneMaxorMin = value;
            }
        }
        public int Rules_OneMaxorMin_ErrFlag = 0;

        /// <summary>
        /// Rules for Deployment of the WoE predictor.
        /// One min and one max
        /// </summary>
        [XmlIgnore]
        public SerializedString str_Rules_OneMinandOneMax = null;
        /// <summary>
        /// Rules for Deployment of the WoE predictor
        /// One min and one max
        /// </summary>
        public SerializedString Rules_OneMinandOneMax
        {
            get
            {
                return str_Rules_OneMinandOneMax;
            }
            set
            {
                str_Rules_OneMinandOneMax = value;
            }
        }
        public int Rules_OneMinandOneMax_ErrFlag = 0;


        /// <summary>
        /// Bounded Rules for Deployment
        /// </summary>
        [XmlIgnore]
        public SerializedString str_BoundedRules_Monotone = null;
        /// <summary>
        /// Bounded Rules for Deployment
        /// </summary>
        public SerializedString BoundedRules_Monotone
        {
            // Bounded rules form a second set parallel to the plain rules, with their own five
            // slots and five error flags. They are reached by mode through DeploymentBoundedRules
            // and get_BoundedDeploymentRules_ErrFlag.
            get
            {
                return str_BoundedRules_Monotone;
            }
            set
            {
                str_BoundedRules_Monotone = value;
            }
        }
        public int BoundedRules_Monotone_ErrFlag = 0;

        /// <summary>
        /// Bounded Rules for Deployment
        /// </summary>
        [XmlIgnore]
        public SerializedString str_BoundedRules_NoRestrictions = null;
        /// <summary>
        /// Bounded Rules for Deployment
        /// </summary>
        public SerializedString BoundedRules_NoRestrictions
        {
            get
            {
                return str_BoundedRules_NoRestrictions;
            }
            set
            {
                str_BoundedRules_NoRestrictions = value;
            }
        }
        public int BoundedRules_NoRestrictions_ErrFlag = 0;

        /// <summary>
        /// Bounded Rules for Deployment
        /// Custom split
        /// </summary>
        [XmlIgnore]
        public SerializedString str_BoundedRules_Custom = null;
        /// <summary>
        /// Bounded Rules for Deployment
        /// Custom split
        /// </summary>
        public SerializedString BoundedRules_Custom
        {
            get
            {
                return str_BoundedRules_Custom;
            }
            set
            {
                str_BoundedRules_Custom = value;
            }
        }
        public int BoundedRules_Custom_ErrFlag = 0;

        /// <summary>
        /// Bounded Rules for Deployment
        /// One min or max
        /// </summary>
        [XmlIgnore]
        public SerializedString str_BoundedRules_OneMaxorMin = null;
        /// <summary>
        /// Bounded Rules for Deployment
        /// One min or max
        /// </summary>
        public SerializedString BoundedRules_OneMaxorMin
        {
            get
            {
                return str_BoundedRules_OneMaxorMin;
            }
            set
            {
                str_BoundedRules_OneMaxorMin = value;
            }
        }
        public int BoundedRules_OneMaxorMin_ErrFlag = 0;

        /// <summary>
        /// Bounded Rules for Deployment
        /// One min and one max
        /// </summary>
        [XmlIgnore]
        public SerializedString str_BoundedRules_OneMinandOneMax = null;
        /// <summary>
        /// Bounded Rules for Deployment
        /// One min and one max
        /// </summary>
        public SerializedString BoundedRules_OneMinandOneMax
        {
            get
            {
                return str_BoundedRules_OneMinandOneMax;
            }
            set
            {
                str_BoundedRules_OneMinandOneMax = value;
            }
        }
        public int BoundedRules_OneMinandOneMax_ErrFlag = 0;
        #endregion
        #region Once the datasource is set, call this function

        private void ReleaseSource()
        {
            // Forces a full, blocking collection of all generations, then blocks the calling
            // thread until the finalizer queue has run. Objects the caller just left unreachable,
            // such as a spreadsheet removed from a slot, therefore have their finalizers executed
            // before the setter continues. Objects freed only by those finalizers are reclaimed by
            // a later collection, since no second Collect follows.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void ReleaseComObject()
        {
            // Called by the spreadsheet setters after they empty a slot. It only forwards to
            // ReleaseSource and does no COM-specific work itself.
            ReleaseSource();
        }

        #endregion

        [XmlIgnore]
        public int GroupTypeForInteractionTerms
        {
            get
            {
                // Gives a numeric code per mode: NoRestrictions 0, Monotone 1, OneMaxorMin 2,
                // OneMinandOneMax 3, Custom 4, and -1 when GroupType matches none. Example:
                // GroupType OneMinandOneMax returns 3. XmlIgnore keeps this derived value out of
                // the XML.
                if (this.GroupType == GroupType.Custom)
                {
                    return 4;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    return 1;
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    return 0;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    return 3;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    return 2;
                }
                return -1;
            }
        }

        [XmlIgnore]
        public string GetGroupTypeString
        {
            get
            {
                // Returns fixed English names, not localized ones. Unlike the early returns
                // elsewhere, the checks here run in sequence and overwrite one variable, so the
                // last matching branch wins. With no match the result is the empty string.
                // GetLocalizedGroupTypeString gives the resource-based text.
                string groupypename = "";
                if (this.GroupType == GroupType.Custom)
                {
                    groupypename = "Custom";
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    groupypename = "Monotone";
                }
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    groupypename = "No restrictions";
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    groupypename = "One min and one max";
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    groupypename = "One min or max";
                }
                return groupypename;
            }
        }

        [XmlIgnore]
        public SerializedString DeploymentRules
        {
            get
            {
                // XmlIgnore, because the five Rules_* properties already carry the data; this
                // accessor only forwards by GroupType. Reading with an unmatched mode returns
                // null. Example: with GroupType Custom, assigning here sets Rules_Custom and
                // leaves the other four untouched.
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    return Rules_NoRestrictions;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    return Rules_Monotone;
                }
                if (this.GroupType == GroupType.Custom)
                {
                    return Rules_Custom;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    return Rules_OneMaxorMin;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    return Rules_OneMinandOneMax;
                }
                return null;
            }
            set
            {
                // An unmatched GroupType drops the assigned value without error.
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    Rules_NoRestrictions = value;
                    return;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    Rules_Monotone = value;
                    return;
                }
                if (this.GroupType == GroupType.Custom)
                {
                    Rules_Custom = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    Rules_OneMaxorMin = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    Rules_OneMinandOneMax = value;
                    return;
                }
            }
        }
        internal int get_DeploymentRules_ErrFlag()
        {
            // Returns 0 when GroupType matches none, the same value all flags start with. A 0
            // result alone therefore does not show that a mode was matched.
            if (this.GroupType == GroupType.NoRestrictions)
            {
                return Rules_NoRestrictions_ErrFlag;
            }
            if (this.GroupType == GroupType.Monotone)
            {
                return Rules_Monotone_ErrFlag;
            }
            if (this.GroupType == GroupType.Custom)
            {
                return Rules_Custom_ErrFlag;
            }
            if (this.GroupType == GroupType.OneMaxorMin)
            {
                return Rules_OneMaxorMin_ErrFlag;
            }
            if (this.GroupType == GroupType.OneMinandOneMax)
            {
                return Rules_OneMinandOneMax_ErrFlag;
            }
            return 0;
        }

        [XmlIgnore]
        public SerializedString DeploymentBoundedRules
        {
            get
            {
                // Bounded counterpart of DeploymentRules, with the same dispatch order and null
                // fallback. For example, GroupType Monotone returns BoundedRules_Monotone.
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    return BoundedRules_NoRestrictions;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    return BoundedRules_Monotone;
                }
                if (this.GroupType == GroupType.Custom)
                {
                    return BoundedRules_Custom;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    return BoundedRules_OneMaxorMin;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    return BoundedRules_OneMinandOneMax;
                }
                return null;
            }
            set
            {
                // As with DeploymentRules, an unmatched GroupType silently discards the value.
                if (this.GroupType == GroupType.NoRestrictions)
                {
                    BoundedRules_NoRestrictions = value;
                    return;
                }
                if (this.GroupType == GroupType.Monotone)
                {
                    BoundedRules_Monotone = value;
                    return;
                }
                if (this.GroupType == GroupType.Custom)
                {
                    BoundedRules_Custom = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMaxorMin)
                {
                    BoundedRules_OneMaxorMin = value;
                    return;
                }
                if (this.GroupType == GroupType.OneMinandOneMax)
                {
                    BoundedRules_OneMinandOneMax = value;
                    return;
                }
            }
        }
        internal int get_BoundedDeploymentRules_ErrFlag()
        {
            // Falls back to 0 when no mode matches, the same as get_DeploymentRules_ErrFlag.
            if (this.GroupType == GroupType.NoRestrictions)
            {
                return BoundedRules_NoRestrictions_ErrFlag;
            }
            if (this.GroupType == GroupType.Monotone)
            {
                return BoundedRules_Monotone_ErrFlag;
            }
            if (this.GroupType == GroupType.Custom)
            {
                return BoundedRules_Custom_ErrFlag;
            }
            if (this.GroupType == GroupType.OneMaxorMin)
            {
                return BoundedRules_OneMaxorMin_ErrFlag;
            }
            if (this.GroupType == GroupType.OneMinandOneMax)
            {
                return BoundedRules_OneMinandOneMax_ErrFlag;
            }
            return 0;
        }

        internal string GetLocalizedGroupTypeString()
        {
            // Localized counterpart of GetGroupTypeString, taking its text from the WoE message
            // resources. An unmatched GroupType yields string.Empty, the same result the English
            // version gives. OneMaxorMin maps to the ID_WOE_ONEMINORMAX entry.
            if (this.GroupType == GroupType.Custom)
            {
              return Resources.WoE.Messages.ID_WOE_CUSTOM;
            }
            if (this.GroupType == GroupType.Monotone)
            {
                return Resources.WoE.Messages.ID_WOE_MONOTONE;
            }
            if (this.GroupType == GroupType.NoRestrictions)
            {
                return Resources.WoE.Messages.ID_WOE_NORESTRICTIONS;
            }
            if (this.GroupType == GroupType.OneMaxorMin)
            {
                return Resources.WoE.Messages.ID_WOE_ONEMINORMAX;
            }
            if  (this.GroupType == GroupType.OneMinandOneMax)
            {
                return Resources.WoE.Messages.ID_WOE_ONEMINANDONEMAX;
            }
            return string.Empty;
        }

        // -------------------------------
        // cleanup method
        internal void ClearPredictorResults()
        {
            // Collections are emptied in place rather than replaced, so holders of the same
            // ObservableCollection instances receive a reset CollectionChanged notification. Null
            // collections are skipped.
            if (GroupDetailsCollection != null)
            {
                GroupDetailsCollection.Clear();
            }
            if (CrosstabsCollection != null)
            {
                CrosstabsCollection.Clear();
            }

            // Graph references are dropped without a forced collection. Afterwards the internal
            // Is_*_Empty checks read true. The stored Is_*Logodds_Empty flags, the spreadsheets,
            // rules, error flags, custom split and missing-data settings all keep their values.
            NoRestrictionsBitmapSource = null;
            MonotoneBitmapSource = null;
            OneMaxorMinBitmapSource = null;
            OneMinandOneMaxBitmapSource = null;
            CustomBitmapSource = null;

            // The logodds graphs, NewLogodds included, are cleared as well, so none of them has
            // content for a following save to write.
            NoRestrictionsLogoddsBitmapSource = null;
            MonotoneLogoddsBitmapSource = null;
            OneMaxorMinLogoddsBitmapSource = null;
            OneMinandOneMaxLogoddsBitmapSource = null;
            CustomLogoddsBitmapSource = null;
            NewLogoddsBitmapSource = null;
        }

    }
}
