/*
 * Holds the saved state of a WoE analysis and exposes the selected predictor's results for
 * display. Analysis-wide data sits in public fields that XmlSerializer writes: input file,
 * dependent and predictor selections, good and bad codes, settings and per-strategy predictor
 * lists. m_PredictorResultsList holds one result object per predictor, and m_Results_SequenceIndex
 * picks one entry of that list. Most properties forward reads and writes to that entry and return
 * a fixed default when the index is out of range. A few, such as LogoddsBitmapSource and
 * DeploymentRules, first read GroupType or the settings and then forward to the matching per-type
 * property. Static helpers turn a message string or an embedded image into image bytes, and the
 * remaining methods keep the result and predictor lists consistent by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using StSys = AlreRen;

using System.Collections.ObjectModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using CrosstabsCategorical = AlreRen.STATISTICA.Solution.WoE.ViewModel.Crosstabs;

using WoEInfo = AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEInfo;
using GroupType = AlreRen.STATISTICA.Solution.WoE.ViewModel.GroupType;


using Base = AlreRen.STATISTICA.Solution.WoE.ViewModel;
using System.Windows.Interop;
using System.Drawing;
using System.IO.Packaging;
using System.Xml.Serialization;







namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    #region XML info WoE

    /// <summary>
    /// XmlSerializer writes only public fields and public read-write properties. Internal and
    /// private members are not saved even without XmlIgnore, for example m_Status, the grid column
    /// widths and the view model reference, so they return to their initial values after a load.
    /// </summary>
    public class WoEInfo : ViewModelBase
    {
        #region Variables

        /// <summary>
        /// The view model reference is private, so it is not saved. After deserialization it stays
        /// null until SetViewModel is called.
        /// </summary>
        private ViewModelMainBase m_WoEViewModel = null;
        /// <summary>
        /// This property is read-only. The only way to assign the view model is SetViewModel, which
        /// also passes it on to the results and the interactions object.
        /// </summary>
        internal ViewModelMainBase WoEViewModel
        {
            get { return m_WoEViewModel; }
        }

        /// <summary>
        /// Passes the view model on to every predictor result and to the interactions object. Null
        /// entries are skipped. This must be called again whenever the results list or the
        /// interactions object is replaced, because new objects do not receive it otherwise.
        /// </summary>
        internal void SetViewModel(WoEViewModel vmb)
        {
            // The value is stored and passed on as given, so a null argument clears the reference
            // here and is also handed to every result and to the interactions object.
            m_WoEViewModel = vmb;
            if (m_PredictorResultsList != null)
            {
                // Results are visited in list order. A result added to the list later does not get
                // the view model unless this method runs again.
                foreach (PredictorResults pr in m_PredictorResultsList)
                {
                    if (pr != null)
                    {
                        pr.SetViewModel(vmb);
                    }
                }
            }

            if (m_Interactions != null)
            {
                // The interactions object gets the same view model as the predictor results, so
                // both refer to one shared instance.
                m_Interactions.SetViewModel(vmb);
            }
        }

        /// <summary>
        /// m_Status is internal, so it is not written to XML and every instance, including a
        /// freshly loaded one, starts at WoEMode.None.
        /// </summary>
        internal WoEMode m_Status = WoEMode.None;
        /// <summary>
        /// XmlSerializer runs field initializers before it fills in elements from the file, so 1.0
        /// stays in place only when the saved XML has no version element.
        /// </summary>
        public double m_Version = 1.0;
        /// <summary>
        /// The dependent label starts as the localized "none" text, which is the same text
        /// SelectedPredictorName shows when no predictor is selected.
        /// </summary>
        public string m_Dependents = StSys.STATISTICA.Solution.Resources.WoE.Messages.ID_WoE_None;

        /// <summary>
        /// The good and bad codes start as empty strings rather than null, so string comparisons
        /// against them do not throw before they are set.
        /// </summary>
        public string m_GoodCode = "";
        public string m_BadCode = "";

        /// <summary>
        /// The input data name and time stamp have no initializer. They stay null and the default
        /// DateTime until assigned or loaded.
        /// </summary>
        public string m_InputDataFullName;
        public DateTime m_InputDataTimeStamp;
        /// <summary>
        /// m_NCases starts at zero and is only changed by assignment or by loading saved XML.
        /// </summary>
        public int m_NCases;
        public int[] m_Dependents_IndexList; //List of selected indexes for the dependent variables: only one index
        /// <summary>
        /// The dependent names array has no initializer and stays null until assigned, like the
        /// other index and name arrays below.
        /// </summary>
        public string[] m_Dependents_NameList;
        /// <summary>
        /// The predictor arrays are split into an all-predictors pair, a continuous pair and a
        /// categorical pair. All six start as null.
        /// </summary>
        public int[] m_Preds_IndexList;

        public int[] m_ContPreds_IndexList;
        public int[] m_CatPreds_IndexList;
        public string[] m_Preds_NameList;
        public string[] m_ContPreds_NameList;
        public string[] m_CatPreds_NameList;



        /// <summary>
        /// Fields marked XmlIgnore are not restored from saved XML. After loading, the selection
        /// indexes are back at -1 and the collections below must be rebuilt.
        /// </summary>
        [XmlIgnore]
        public int m_Preds_SelectedIndex = -1;
        /// <summary>
        /// Index into m_PredictorResultsList that all the per-predictor properties below read and
        /// write. Any value outside the list's range means there is no selection.
        /// </summary>
        [XmlIgnore]
        public int m_Results_SequenceIndex = -1;

        /// <summary>
        /// The flags backup is excluded from XML, so it is null after every load and exists only
        /// while an instance stays in memory.
        /// </summary>
        [XmlIgnore]
        public List<PredictorFlags> m_PredictorFlagsBackup;
        /// <summary>
        /// The reconcile object is excluded from XML as well and is null until assigned.
        /// </summary>
        [XmlIgnore]
        public WoEStructsToReconcile m_WoEStructsToReconcile;

        /// <summary>
        /// This collection is excluded from XML, unlike m_Preds_OList below, which is public and
        /// saved.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<PredictorVarInfo> m_Preds_OListNew;

        /// <summary>
        /// Per-strategy predictor lists kept in step by UpdateGroupTypePredictorVarInfo. Each list
        /// must exist before that method is called for its type.
        /// </summary>
        public List<PredictorVarInfo> m_Preds_NoRestrictionsList;
        /// <summary>
        /// These lists have no initializer. A freshly constructed instance therefore has null lists
        /// until they are assigned or loaded from XML.
        /// </summary>
        public List<PredictorVarInfo> m_Preds_CustomList;
        public List<PredictorVarInfo> m_Preds_MonotoneList;
        /// <summary>
        /// The list names do not follow the enum names: m_Preds_OneMinOrMaxList serves
        /// GroupType.OneMaxorMin and m_Preds_OneMinAndMaxList serves GroupType.OneMinandOneMax, as
        /// mapped in UpdateGroupTypePredictorVarInfo.
        /// </summary>
        public List<PredictorVarInfo> m_Preds_OneMinOrMaxList;
        public List<PredictorVarInfo> m_Preds_OneMinAndMaxList;
        /// <summary>
        /// The observable predictor list is public and not marked XmlIgnore, so XmlSerializer saves
        /// and restores it.
        /// </summary>
        public ObservableCollection<PredictorVarInfo> m_Preds_OList = null;

        /// <summary>
        /// The subset view is rebuilt in memory and is never saved.
        /// </summary>
        [XmlIgnore]
        public MultiSelectCollectionView<PredictorVarInfo> m_SubsetPredictors;

        /// <summary>
        /// These two auto-properties are public read-write, so XmlSerializer saves them alongside
        /// the public fields.
        /// </summary>
        public bool m_IncludeVariablesInOutput { get; set; }
        public string[] m_IncludedVariableList { get; set; } 

        /// <summary>
        /// This flag starts false for every new instance and is saved because the field is public.
        /// </summary>
        public bool m_IsContPredictorSelected = false;



        /// <summary>
        /// The grid and crosstab column widths are internal, so they are not saved. Each instance
        /// starts with 50, 60, 200 and 200.
        /// </summary>
        internal double m_GridViewColumnWidth1 = 50;
        internal double m_GridViewColumnWidth2 = 60;
        internal int m_GridViewLevelsColWidth = 200;
        internal int m_CrosstabLevelsColWidth = 200;

        /// <summary>
        /// Both flags are public and saved. A new instance starts with recalculation enabled and
        /// marked incomplete.
        /// </summary>
        public bool m_IsRecalcGroupsComplete = false;
        public bool m_EnableRecalcGroups = true;

        /// <summary>
        /// A new Settings object is created with every instance, so m_Settings is never null unless
        /// it is assigned null.
        /// </summary>
        public Settings m_Settings = new Settings();

        /// <summary>
        /// Each WoEInfo gets its own placeholder graph object. DefaultNoImage returns this same
        /// object every time, so a change made through one caller is seen by every later caller.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_DefaultNoImage = new SerializedGraph() { ResourceFileName = Messages.ID_WOE_NOSOLUTION };
        /// <summary>
        /// The placeholder text is formatted with line breaks and a four-space indent. It is shown
        /// when the new log-odds plot is on and the selected predictor is not continuous.
        /// </summary>
        [XmlIgnore]
        private SerializedGraph m_DefaultNoCategoricalLogoddsImage = new SerializedGraph() { ResourceFileName = String.Format(Messages.ID_WOE_NOCATEGORICALLOGODDS, Environment.NewLine, "    ", Environment.NewLine) };




        public SerializedSpreadsheet ss_VariableImportance; //sheet for displaying variable importance
        public SerializedSpreadsheet ss_WoEMissingDataTable; //sheet for displaying WoE replacment value of missing data for the selected predictor
        public SerializedSpreadsheet ss_WoECustomGroupMissingDataTable; //sheet for displaying WoE replacment value of missing data for the selected predictor


        /// <summary>
        /// The sequence ID list is public and saved. It starts as null.
        /// </summary>
        public List<int> m_Preds_SequenceIDList;



        /// <summary>
        /// The continuous and categorical predictor counts start at zero and are saved with the
        /// rest of the public state.
        /// </summary>
        public int m_NContPredictors;
        public int m_NCatPredictors;



        /// <summary>
        /// This list is the target of every selection-based property below. It is public and saved,
        /// and m_Results_SequenceIndex must index into it for those properties to do anything.
        /// </summary>
        public List<PredictorResults> m_PredictorResultsList;

        /// <summary>
        /// The interactions object is saved with the rest of the state. After a load it needs
        /// SetViewModel to receive the view model.
        /// </summary>
        public Interactions m_Interactions;

        #endregion

        #region Constructor
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves every field at
        /// its initializer, and loaded values are written into the object afterwards.
        /// </summary>
        public WoEInfo()
        {

        }
        #endregion

        #region Default Images
        [XmlIgnore]
        public SerializedGraph DefaultNoImage
        {
            // The same shared instance is returned every time, never a copy.
            get { return m_DefaultNoImage; }
        }

        [XmlIgnore]
        public SerializedGraph DefaultNoCategoricalLogoddsImage
        {
            // The categorical placeholder is shared per instance too. The LogoddsBitmapSource
            // setter never replaces it.
            get { return m_DefaultNoCategoricalLogoddsImage; }
        }
        #endregion

        #region Minimum Graph Dimensions

        /// <summary>
        /// Fixed size for the zoomed graph. Only a getter exists, so the value cannot be changed at
        /// run time.
        /// </summary>
        internal double m_ZoomGraphHeight
        {
            get
            {
                return 445;
            }
        }

        /// <summary>
        /// The zoomed graph is fixed at 475 wide and 445 high. Both values are constants, so every
        /// instance reports the same size.
        /// </summary>
        internal double m_ZoomGraphWidth
        {
            get
            {
                return 475;
            }
        }

        #endregion

        #region Minimum Log Odds Graph Dimensions

        /// <summary>
        /// Fixed size for the small log-odds graph.
        /// </summary>
        internal double m_GoodLogoddsGraphHeight
        {
            get
            {
                return 162;
            }
        }

        /// <summary>
        /// The small log-odds graph is fixed at 204 wide by 162 high. As with the zoom size, there
        /// is no setter, so the numbers can only change in this code.
        /// </summary>
        internal double m_GoodLogoddsGraphWidth
        {
            get
            {
                return 204;
            }
        }

        #endregion

        #region Xml Serialized Properties

        /// <summary>
        /// GroupType is read by LogoddsBitmapSource, DeploymentRules and DeploymentBoundedRules to
        /// choose a per-type member. Setting it changes only the selected result, and it must be
        /// set before those properties are read.
        /// </summary>
        [XmlIgnore]
        public Base.GroupType GroupType
        {
            get
            {
                // Every per-predictor property uses this same range check. With no valid
                // selection, a getter returns a neutral default and a setter silently does
                // nothing.
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].GroupType;
                }
                // With no selection, the grouping type reads as NoRestrictions. Properties that
                // switch on GroupType therefore fall back to the NoRestrictions variant.
                return Base.GroupType.NoRestrictions;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    // The write goes to the selected result. Other predictors keep their own
                    // grouping type.
                    m_PredictorResultsList[m_Results_SequenceIndex].GroupType = value;
                }
            }
        }


        /// <summary>
        /// The collection returned is the result's own instance, so items added or removed through
        /// it change the stored result directly.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<GroupDetails> GroupDetailsCollection
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].GroupDetailsCollection;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].GroupDetailsCollection = value;
                }
            }

        }

        /// <summary>
        /// The crosstabs collection comes straight from the selected result. It is null when
        /// nothing is selected, so bindings must tolerate null.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<CrosstabsCategorical> CrosstabsCollection
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsCollection;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsCollection = value;
                }
            }

        }

        /// <summary>
        /// The variable ID reads as an empty string with no selection, while the name and type
        /// below read as the localized "none" text.
        /// </summary>
        [XmlIgnore]
        public string SelectedPredictorVarID
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].VarID;
                }
                // An empty string, not null, is returned when nothing is selected.
                return "";
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].VarID = value;
                }
            }
        }

        /// <summary>
        /// The default missing-data WoE is held as a string, not a number. It reads as an empty
        /// string when there is no selection.
        /// </summary>
        [XmlIgnore]
        public string DefaultWoEforMissingData
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].DefaultWoEforMissingData;
                }
                return "";
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].DefaultWoEforMissingData = value;
                }
            }
        }

        /// <summary>
        /// The manual missing-data WoE is a double and is stored for the selected predictor only.
        /// </summary>
        [XmlIgnore]
        public double ManualWoEforMissingData
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].ManualWoEforMissingData;
                }
                // Zero is returned when nothing is selected, which is indistinguishable from a
                // stored value of zero.
                return 0;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].ManualWoEforMissingData = value;
                }
            }
        }




        /// <summary>
        /// With no selection this reads false and ManualWoEforMissingData reads 0, so the pair
        /// reports "use manual value 0" rather than signalling that nothing is selected.
        /// </summary>
        [XmlIgnore]
        public bool UseDefaultWoEforMissingData
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].UseDefaultWoEforMissingData;
                }
                // With no selection, the default missing-data WoE reads as not in use.
                return false;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].UseDefaultWoEforMissingData = value;
                }
            }
        }

        /// <summary>
        /// The custom split object is handed out by reference. Changes to it affect the selected
        /// result without calling the setter.
        /// </summary>
        [XmlIgnore]
        public CustomSplit CustomSplit
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomSplit;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomSplit = value;
                }
            }
        }

        /// <summary>
        /// The selected name is the result's VarName. ValidatePredictorResultsSequenceID and
        /// PredictorComments match predictors by this same field.
        /// </summary>
        [XmlIgnore]
        public string SelectedPredictorName
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].VarName;
                }
                // The localized "none" text is returned when nothing is selected, so bindings
                // display a label instead of blank.
                return Messages.ID_WoE_None;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].VarName = value;
                }
            }
        }

        /// <summary>
        /// With no selection this returns the "none" text. LogoddsBitmapSource compares it with the
        /// continuous label, so with nothing selected the new-plot branch falls through to the
        /// categorical placeholder.
        /// </summary>
        [XmlIgnore]
        public string SelectedPredictorType
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].VarType;
                }
                return Messages.ID_WoE_None;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].VarType = value;
                }
            }
        }

        /// <summary>
        /// This property has no setter. The text comes from the result's GetGroupTypeString member.
        /// </summary>
        [XmlIgnore]
        public string SelectedPredictorGroupType
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].GetGroupTypeString;
                }
                // Returns the untranslated group-type string, unlike
                // LocalizedSelectedPredictorGroupType below.
                return Messages.ID_WoE_None;
            }
        }

        /// <summary>
        /// This property also has no setter. The text comes from the result's
        /// GetLocalizedGroupTypeString method, so it follows the current language.
        /// </summary>
        [XmlIgnore]
        public string LocalizedSelectedPredictorGroupType
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].GetLocalizedGroupTypeString();
                }
                return Messages.ID_WoE_None;
            }
        }

        /// <summary>
        /// These comments are stored per predictor. PredictorComments collects them for every named
        /// predictor at once, independent of the selection.
        /// </summary>
        [XmlIgnore]
        public string CustomSplitComments
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomSplitComments;
                }
                return "";
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                   m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomSplitComments = value;
                }
            }
        }

        /// <summary>
        /// The interval value reads as -1 with no selection. A stored value can only be told apart
        /// from that default when it is zero or greater.
        /// </summary>
        [XmlIgnore]
        public int CustomSplitIntervalWithMD
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                               m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomSplitIntervalWithMD;
                }
                // -1 is returned when nothing is selected.
                return -1;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomSplitIntervalWithMD = value;
                }
            }
        }

        /// <summary>
        /// The group details sheet is one per result, not one per grouping type.
        /// </summary>
        [XmlIgnore]
        public SerializedSpreadsheet GroupDetailsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].GroupDetailsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].GroupDetailsSpreadsheet = value;
                }
            }

        }

        /// <summary>
        /// This sheet and the five per-type crosstab sheets that follow are separate members of the
        /// result. None of them is chosen by GroupType here, so callers pick the one for the
        /// current type.
        /// </summary>
        [XmlIgnore]
        public SerializedSpreadsheet CrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsSpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet CustomCrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabsSpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet MonotoneCrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabsSpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet NoRestrictionsCrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabsSpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMaxorMinCrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabsSpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMinandOneMaxCrosstabsSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabsSpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabsSpreadsheet = value;
                }
            }

        }

        /// <summary>
        /// The summary sheets follow the same layout as the crosstab sheets above: one general
        /// sheet and one per grouping type, each forwarded as it is.
        /// </summary>
        [XmlIgnore]
        public SerializedSpreadsheet CrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CrosstabsSummarySpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet CustomCrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabsSummarySpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet MonotoneCrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabsSummarySpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet NoRestrictionsCrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabsSummarySpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMaxorMinCrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabsSummarySpreadsheet = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMinandOneMaxCrosstabsSummarySpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabsSummarySpreadsheet;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabsSummarySpreadsheet = value;
                }
            }

        }

        /// <summary>
        /// The property name differs from the result member it forwards to,
        /// NewLogOddsWOECrosstabulation. A rename must change both names together.
        /// </summary>
        [XmlIgnore]
        public SerializedSpreadsheet NewLogOddsWOECrosstabulationSpreadsheet
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NewLogOddsWOECrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NewLogOddsWOECrosstabulation = value;
                }
            }
        }


        /// <summary>
        /// The empty flags are read-only here, so they can only be changed on the result object
        /// itself.
        /// </summary>
        [XmlIgnore]
        public bool IsMonotoneGraphEmpty
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Is_Monotone_Empty;
                }
                // A graph reads as empty when nothing is selected, so views hide it.
                return true;
            }

        }

        [XmlIgnore]
        public bool IsCustomGraphEmpty
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Is_Custom_Empty;
                }
                return true;
            }

        }

        [XmlIgnore]
        public bool IsNoRestrictionsGraphEmpty
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Is_NoRestrictions_Empty;
                }
                return true;
            }

        }

        [XmlIgnore]
        public bool IsOneMaxorMinGraphEmpty
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Is_OneMaxorMin_Empty;
                }
                return true;
            }

        }

        /// <summary>
        /// Returns the log-odds graph to display. With the classic plot, this is the selected
        /// grouping type's graph, or null for any other type. With the new plot, it is a single
        /// graph per predictor that exists only for continuous predictors. Every other predictor
        /// type gets the shared placeholder image.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph LogoddsBitmapSource
        {
            get
            {

                // m_Settings is read without a null check. Assigning it null would make this
                // getter throw.
                if (m_Settings.NewLogoddsPlot == false)
                {
                    // Each comparison reads GroupType again, which repeats the selection check.
                    // With no selection, GroupType reads NoRestrictions and
                    // NoRestrictionsLogoddsBitmapSource returns null, so the classic plot yields
                    // null.
                    if (GroupType == GroupType.NoRestrictions)
                    {
                        return NoRestrictionsLogoddsBitmapSource;
                    }

                    if (GroupType == GroupType.Monotone)
                    {
                        return MonotoneLogoddsBitmapSource;
                    }

                    if (GroupType == GroupType.Custom)
                    {
                        return CustomLogoddsBitmapSource;
                    }

                    if (GroupType == GroupType.OneMaxorMin)
                    {
                        return OneMaxorMinLogoddsBitmapSource;
                    }

                    if (GroupType == GroupType.OneMinandOneMax)
                    {
                        return OneMinandOneMaxLogoddsBitmapSource;
                    }
                    // Only an enum value outside the five listed types reaches this line.
                    return null;
                }
                else
                {
                    // The type is compared with the localized continuous label, so VarType must
                    // hold that exact resource string.
                    if (SelectedPredictorType == Messages.ID_WoE_VariableType_Continuous)
                    {
                        // The new plot keeps one graph per predictor, so the grouping type plays
                        // no part in this branch.
                        return NewLogoddsBitmapSource;
                    }
                    else
                    {
                        // The same placeholder instance is returned for every categorical
                        // predictor and for an empty selection.
                        return DefaultNoCategoricalLogoddsImage;
                    }
                }
            }

            // Under the new plot, a value set for a non-continuous predictor is discarded, because
            // the placeholder is shared and must not be replaced.
            set
            {
                // These are separate ifs rather than else-ifs. The per-type setters do not change
                // GroupType, so at most one assignment happens per call.
                if (m_Settings.NewLogoddsPlot == false)
                {
                    if (GroupType == GroupType.NoRestrictions)
                    {
                        NoRestrictionsLogoddsBitmapSource = value;
                    }

                    if (GroupType == GroupType.Monotone)
                    {
                        MonotoneLogoddsBitmapSource = value;
                    }

                    if (GroupType == GroupType.Custom)
                    {
                        CustomLogoddsBitmapSource = value;
                    }

                    if (GroupType == GroupType.OneMaxorMin)
                    {
                        OneMaxorMinLogoddsBitmapSource = value;
                    }

                    if (GroupType == GroupType.OneMinandOneMax)
                    {
                        OneMinandOneMaxLogoddsBitmapSource = value;
                    }
                }
                else
                {
                    // With no selection, SelectedPredictorType reads the "none" text, so the value
                    // is dropped here as well.
                    if (SelectedPredictorType == Messages.ID_WoE_VariableType_Continuous)
                    {
                        NewLogoddsBitmapSource = value;
                    }
                }

            }
        }

        /// <summary>
        /// With no selection every per-type graph reads as empty, not just this one.
        /// </summary>
        [XmlIgnore]
        public bool IsOneMinandOneMaxGraphEmpty
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Is_OneMinandOneMax_Empty;
                }
                return true;
            }

        }

        /// <summary>
        /// The per-type graph properties return the stored graph for one fixed type, whatever
        /// GroupType is. They return null when there is no selection.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph MonotoneBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                             m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                                 m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneBitmapSource = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedGraph NoRestrictionsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsBitmapSource = value;
                }
            }

        }



        /// <summary>
        /// The custom graph is also what IsThereACustomGroupGraphForPredictor checks, but that
        /// method looks the predictor up by name, not by the selection.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph CustomBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomBitmapSource = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedGraph OneMaxorMinBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinBitmapSource = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedGraph OneMinandOneMaxBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxBitmapSource = value;
                }
            }

        }








        /// <summary>
        /// The per-type log-odds graphs are used by LogoddsBitmapSource only while the classic plot
        /// is active. Each forwards to the result member of the same name.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph CustomLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomLogoddsBitmapSource = value;
                }
            }

        }



        [XmlIgnore]
        public SerializedGraph MonotoneLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneLogoddsBitmapSource = value;
                }
            }

        }



        [XmlIgnore]
        public SerializedGraph NoRestrictionsLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsLogoddsBitmapSource = value;
                }
            }

        }



        [XmlIgnore]
        public SerializedGraph OneMaxorMinLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinLogoddsBitmapSource = value;
                }
            }

        }



        [XmlIgnore]
        public SerializedGraph OneMinandOneMaxLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxLogoddsBitmapSource = value;
                }
            }

        }

        /// <summary>
        /// The single new-style log-odds graph is shown only for continuous predictors. With the
        /// new plot on, the LogoddsBitmapSource setter writes here for those predictors.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph NewLogoddsBitmapSource
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NewLogoddsBitmapSource;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NewLogoddsBitmapSource = value;
                }
            }

        }

        /// <summary>
        /// The crosstabulation sheets are separate from the crosstab spreadsheets above. Each of
        /// the five types has its own member on the result.
        /// </summary>
        [XmlIgnore]
        public SerializedSpreadsheet MonotoneCrosstabulation
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneCrosstabulation = value;
                }
            }


        }

        [XmlIgnore]
        public SerializedSpreadsheet NoRestrictionsCrosstabulation
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsCrosstabulation = value;
                }
            }


        }

        [XmlIgnore]
        public SerializedSpreadsheet CustomCrosstabulation
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomCrosstabulation = value;
                }
            }


        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMaxorMinCrosstabulation
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinCrosstabulation = value;
                }
            }


        }

        [XmlIgnore]
        public SerializedSpreadsheet OneMinandOneMaxCrosstabulation
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabulation;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxCrosstabulation = value;
                }
            }


        }







        /// <summary>
        /// Stores a rules error flag for the given grouping type on the selected predictor. Any
        /// other type, or no selection, changes nothing.
        /// </summary>
        internal  void set_Rules_ErrFlag(int value, GroupType GrpType)
        {
            if (m_Results_SequenceIndex > -1 &&
                        m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
            {
                // The switch has one case per grouping type. Each writes a different flag on the
                // same result, and the flags of the other types keep their earlier values.
                switch (GrpType)
                {
                    case Base.GroupType.Custom:
                        {
                            // The flag value is stored as given. No range is checked here, so its
                            // meaning is left to the readers of the flag.
                            m_PredictorResultsList[m_Results_SequenceIndex].Rules_Custom_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.NoRestrictions:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].Rules_NoRestrictions_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.Monotone:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].Rules_Monotone_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.OneMaxorMin:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMaxorMin_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.OneMinandOneMax:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMinandOneMax_ErrFlag = value;
                            break;
                        }


                    default:
                        {

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Each rules property serves one fixed grouping type. DeploymentRules picks among these
        /// five by the current GroupType.
        /// </summary>
        [XmlIgnore]
        public SerializedString Rules_Monotone
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Rules_Monotone;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].Rules_Monotone = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString Rules_NoRestrictions
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Rules_NoRestrictions;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].Rules_NoRestrictions = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString Rules_Custom
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Rules_Custom;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].Rules_Custom = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString Rules_OneMaxorMin
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMaxorMin;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMaxorMin = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString Rules_OneMinandOneMax
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMinandOneMax;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].Rules_OneMinandOneMax = value;
                }
            }

        }



        /// <summary>
        /// Same as set_Rules_ErrFlag, but for the bounded rules.
        /// </summary>
        internal void set_BoundedRules_ErrFlag(int value, GroupType GrpType)
        {
            if (m_Results_SequenceIndex > -1 &&
                        m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
            {
                // The switch has the same shape as set_Rules_ErrFlag, but it writes the
                // bounded-rule flags, so the two sets of flags are kept apart.
                switch (GrpType)
                {
                    case Base.GroupType.Custom:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Custom_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.NoRestrictions:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_NoRestrictions_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.Monotone:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Monotone_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.OneMaxorMin:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMaxorMin_ErrFlag = value;
                            break;
                        }

                    case Base.GroupType.OneMinandOneMax:
                        {
                            m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMinandOneMax_ErrFlag = value;
                            break;
                        }


                    default:
                        {

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The bounded rules mirror the rules above, with one member per grouping type.
        /// DeploymentBoundedRules chooses among them in the same way.
        /// </summary>
        [XmlIgnore]
        public SerializedString BoundedRules_Monotone
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Monotone;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Monotone = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString BoundedRules_NoRestrictions
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_NoRestrictions;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_NoRestrictions = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString BoundedRules_Custom
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Custom;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_Custom = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString BoundedRules_OneMaxorMin
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMaxorMin;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMaxorMin = value;
                }
            }

        }

        [XmlIgnore]
        public SerializedString BoundedRules_OneMinandOneMax
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                            m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMinandOneMax;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].BoundedRules_OneMinandOneMax = value;
                }
            }

        }










        //Deployment rules uses the cutpoints and woe for group bounds, which we will always use as internal logic






        [XmlIgnore]
        public SerializedString DeploymentRules
        {
            // Every GroupType read redoes the selection check, so the type used here always comes
            // from the result selected at the moment of the call.
            get
            {




                // Picks the deployment rules of the selected predictor's current grouping type.
                // This returns null for an unlisted type and, through the fallbacks, when nothing
                // is selected.
                if (GroupType == GroupType.NoRestrictions)
                {
                    return Rules_NoRestrictions;
                }

                if (GroupType == GroupType.Monotone)
                {
                    return Rules_Monotone;
                }

                if (GroupType == GroupType.Custom)
                {
                    return Rules_Custom;
                }

                if (GroupType == GroupType.OneMaxorMin)
                {
                    return Rules_OneMaxorMin;
                }

                if (GroupType == GroupType.OneMinandOneMax)
                {
                    return Rules_OneMinandOneMax;
                }
                // Only an enum value outside the five types reaches here. An empty selection
                // already returned null earlier, through Rules_NoRestrictions.
                return null;
            }
            set
            {


                // Only the rules of the current grouping type are replaced. The other types keep
                // their stored rules.
                if (GroupType == GroupType.NoRestrictions)
                {
                    // These are separate ifs, but the rules setters do not change GroupType, so
                    // exactly one of them runs for a listed type.
                    Rules_NoRestrictions = value;
                }

                if (GroupType == GroupType.Monotone)
                {
                    Rules_Monotone = value;
                }

                if (GroupType == GroupType.Custom)
                {
                    Rules_Custom = value;
                }

                if (GroupType == GroupType.OneMaxorMin)
                {
                    Rules_OneMaxorMin = value;
                }

                if (GroupType == GroupType.OneMinandOneMax)
                {
                    Rules_OneMinandOneMax = value;
                }
            }
        }



        //Deployment rules uses the cutpoints and woe for group bounds, which we will always use as internal logic
        public SerializedString DeploymentBoundedRules
        {
            // Unlike DeploymentRules, this public read-write property has no XmlIgnore, so
            // XmlSerializer includes it. The value it reads or writes always belongs to whichever
            // result is selected at that moment.
            get
            {




                // Picks the bounded deployment rules by the selected predictor's current grouping
                // type, in the same order as DeploymentRules.
                if (GroupType == GroupType.NoRestrictions)
                {
                    return BoundedRules_NoRestrictions;
                }

                if (GroupType == GroupType.Monotone)
                {
                    return BoundedRules_Monotone;
                }

                if (GroupType == GroupType.Custom)
                {
                    return BoundedRules_Custom;
                }

                if (GroupType == GroupType.OneMaxorMin)
                {
                    return BoundedRules_OneMaxorMin;
                }

                if (GroupType == GroupType.OneMinandOneMax)
                {
                    return BoundedRules_OneMinandOneMax;
                }
                // Only an enum value outside the five types reaches this line. With no selection
                // the NoRestrictions branch has already returned null.
                return null;
            }
            set
            {


                // The setter writes to the bounded rules of the current grouping type only.
                if (GroupType == GroupType.NoRestrictions)
                {
                    BoundedRules_NoRestrictions = value;
                }

                if (GroupType == GroupType.Monotone)
                {
                    BoundedRules_Monotone = value;
                }

                if (GroupType == GroupType.Custom)
                {
                    BoundedRules_Custom = value;
                }

                if (GroupType == GroupType.OneMaxorMin)
                {
                    BoundedRules_OneMaxorMin = value;
                }

                if (GroupType == GroupType.OneMinandOneMax)
                {
                    BoundedRules_OneMinandOneMax = value;
                }
            }
        }




        /// <summary>
        /// Each grouping type has its own tooltip string on the result. All of them read null when
        /// nothing is selected.
        /// </summary>
        [XmlIgnore]
        public string MonotoneGraphToolTip
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].MonotoneGraphToolTip;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].MonotoneGraphToolTip = value;
                }
            }

        }

        [XmlIgnore]
        public string NoRestrictionsGraphToolTip
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsGraphToolTip;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].NoRestrictionsGraphToolTip = value;
                }
            }

        }

        [XmlIgnore]
        public string CustomGraphToolTip
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].CustomGraphToolTip;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].CustomGraphToolTip = value;
                }
            }

        }

        [XmlIgnore]
        public string OneMaxorMinGraphToolTip
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinGraphToolTip;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMaxorMinGraphToolTip = value;
                }
            }

        }

        [XmlIgnore]
        public string OneMinandOneMaxGraphToolTip
        {
            get
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    return m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxGraphToolTip;
                }
                return null;
            }
            set
            {
                if (m_Results_SequenceIndex > -1 &&
                           m_PredictorResultsList != null && m_Results_SequenceIndex < m_PredictorResultsList.Count)
                {
                    m_PredictorResultsList[m_Results_SequenceIndex].OneMinandOneMaxGraphToolTip = value;
                }
            }

        }




        #endregion

        #region Creat Bitmap from text
        /// <summary>
        /// GetHbitmap creates a new GDI bitmap handle that the caller owns. This import lets the
        /// handle be released once the image has been converted.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Renders a single message string as an image and returns it as bytes, for use where a
        /// graph would normally appear. The image is sized to fit the text.
        /// </summary>
        public static byte[] CreatImagebytesFromString(string sImageText)
        {

            // This 1x1 bitmap exists only to get a Graphics object for measuring the text. It is
            // replaced below by a bitmap of the measured size.
            System.Drawing.Bitmap textBitmap = new System.Drawing.Bitmap(1, 1);

            // The measured width and height are stored here. They start at zero and are set from
            // the text measurement below.
            int wide = 0;
            int hieght = 0;

            string sFont = "Arial";
            // The text is drawn in bold Arial, at 20 pixels unless the length check below lowers
            // it.
            int iFont = 20;

            // Text more than four characters longer than the no-solution message is drawn at 14 px
            // instead of 20 px, so longer messages stay compact. For example, with a 20-character
            // message, any text of 25 characters or more uses 14 px.
            if (sImageText.Length > Messages.ID_WOE_NOSOLUTION.Length + 4)
            {
                // The size is chosen only from the character count. The measured width still grows
                // with the text, so a long message makes a wide image.
                iFont = 14;
            }

            // GraphicsUnit.Pixel makes the font size a pixel height. The rendered image size
            // therefore does not depend on the screen DPI.
            Font fontName = new Font(sFont, iFont, System.Drawing.FontStyle.Bold,
                                      System.Drawing.GraphicsUnit.Pixel);
            // This Graphics object is built on the 1x1 bitmap only to measure the text. The font
            // must be created first because the measurement depends on it.
            Graphics graphicspixelsize = Graphics.FromImage(textBitmap);
            // The width and height are truncated to int. Anti-aliased edges in the last fractional
            // pixel can be clipped.
            wide = (int)graphicspixelsize.MeasureString(sImageText, fontName).Width;
            // MeasureString is called twice with the same arguments, once for each dimension, so
            // both values describe the same layout.
            hieght = (int)graphicspixelsize.MeasureString(sImageText, fontName).Height;

            {
                // The result is a bitmap of exactly the measured text size. An empty string
                // measures to zero, and the Bitmap constructor throws ArgumentException for a zero
                // width or height.
                textBitmap = new Bitmap((Image)textBitmap, new System.Drawing.Size(wide, hieght));
            }


            // A second Graphics object is created on the resized bitmap. The first one belongs to
            // the 1x1 bitmap, which has been replaced.
            Graphics nograph = Graphics.FromImage(textBitmap);
            // The background is cleared to white first, because a new bitmap starts transparent
            // and the text would otherwise have no backing colour.
            nograph.Clear(System.Drawing.Color.White);
            // Anti-aliasing is set before drawing, because these settings only affect calls made
            // after them.
            nograph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            nograph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The text is drawn in pure red at the top-left corner. That corner is the origin used
            // when the text was measured.
            nograph.DrawString(sImageText, fontName, new SolidBrush(Color.FromArgb(255, 0, 0)), 0, 0);
            // Flush completes the pending drawing before GetHbitmap reads the pixels.
            nograph.Flush();



            if (textBitmap != null)
            {

                // The GDI bitmap is converted to a WPF BitmapSource so the shared helper can
                // produce the byte array.
                IntPtr hBitmap = textBitmap.GetHbitmap();
                // image_data is assigned inside the try. The finally then frees the GDI handle
                // whether the conversion succeeds or throws.
                byte[] image_data;
                try
                {
                    // The HBITMAP is wrapped as a WPF BitmapSource with no palette and no source
                    // rectangle, so the whole bitmap is used.
                    image_data = StSys.STATISTICA.NET.Include.Support.Funcs.GetImageBytes(Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
                }
                finally
                {
                    // DeleteObject runs only after the BitmapSource has been built and turned into
                    // bytes, so the handle is no longer needed by then.
                    DeleteObject(hBitmap);
                }
                return image_data;
            }

            return null;
        }
        #endregion
        #region Get Default Images
        /// <summary>
        /// Loads a named embedded image from the sibling control library and returns it as bytes.
        /// When the resource is not found, null is passed to the conversion helper.
        /// </summary>
        public static byte[] GetDefaultImageBytes(string sname)
        {

            System.Windows.Media.Imaging.BitmapSource bitmapsource = null;
            System.Reflection.AssemblyName myAssemblyName = null;
            // Location is the full path of the assembly running this code, and the library path is
            // built from it below.
            string CurrentAssemblyFullFilename = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Drops the last seven characters of this assembly's path and appends the library file
            // name, so the library is looked for in the same folder as this assembly. For example,
            // "C:\App\Sta.WoE.dll" becomes "C:\App\Sta.WpfControlLibrary.dll". This only gives the
            // intended name when the running assembly's file name ends in a seven-character suffix
            // that the new name should replace.
            CurrentAssemblyFullFilename = CurrentAssemblyFullFilename.Substring(0, CurrentAssemblyFullFilename.Length - 7);
            CurrentAssemblyFullFilename += "WpfControlLibrary.dll";

            // GetAssemblyName throws when the file does not exist or is not an assembly, so a
            // missing library surfaces as an exception here rather than as a null image.
            myAssemblyName = System.Reflection.AssemblyName.GetAssemblyName(CurrentAssemblyFullFilename);
            // Assembly.Load loads the library into the current application domain. A later call
            // with the same name gets the already loaded assembly.
            if (myAssemblyName != null) //Loads the assembly into the application domain. 
            {
                System.Reflection.Assembly thisExe = System.Reflection.Assembly.Load(myAssemblyName);
                if (thisExe != null)
                {
                    // All manifest resource names are listed, and the match below must be exact.
                    string[] resources = thisExe.GetManifestResourceNames();

                    if (resources != null)
                    {
                        string sName = "";
                        // ifound stays -1 when no resource matches, and the block that reads the
                        // image is then skipped.
                        int ifound = -1;
                        // Resource names are compared exactly and case-sensitively, including any
                        // namespace prefix. If nothing matches, bitmapsource stays null and that
                        // null is what gets converted to bytes.
                        for (int j = 0; j < resources.Length; j++)
                        {
                            if (resources[j] == sname)
                            {
                                // The first exact match is used, and the loop stops there.
                                ifound = j;
                                break;
                            }
                        }

                        if (ifound >= 0)
                        {
                            sName = resources[ifound];

                            if (!String.IsNullOrEmpty(sName))
                            {
                                // The using block closes the resource stream once the image has
                                // been decoded and re-encoded into the memory stream.
                                using (Stream stream = thisExe.GetManifestResourceStream(sName))
                                {
                                    if (stream != null)
                                    {
                                        // Image.FromStream reads the resource in any format that
                                        // GDI+ supports. The using block disposes the GDI+ image
                                        // after it has been copied out as PNG.
                                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                                        {
                                            // The image is re-encoded as PNG whatever its stored
                                            // format, so that PngBitmapDecoder can always read it.
                                            // The stream is left open on purpose, because
                                            // BitmapCacheOption.Default allows the decoder to read
                                            // the frame from it later.
                                            MemoryStream ms = new MemoryStream();
                                            // Saving leaves the memory stream's position at its
                                            // end. The decoder is handed the whole stream.
                                            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                                            PngBitmapDecoder decoder = new PngBitmapDecoder(ms,
                                                BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                                            // Only the first frame is used. Resource images are
                                            // expected to have a single frame.
                                            bitmapsource = decoder.Frames[0];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // The conversion helper runs on whatever bitmapsource holds, the decoded frame or the
            // initial null, so the caller gets whatever the helper returns for that value.
            return StSys.STATISTICA.NET.Include.Support.Funcs.GetImageBytes(bitmapsource);
        }
        #endregion
        
        /// <summary>
        /// Returns the index to use for the predictor named varName. The given index is kept when
        /// it is in range and the entry there has an empty name or the same name. Otherwise the
        /// list is searched by name, and -1 is returned when the name is absent. For example, with
        /// names [A, B, C], (B, 1) gives 1 and (C, 0) gives 2.
        /// </summary>
        internal int ValidatePredictorResultsSequenceID(string varName, int sequenceID)
        {
           
            // All three conditions must hold before the name check. A null list, a negative index
            // or an index equal to or past Count goes straight to the final return.
            if (m_PredictorResultsList != null &&
                sequenceID >= 0 &&
                sequenceID < m_PredictorResultsList.Count)
            {
                // An entry with an empty VarName is accepted at its position without checking the
                // name, so unnamed results match any predictor.
                if (m_PredictorResultsList[sequenceID].VarName == "" || m_PredictorResultsList[sequenceID].VarName == varName)
                {
                    return sequenceID;
                }
                else
                {
                    // The name search starts at index 0, so with duplicate names the first one
                    // wins. For example, with names [A, B, A], a call of (A, 1) returns 0, not 2.
                    int iFound = -1;
                    int jcount = 0;
                    foreach (PredictorResults pr in m_PredictorResultsList)
                    {
                        if (varName == pr.VarName)
                        {
                            // jcount has counted only the entries before this one, so it equals
                            // the index of the match.
                            iFound = jcount;
                            break;
                        }

                        jcount++;
                    }
                    // When the name is absent, -1 is returned. Every selection-based property
                    // treats -1 as "nothing selected".
                    return iFound;
                }

            }
            // An index that is out of range, or a null list, is returned unchanged without a name
            // search. Callers receive negative or too-large values back as they were given.
            return sequenceID;
        }


        /// <summary>
        /// Reads the predictor comments
        /// </summary>
        internal Dictionary<string, string> PredictorComments()
        {
            // Maps each named predictor to its custom split comments. Null entries and unnamed
            // entries are skipped.
            Dictionary<string, string> VarNames = new Dictionary<string, string>();
            
            // With a null list the empty dictionary is returned, never null.
            if (m_PredictorResultsList != null)
            {
                foreach (PredictorResults pr in m_PredictorResultsList)
                {
                    if (pr != null && !String.IsNullOrEmpty(pr.VarName))
                    {
                        // Dictionary.Add throws ArgumentException if two results share a VarName,
                        // so names in the list must be unique.
                        VarNames.Add(pr.VarName, pr.CustomSplitComments);
                    }
                }
            }
            // The dictionary preserves no list order guarantee, so callers should look comments up
            // by name.
            return VarNames;
        }

        /// <summary>
        /// Deletes the custom-group rows that sit at the top of the WoE table. Only the unbroken
        /// run of leading rows whose marker column holds the custom label is counted. The marker is
        /// column 1 for continuous predictors and column 3 for categorical ones. For example, rows
        /// Custom, Custom, Monotone, Custom delete only the first two.
        /// </summary>
        internal void RemoveCustomGroupDetails(global::STATISTICA.Spreadsheet WoETable, PredictorVarInfo.WoEVariableTypes varType)
        {

            //remove all the custom group details that were created during the main analysis
            int customCountToRemove = 0;
            // The loop stops at the first row that is not custom, so custom rows further down are
            // kept.
            bool bFoundNonCustom = false;

            // Spreadsheet rows and columns are 1-based, hence icount + 1. For a variable type
            // other than the two handled, nothing sets the stop flag, so every row is visited and
            // none is counted.
            for (int icount = 0; icount < WoETable.NumberOfCases && bFoundNonCustom == false; icount++)
            {
                // The variable type is checked inside the loop, but it does not change between
                // rows, so every row is tested the same way.
                switch (varType)
                {
                    case PredictorVarInfo.WoEVariableTypes.Continuous:
                        {


                            // The cell text is compared with the localized custom label, so the
                            // table must have been written in the same language for a row to
                            // match.
                            if (WoETable.get_Text(icount + 1, 1) == StSys.STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_CUSTOM)
                            {
                                customCountToRemove++;
                            }
                            else
                            {
                                bFoundNonCustom = true;
                            }


                            break;
                        }

                    case PredictorVarInfo.WoEVariableTypes.Categorical:
                        {

                            // Categorical tables carry the marker in column 3 instead of column 1.
                            // The counting rule is otherwise the same.
                            if (WoETable.get_Text(icount + 1, 3) == StSys.STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_CUSTOM)
                            {
                                customCountToRemove++;
                            }
                            else
                            {
                                bFoundNonCustom = true;
                            }



                            break;
                        }



                }
            }

            // When the first row is not custom, or the table has no rows, the count stays 0 and
            // the table is not touched.
            if (customCountToRemove > 0)
            {
                // The logging reason is set before the delete so the change is recorded under the
                // output-creation message.
                WoETable.LoggingReason = StSys.STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_CREATINGOUTPUT;
                // Removes rows 1 through customCountToRemove in one call. The rows that follow
                // move up.
                WoETable.DeleteCases(1, customCountToRemove);
            }
        }

        /// <summary>
        /// Only the first result with a matching name is checked. The list must not be null here,
        /// because it is enumerated without a check.
        /// </summary>
        internal bool IsThereACustomGroupGraphForPredictor(string varName)
        {
            // The loop returns at the first name match, even when a later entry with the same name
            // has a graph.
            foreach (var pr in m_PredictorResultsList)
            {

                // The name is compared exactly, so a predictor whose name differs only in case is
                // not matched.
                if (varName == pr.VarName)
                {
                    // A custom group counts as present only when its graph has been produced.
                    return pr.CustomBitmapSource != null;
                }
            }

            // False is returned when no result has this name, which is the same answer as a match
            // with no graph.
            return false;
        }

        /// <summary>
        /// Stores opvi in the predictor list kept for the given grouping type. Types other than
        /// these five change nothing. The target list must already exist.
        /// </summary>
        internal void UpdateGroupTypePredictorVarInfo(GroupType grpType, PredictorVarInfo opvi)
        {
            // Each case returns right away, so one call updates exactly one list. An unlisted type
            // falls out of the switch and changes nothing.
            switch (grpType)
            {
                case GroupType.NoRestrictions:
                    {
                        // The list is passed by reference, so the update lands in the WoEInfo
                        // field itself.
                        UpdatePredictroVarInfo(m_Preds_NoRestrictionsList, opvi);
                        return;
                    }
                case GroupType.Custom:
                    {
                        UpdatePredictroVarInfo(m_Preds_CustomList, opvi);
                        return;
                    }
                case GroupType.Monotone:
                    {
                        UpdatePredictroVarInfo(m_Preds_MonotoneList, opvi);
                        return;
                    }
                case GroupType.OneMaxorMin:
                    {
                        // OneMaxorMin writes to m_Preds_OneMinOrMaxList, whose name orders the
                        // words differently from the enum.
                        UpdatePredictroVarInfo(m_Preds_OneMinOrMaxList, opvi);
                        return;
                    }
                case GroupType.OneMinandOneMax:
                    {
                        // OneMinandOneMax writes to m_Preds_OneMinAndMaxList.
                        UpdatePredictroVarInfo(m_Preds_OneMinAndMaxList, opvi);
                        return;
                    }
            }

        }

        /// <summary>
        /// Replaces the first entry with the same Name in place, keeping its position, or appends
        /// the entry when the name is absent. Names are compared exactly.
        /// </summary>
        private void UpdatePredictroVarInfo(List<PredictorVarInfo> pviListExisting, PredictorVarInfo pviToReplace)
        {
            bool bFoundExisting = false;
            // iFound starts at -1, so the first increment makes it 0 for the first entry.
            int iFound = -1;
            foreach (var pvii in pviListExisting)
            {
                // The counter is advanced before the comparison, so when the loop breaks it equals
                // the index of the match.
                iFound++;
                // The string == operator compares by value and treats two null names as equal, so
                // an entry with a null Name replaces an existing null-named entry.
                if (pvii.Name == pviToReplace.Name)
                {
                    bFoundExisting = true;
                    break;
                }
            }

            if (bFoundExisting)
            {
                // The replacement keeps the old entry's position. For example, with names [X, Y,
                // Z] and a new Y, the list becomes [X, Y(new), Z].
                pviListExisting[iFound] = pviToReplace;
            }
            else
            {
                // An absent name is appended at the end, so the list grows by one and the earlier
                // entries keep their positions.
                pviListExisting.Add(pviToReplace);
            }


        }

    }
    #endregion
}
