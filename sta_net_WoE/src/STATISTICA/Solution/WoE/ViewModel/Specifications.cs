// The base class of WoEViewSpecifications. Its members are the ones the WoE model (WoEModel*.cs,
// Interactions, CategoricalSplit), WoEViewSpecifications, Filter and the DataMiner nodes' WoEAnalysisBase use. The project state lives in WoEInfo (the part written to the project XML);
// this class adds the predictor selection, the predictor lists, the group-type choice, the interaction
// bookkeeping and the working copies of the settings dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using STATISTICA;
using Messages = AlreRen.STATISTICA.Solution.Resources.WoE.Messages;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public abstract class Specifications : ViewModelBase
    {
        #region Project state (kept in WoEInfo)

        internal WoEInfo m_WoEInfo = new WoEInfo();

        /// <summary>
        /// The project data; the only part of the specifications besides the version, the codes' rules
        /// flag and VarsSelected that goes into the project XML.
        /// </summary>
        public WoEInfo WoEInfo
        {
            get { return m_WoEInfo; }
            set { m_WoEInfo = value ?? new WoEInfo(); }
        }

        [XmlIgnore]
        public WoEMode Status
        {
            get { return m_WoEInfo.m_Status; }
            set
            {
                m_WoEInfo.m_Status = value;
                OnPropertyChanged("Status");
                OnPropertyChanged("IsWoEDeployment");
                // The container caption shows the mode (view, edit, deploy).
                if (ModelInterface != null && ParametersObject != null)
                    ModelInterface.UpdateTitle(value);
            }
        }

        /// <summary>A project opened for deployment: its groups are applied, not designed again.</summary>
        [XmlIgnore]
        public bool IsWoEDeployment
        {
            get { return Status == WoEMode.DeployStage1 || Status == WoEMode.DeployStage2; }
        }

        /// <summary>Groups are being designed (not deployed), so the CART preprocessor may run.</summary>
        [XmlIgnore]
        public bool IsDesignMode
        {
            get { return !IsWoEDeployment; }
        }

        /// <summary>Set by the deployment node when it runs the analysis without a dialog.</summary>
        [XmlIgnore]
        public bool IsWoEDeploymentNodeExecute { get; set; }

        /// <summary>Set when the dialog is hosted by the deployment node; editing of groups is then off.</summary>
        [XmlIgnore]
        public bool IsWoEDeploymentNode { get; set; }

        [XmlIgnore]
        public string GoodCode
        {
            get { return m_WoEInfo.m_GoodCode; }
            set { m_WoEInfo.m_GoodCode = value; OnPropertyChanged("GoodCode"); }
        }

        [XmlIgnore]
        public string BadCode
        {
            get { return m_WoEInfo.m_BadCode; }
            set { m_WoEInfo.m_BadCode = value; OnPropertyChanged("BadCode"); }
        }

        [XmlIgnore]
        public string DependentsDisplay
        {
            get { return m_WoEInfo.m_Dependents; }
            set { m_WoEInfo.m_Dependents = value; OnPropertyChanged("DependentsDisplay"); }
        }

        [XmlIgnore]
        public string InputDataFullName
        {
            get { return m_WoEInfo.m_InputDataFullName; }
            set { m_WoEInfo.m_InputDataFullName = value; }
        }

        [XmlIgnore]
        public DateTime InputDataTimeStamp
        {
            get { return m_WoEInfo.m_InputDataTimeStamp; }
            set { m_WoEInfo.m_InputDataTimeStamp = value; }
        }

        [XmlIgnore]
        public int NCases
        {
            get { return m_WoEInfo.m_NCases; }
            set { m_WoEInfo.m_NCases = value; }
        }

        [XmlIgnore]
        public int[] Dependents_IndexList
        {
            get { return m_WoEInfo.m_Dependents_IndexList; }
            set { m_WoEInfo.m_Dependents_IndexList = value; }
        }

        [XmlIgnore]
        public string[] Dependents_NameList
        {
            get { return m_WoEInfo.m_Dependents_NameList; }
            set { m_WoEInfo.m_Dependents_NameList = value; }
        }

        [XmlIgnore]
        public int[] Preds_IndexList
        {
            get { return m_WoEInfo.m_Preds_IndexList; }
            set { m_WoEInfo.m_Preds_IndexList = value; }
        }

        [XmlIgnore]
        public string[] Preds_NameList
        {
            get { return m_WoEInfo.m_Preds_NameList; }
            set { m_WoEInfo.m_Preds_NameList = value; }
        }

        [XmlIgnore]
        public int[] ContPreds_IndexList
        {
            get { return m_WoEInfo.m_ContPreds_IndexList; }
            set { m_WoEInfo.m_ContPreds_IndexList = value; }
        }

        [XmlIgnore]
        public string[] ContPreds_NameList
        {
            get { return m_WoEInfo.m_ContPreds_NameList; }
            set { m_WoEInfo.m_ContPreds_NameList = value; }
        }

        [XmlIgnore]
        public int[] CatPreds_IndexList
        {
            get { return m_WoEInfo.m_CatPreds_IndexList; }
            set { m_WoEInfo.m_CatPreds_IndexList = value; }
        }

        [XmlIgnore]
        public string[] CatPreds_NameList
        {
            get { return m_WoEInfo.m_CatPreds_NameList; }
            set { m_WoEInfo.m_CatPreds_NameList = value; }
        }

        [XmlIgnore]
        public int NContPredictors
        {
            get { return m_WoEInfo.m_NContPredictors; }
            set { m_WoEInfo.m_NContPredictors = value; }
        }

        [XmlIgnore]
        public int NCatPredictors
        {
            get { return m_WoEInfo.m_NCatPredictors; }
            set { m_WoEInfo.m_NCatPredictors = value; }
        }

        /// <summary>
        /// The predictors shown in the list: the selected predictors, followed by one entry per defined
        /// interaction term while there are any (UpdatePredictorListInteractionValues).
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<PredictorVarInfo> Preds_List
        {
            get { return m_WoEInfo.m_Preds_OListNew ?? m_WoEInfo.m_Preds_OList; }
            set
            {
                m_WoEInfo.m_Preds_OList = value;
                m_WoEInfo.m_Preds_OListNew = null;
                OnPropertyChanged("Preds_List");
            }
        }

        /// <summary>
        /// The 1-based sequence ID of each predictor of the list, in list order: entry i of the results
        /// list belongs to the predictor whose sequence ID is i + 1.
        /// </summary>
        [XmlIgnore]
        public List<int> Preds_SequenceIDList
        {
            get { return m_WoEInfo.m_Preds_SequenceIDList; }
            set { m_WoEInfo.m_Preds_SequenceIDList = value; }
        }

        /// <summary>
        /// The selected row of Preds_List. Selecting a predictor points WoEInfo's per-predictor
        /// properties at that predictor's results; selecting an interaction shows the interaction panel.
        /// </summary>
        [XmlIgnore]
        public int Preds_SelectedIndex
        {
            get { return m_WoEInfo.m_Preds_SelectedIndex; }
            set
            {
                m_WoEInfo.m_Preds_SelectedIndex = value;
                ObservableCollection<PredictorVarInfo> list = Preds_List;
                PredictorVarInfo pvi = (list != null && value >= 0 && value < list.Count) ? list[value] : null;
                bool bInteraction = pvi != null && pvi.VarType == PredictorVarInfo.WoEVariableTypes.Interaction;
                m_WoEInfo.m_Results_SequenceIndex = (pvi != null && !bInteraction) ? m_WoEInfo.ValidatePredictorResultsSequenceID(pvi.Name, pvi.ID - 1) : -1;
                m_WoEInfo.m_IsContPredictorSelected = pvi != null && pvi.IsContinuous;
                m_IsInteractionSelected = bInteraction;
                m_InteractionsPanelVisible = bInteraction ? Visibility.Visible : Visibility.Hidden;
                // Every per-predictor display depends on the selection.
                OnPropertyChanged(null);
            }
        }

        [XmlIgnore]
        public bool IsContPredictorSelected
        {
            get { return m_WoEInfo.m_IsContPredictorSelected; }
        }

        [XmlIgnore]
        public List<PredictorResults> PredictorResults_List
        {
            get { return m_WoEInfo.m_PredictorResultsList; }
            set { m_WoEInfo.m_PredictorResultsList = value; }
        }

        [XmlIgnore]
        public Interactions Interactions
        {
            get { return m_WoEInfo.m_Interactions; }
            set { m_WoEInfo.m_Interactions = value; OnPropertyChanged("Interactions"); }
        }

        [XmlIgnore]
        public bool IsRecalcGroupsComplete
        {
            get { return m_WoEInfo.m_IsRecalcGroupsComplete; }
            set { m_WoEInfo.m_IsRecalcGroupsComplete = value; OnPropertyChanged("IsRecalcGroupsComplete"); }
        }

        [XmlIgnore]
        public Settings WoESettings
        {
            get { return m_WoEInfo.m_Settings; }
            set { m_WoEInfo.m_Settings = value; OnPropertyChanged("WoESettings"); }
        }

        [XmlIgnore]
        public SerializedSpreadsheet VariableImportanceSpreadsheet
        {
            get { return m_WoEInfo.ss_VariableImportance; }
            set { m_WoEInfo.ss_VariableImportance = value; }
        }

        [XmlIgnore]
        public SerializedSpreadsheet WoEMissingDataTable
        {
            get { return m_WoEInfo.ss_WoEMissingDataTable; }
            set { m_WoEInfo.ss_WoEMissingDataTable = value; }
        }

        [XmlIgnore]
        public SerializedSpreadsheet WoECustomGroupMissingDataTable
        {
            get { return m_WoEInfo.ss_WoECustomGroupMissingDataTable; }
            set { m_WoEInfo.ss_WoECustomGroupMissingDataTable = value; }
        }

        [XmlIgnore]
        public MultiSelectCollectionView<PredictorVarInfo> SubsetPredictorsCollection
        {
            get { return m_WoEInfo.m_SubsetPredictors; }
            set { m_WoEInfo.m_SubsetPredictors = value; OnPropertyChanged("SubsetPredictorsCollection"); }
        }

        /// <summary>
        /// Projects of the beginning version keep one unbounded-intervals choice for all continuous
        /// predictors; later versions keep it per predictor (PredictorVarInfo.UnboundedIntervals).
        /// </summary>
        public bool RulesUnboundedForContPreds
        {
            get { return m_RulesUnboundedForContPreds; }
            set { m_RulesUnboundedForContPreds = value; OnPropertyChanged("RulesUnboundedForContPreds"); }
        }
        private bool m_RulesUnboundedForContPreds = true;

        /// <summary>Set when the predictor selection changed and the predictors must be processed again.</summary>
        [XmlIgnore]
        public bool UpdatePredictors { get; set; }

        /// <summary>Predictors added by the last change of the variable selection.</summary>
        [XmlIgnore]
        public List<string> NewlyAddedPredictors
        {
            get { return m_NewlyAddedPredictors; }
            set { m_NewlyAddedPredictors = value ?? new List<string>(); OnPropertyChanged("NewlyAddedPredictors"); }
        }
        private List<string> m_NewlyAddedPredictors = new List<string>();

        #endregion

        #region Selected predictor (views of WoEInfo)

        [XmlIgnore]
        public string DefaultWoEforMissingData
        {
            get { return m_WoEInfo.DefaultWoEforMissingData; }
            set { m_WoEInfo.DefaultWoEforMissingData = value; OnPropertyChanged("DefaultWoEforMissingData"); }
        }

        [XmlIgnore]
        public double ManualWoEforMissingData
        {
            get { return m_WoEInfo.ManualWoEforMissingData; }
            set { m_WoEInfo.ManualWoEforMissingData = value; OnPropertyChanged("ManualWoEforMissingData"); }
        }

        [XmlIgnore]
        public SerializedSpreadsheet CrosstabsSpreadsheet
        {
            get { return m_WoEInfo.CrosstabsSpreadsheet; }
            set { m_WoEInfo.CrosstabsSpreadsheet = value; OnPropertyChanged("CrosstabsSpreadsheet"); }
        }

        [XmlIgnore]
        public SerializedGraph CustomBitmapSource
        {
            get { return m_WoEInfo.CustomBitmapSource; }
            set { m_WoEInfo.CustomBitmapSource = value; OnPropertyChanged("CustomBitmapSource"); OnPropertyChanged("EnableCustomGroupType"); }
        }

        [XmlIgnore]
        public string CustomGraphToolTip
        {
            get { return m_WoEInfo.CustomGraphToolTip; }
            set { m_WoEInfo.CustomGraphToolTip = value; OnPropertyChanged("CustomGraphToolTip"); }
        }

        [XmlIgnore]
        public SerializedGraph LogoddsBitmapSource
        {
            get { return m_WoEInfo.LogoddsBitmapSource; }
            set { m_WoEInfo.LogoddsBitmapSource = value; OnPropertyChanged("LogoddsBitmapSource"); }
        }

        /// <summary>The custom split of the selected predictor, kept when its dialog is closed with OK.</summary>
        [XmlIgnore]
        public CustomSplitSpecifications CustomSplitSpecs
        {
            get { return m_WoEInfo.CustomSplit != null ? m_WoEInfo.CustomSplit.CustomSplitSpecs : null; }
            set
            {
                if (m_WoEInfo.CustomSplit != null)
                    m_WoEInfo.CustomSplit.CustomSplitSpecs = value;
            }
        }

        [XmlIgnore]
        public SerializedGraph DefaultNoImage
        {
            get { return m_WoEInfo.DefaultNoImage; }
        }

        /// <summary>
        /// The grouping in use for the selected predictor; None while no predictor is selected. Setting
        /// it makes that grouping the predictor's coding and shows that grouping's statistics in the list.
        /// </summary>
        [XmlIgnore]
        public GroupType SelectedGroupType
        {
            get { return HasSelectedResults ? m_WoEInfo.GroupType : GroupType.None; }
            set
            {
                if (!HasSelectedResults)
                    return;
                m_WoEInfo.GroupType = value;
                PredictorVarInfo pvi = SelectedPredictor;
                if (pvi != null && pvi.VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                {
                    PredictorVarInfo grouped = FindInGroupTypeList(value, pvi.Name);
                    if (grouped != null)
                        CopyStatistics(grouped, pvi);
                    pvi.SelectedGrpType = WoEGroupTypes.Name(value);
                }
                OnPropertyChanged(null);
            }
        }

        public bool EnableMonotoneGroupType { get { return HasSelectedResults && !m_WoEInfo.IsMonotoneGraphEmpty; } }
        public bool EnableOneMinandOneMaxGroupType { get { return HasSelectedResults && !m_WoEInfo.IsOneMinandOneMaxGraphEmpty; } }
        public bool EnableOneMaxorMinGroupType { get { return HasSelectedResults && !m_WoEInfo.IsOneMaxorMinGraphEmpty; } }
        public bool EnableNoRestrictionsGroupType { get { return HasSelectedResults && !m_WoEInfo.IsNoRestrictionsGraphEmpty; } }

        /// <summary>
        /// Custom grouping can be chosen once its graph exists; the model sets it after updating the custom
        /// group, which only refreshes the view (the graph decides).
        /// </summary>
        [XmlIgnore]
        public bool EnableCustomGroupType
        {
            get { return HasSelectedResults && !m_WoEInfo.IsCustomGraphEmpty; }
            set { OnPropertyChanged("EnableCustomGroupType"); }
        }

        /// <summary>After a grouping became unavailable, selects the first one that has a graph.</summary>
        public void SelectTheNextAvailableGroup()
        {
            if (!HasSelectedResults)
                return;
            if (EnableNoRestrictionsGroupType) SelectedGroupType = GroupType.NoRestrictions;
            else if (EnableMonotoneGroupType) SelectedGroupType = GroupType.Monotone;
            else if (EnableOneMaxorMinGroupType) SelectedGroupType = GroupType.OneMaxorMin;
            else if (EnableOneMinandOneMaxGroupType) SelectedGroupType = GroupType.OneMinandOneMax;
            else if (EnableCustomGroupType) SelectedGroupType = GroupType.Custom;
            else SelectedGroupType = GroupType.None;
        }

        public bool IsCustomGraphAvailable()
        {
            string name = m_WoEInfo.SelectedPredictorName;
            return HasSelectedResults && m_WoEInfo.IsThereACustomGroupGraphForPredictor(name);
        }

        public bool AreSelectedPredictorResultsFromProject()
        {
            PredictorVarInfo pvi = SelectedPredictor;
            return pvi != null && pvi.ResultsStatus == WoEPredictorResultsStatus.FromProject;
        }

        public string GetSelectedPredictorName()
        {
            PredictorVarInfo pvi = SelectedPredictor;
            return pvi != null ? pvi.Name : null;
        }

        /// <summary>Selects the row of the named predictor; nothing is selected when the name is not listed.</summary>
        public void SelectPredsListItem(string name)
        {
            int index = -1;
            if (name != null && Preds_List != null)
            {
                for (int i = 0; i < Preds_List.Count; i++)
                {
                    if (Preds_List[i].Name == name)
                    {
                        index = i;
                        break;
                    }
                }
            }
            Preds_SelectedIndex = index;
        }

        private bool HasSelectedResults
        {
            get
            {
                return m_WoEInfo.m_Results_SequenceIndex > -1 && PredictorResults_List != null &&
                    m_WoEInfo.m_Results_SequenceIndex < PredictorResults_List.Count;
            }
        }

        private PredictorVarInfo SelectedPredictor
        {
            get
            {
                ObservableCollection<PredictorVarInfo> list = Preds_List;
                int i = Preds_SelectedIndex;
                return (list != null && i >= 0 && i < list.Count) ? list[i] : null;
            }
        }

        #endregion

        #region Interactions panel

        private bool m_IsInteractionSelected;
        private Visibility m_InteractionsPanelVisible = Visibility.Hidden;

        [XmlIgnore]
        public bool IsInteractionSelected
        {
            get { return m_IsInteractionSelected; }
            set { m_IsInteractionSelected = value; OnPropertyChanged("IsInteractionSelected"); }
        }

        [XmlIgnore]
        public Visibility InteractionsPanelVisible
        {
            get { return m_InteractionsPanelVisible; }
            set { m_InteractionsPanelVisible = value; OnPropertyChanged("InteractionsPanelVisible"); }
        }

        /// <summary>Interactions need two predictors that have groups.</summary>
        public bool CanCreateInteractions()
        {
            int ok = 0, incomplete = 0;
            PredictorsForInteractions(ref ok, ref incomplete, new List<string>(), new List<string>());
            return ok >= 2;
        }

        /// <summary>
        /// Sorts the predictors (not the interaction terms) into those with groups, which can form an
        /// interaction, and those whose results are not computed yet.
        /// </summary>
        public void PredictorsForInteractions(ref int numberofpredictorsok, ref int numberofpredictorsincomplete, List<string> varsok, List<string> varsincomplete)
        {
            if (m_WoEInfo.m_Preds_OList == null)
                return;
            foreach (PredictorVarInfo pvi in m_WoEInfo.m_Preds_OList)
            {
                PredictorResults pr = GetPredictorResults(pvi.Name);
                if (pr != null && pr.GroupTypeForInteractionTerms != -1)
                {
                    numberofpredictorsok++;
                    varsok.Add(pvi.Name);
                }
                else
                {
                    numberofpredictorsincomplete++;
                    varsincomplete.Add(pvi.Name);
                }
            }
        }

        /// <summary>The defined interaction terms that use a predictor marked for rebinning: new groups invalidate them.</summary>
        public List<string> InteractionsToDrop()
        {
            return DefinedInteractionTerms(t => IsRebinPredictor(t.RowVariable) || IsRebinPredictor(t.ColumnVariable));
        }

        /// <summary>The defined interaction terms that use a predictor whose bins are applied again (and none rebinned).</summary>
        public List<string> InteractionsToUpdate()
        {
            return DefinedInteractionTerms(t => !IsRebinPredictor(t.RowVariable) && !IsRebinPredictor(t.ColumnVariable) &&
                (IsApplyBinsPredictor(t.RowVariable) || IsApplyBinsPredictor(t.ColumnVariable)));
        }

        /// <summary>Removes from interactions every term named in the list or built on a predictor named in it.</summary>
        public void DeleteInteractions(Interactions interactions, List<string> names)
        {
            if (interactions == null || names == null || names.Count == 0 || interactions.ItemCollection == null)
                return;
            foreach (InteractionTerm term in interactions.ItemCollection.ToList())
            {
                if (!term.IsAddRow && (names.Contains(term.InteractionTermName) || names.Contains(term.RowVariable) || names.Contains(term.ColumnVariable)))
                    interactions.DeleteInteractionRowNoWarning(term);
            }
        }

        /// <summary>
        /// Lists the predictors followed by one entry per defined interaction term; the interaction
        /// entries get the sequence IDs after the predictors' (CreateRulesFromViewModelObject relies on it).
        /// </summary>
        public void UpdatePredictorListInteractionValues()
        {
            string selected = GetSelectedPredictorName();
            ObservableCollection<PredictorVarInfo> predictors = m_WoEInfo.m_Preds_OList;
            List<InteractionTerm> terms = (Interactions != null && Interactions.ItemCollection != null)
                ? Interactions.ItemCollection.Where(t => t != null && !t.IsAddRow && t.IsInteractionDefined).ToList()
                : new List<InteractionTerm>();
            if (predictors == null || terms.Count == 0)
            {
                m_WoEInfo.m_Preds_OListNew = null;
            }
            else
            {
                ObservableCollection<PredictorVarInfo> combined = new ObservableCollection<PredictorVarInfo>(predictors);
                for (int k = 0; k < terms.Count; k++)
                {
                    PredictorVarInfo pvi = terms[k].InteractionInformation.VariableInfo(terms[k]);
                    pvi.ID = predictors.Count + 1 + k;
                    combined.Add(pvi);
                }
                m_WoEInfo.m_Preds_OListNew = combined;
            }
            OnPropertyChanged("Preds_List");
            SelectPredsListItem(selected);
        }

        /// <summary>The row of the selected interaction term is refreshed after its manual WoE for missing data changed.</summary>
        public void UpdateInteractionTermRow()
        {
            PredictorVarInfo pvi = SelectedPredictor;
            if (pvi == null || Interactions == null || Interactions.ItemCollection == null)
                return;
            InteractionTerm term = Interactions.ItemCollection.FirstOrDefault(t => t != null && t.InteractionTermName == pvi.Name);
            if (term != null)
            {
                pvi.LoadNewValues(term.InteractionInformation.VariableInfo(term), true);
            }
        }

        private List<string> DefinedInteractionTerms(Func<InteractionTerm, bool> predicate)
        {
            List<string> names = new List<string>();
            if (Interactions != null && Interactions.ItemCollection != null)
            {
                foreach (InteractionTerm term in Interactions.ItemCollection)
                {
                    if (term != null && !term.IsAddRow && predicate(term))
                        names.Add(term.InteractionTermName);
                }
            }
            return names;
        }

        #endregion

        #region Predictor lookups and flags

        public PredictorVarInfo GetPredictorVarInfo(string name)
        {
            ObservableCollection<PredictorVarInfo> list = Preds_List;
            return list == null ? null : list.FirstOrDefault(p => p.Name == name);
        }

        public PredictorResults GetPredictorResults(string name)
        {
            return PredictorResults_List == null ? null : PredictorResults_List.FirstOrDefault(r => r != null && r.VarName == name);
        }

        public PredictorVarInfo.WoEVariableTypes FindVarType(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null ? pvi.VarType : PredictorVarInfo.WoEVariableTypes.NotDefined;
        }

        /// <summary>The predictor's 1-based sequence ID (its results are entry ID - 1), or -1.</summary>
        public int GetSequenceID(string name)
        {
            int position = PositionOf(name);
            if (position >= 0 && Preds_SequenceIDList != null && position < Preds_SequenceIDList.Count)
                return Preds_SequenceIDList[position];
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null ? pvi.ID : -1;
        }

        /// <summary>The list position of the predictor whose results are entry i of the results list, or -1.</summary>
        public int PredictorVariablePosition(int i)
        {
            return Preds_SequenceIDList != null ? Preds_SequenceIDList.IndexOf(i + 1) : -1;
        }

        public bool IsRebinPredictor(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null && pvi.Rebin;
        }

        private bool IsApplyBinsPredictor(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null && pvi.ApplyBinsPredictor;
        }

        /// <summary>A predictor neither rebinned nor with bins applied keeps its groups.</summary>
        public bool IsSkippedPredictor(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null && pvi.SkippedPredictor;
        }

        /// <summary>Groups of a skipped predictor are not pushed back into the analysis.</summary>
        public bool IsSkipUpdateGroupsPredictor(string name)
        {
            return IsSkippedPredictor(name);
        }

        /// <summary>Results read from the project stay for a predictor that is neither rebinned nor re-applied.</summary>
        public bool RetainResultsFromProject(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null && pvi.SkippedPredictor && pvi.ResultsStatus == WoEPredictorResultsStatus.FromProject;
        }

        /// <summary>1 when the predictor's rules leave the first and last interval unbounded, else 0.</summary>
        public int UnboundedIntervalsFlag(string name)
        {
            PredictorVarInfo pvi = GetPredictorVarInfo(name);
            return pvi != null && pvi.UnboundedIntervals ? 1 : 0;
        }

        /// <summary>Something to compute: a predictor marked for rebinning or for applying its bins.</summary>
        public bool CanCompute()
        {
            return Predictors().Any(p => p.Rebin || p.Applybins);
        }

        public bool AnyRebinVariablesSelected()
        {
            return Predictors().Any(p => p.Rebin);
        }

        public bool AnyApplybinsVariablesSelected()
        {
            return Predictors().Any(p => p.ApplyBinsPredictor);
        }

        public bool AllRebinPredictors()
        {
            List<PredictorVarInfo> predictors = Predictors().ToList();
            return predictors.Count > 0 && predictors.All(p => p.Rebin);
        }

        public bool AnyPredictorResultsFromProject()
        {
            return Predictors().Any(p => p.ResultsStatus == WoEPredictorResultsStatus.FromProject);
        }

        /// <summary>The names of the predictors marked for rebinning, as the tree analysis takes them.</summary>
        public object RebinVars()
        {
            return Predictors().Where(p => p.Rebin).Select(p => p.Name).ToArray();
        }

        /// <summary>The names of the predictors whose stored bins are applied.</summary>
        public object ApplybinsVars()
        {
            return Predictors().Where(p => p.ApplyBinsPredictor).Select(p => p.Name).ToArray();
        }

        /// <summary>After a run, the predictors that were computed hold results from the data.</summary>
        public void ResetFlaggedPredictorResults()
        {
            foreach (PredictorVarInfo pvi in Predictors())
            {
                if (pvi.Rebin || pvi.Applybins)
                    pvi.ResultsStatus = WoEPredictorResultsStatus.FromData;
            }
        }

        /// <summary>
        /// After the group-type lists are filled, every predictor shows the statistics of its own grouping,
        /// and the rebin / apply-bins marks are cleared: a next computation asks for them again.
        /// </summary>
        public void ResetFlagsAndUpdateGroupTypePredsList()
        {
            foreach (PredictorVarInfo pvi in Predictors())
            {
                PredictorResults pr = GetPredictorResults(pvi.Name);
                GroupType type = pr != null ? pr.GroupType : WoEGroupTypes.FromName(pvi.SelectedGrpType);
                PredictorVarInfo grouped = FindInGroupTypeList(type, pvi.Name);
                if (grouped != null)
                    CopyStatistics(grouped, pvi);
                if (type != GroupType.None)
                    pvi.SelectedGrpType = WoEGroupTypes.Name(type);
                pvi.Rebin = false;
                pvi.Applybins = false;
            }
            OnPropertyChanged("Preds_List");
        }

        public void BackupPredictorFlagsForReconcile()
        {
            m_WoEInfo.m_PredictorFlagsBackup = Predictors().Select(p => new PredictorFlags(p.Name, p.Rebin, p.Applybins)).ToList();
        }

        /// <summary>Puts back the marks of the predictors that stayed selected; new predictors keep theirs.</summary>
        public void RestorePredictorFlagsAfterReconcile()
        {
            if (m_WoEInfo.m_PredictorFlagsBackup == null)
                return;
            foreach (PredictorFlags flags in m_WoEInfo.m_PredictorFlagsBackup)
            {
                PredictorVarInfo pvi = GetPredictorVarInfo(flags.Name);
                if (pvi != null)
                {
                    // Rebin sets Applybins too, so Applybins goes second.
                    pvi.Rebin = flags.Rebin;
                    pvi.Applybins = flags.Applybins;
                }
            }
            m_WoEInfo.m_PredictorFlagsBackup = null;
        }

        /// <summary>Keeps only the newly added predictors that are still selected.</summary>
        public void RefreshNewlyAddedPredictorsList()
        {
            NewlyAddedPredictors = NewlyAddedPredictors.Where(n => GetPredictorVarInfo(n) != null).ToList();
        }

        /// <summary>
        /// Shows the unbounded-intervals choice per predictor: in a beginning-version project the one
        /// project-wide choice becomes every continuous predictor's.
        /// </summary>
        public void ShowUnboundedIntervalsColumn()
        {
            if (Status != WoEMode.None && this is WoEViewSpecifications && ((WoEViewSpecifications)this).Version == BeginningVersion)
            {
                foreach (PredictorVarInfo pvi in Predictors())
                {
                    if (pvi.IsContinuous)
                        pvi.UnboundedIntervals = RulesUnboundedForContPreds;
                }
            }
            OnPropertyChanged("Preds_List");
        }

        private IEnumerable<PredictorVarInfo> Predictors()
        {
            ObservableCollection<PredictorVarInfo> list = m_WoEInfo.m_Preds_OList;
            return list == null ? Enumerable.Empty<PredictorVarInfo>() : list.Where(p => p != null && p.VarType != PredictorVarInfo.WoEVariableTypes.Interaction);
        }

        private int PositionOf(string name)
        {
            ObservableCollection<PredictorVarInfo> list = m_WoEInfo.m_Preds_OList;
            if (list == null)
                return -1;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == name)
                    return i;
            }
            return -1;
        }

        #endregion

        #region Group types

        /// <summary>The integer values 1 to 5 are the group types themselves.</summary>
        public GroupType GetGroupTypeFromIntegerValue(int value)
        {
            return WoEGroupTypes.FromInteger(value);
        }

        /// <summary>
        /// The group type of a grouping name: the localized names kept in the predictor list and the fixed
        /// names of PredictorResults.GetGroupTypeString are both read; anything else is None.
        /// </summary>
        public GroupType GetGroupTypeEnumFromGroupName(string name)
        {
            return WoEGroupTypes.FromName(name);
        }

        /// <summary>
        /// The index the tree analysis takes for a grouping in WOEPredictorImportanceGroups:
        /// -1 no restrictions, 0 custom, 1 monotone, 2 one min or max, 3 one min and one max.
        /// </summary>
        public int GetGroupTypeIndexForITrees(GroupType type)
        {
            return WoEGroupTypes.ITreesIndex(type);
        }

        public GroupType GetSelectedGroupTypeForPredictor(string name)
        {
            PredictorResults pr = GetPredictorResults(name);
            return pr != null ? pr.GroupType : GroupType.None;
        }

        /// <summary>The coding method of the predictor's grouping, as the interaction crosstab takes it.</summary>
        public int GetGroupTypeForBasedOnvariable(string name)
        {
            PredictorResults pr = GetPredictorResults(name);
            return pr != null ? pr.GroupTypeForInteractionTerms : -1;
        }

        /// <summary>The localized name of the grouping used for the predictor's coding.</summary>
        public string GetSelectedCodingForPredictor(string name)
        {
            PredictorResults pr = GetPredictorResults(name);
            return pr != null ? pr.GetLocalizedGroupTypeString() : string.Empty;
        }

        /// <summary>
        /// The groups of one grouping of the predictor with results entry vIndex, as plain text: the rows
        /// of the group details whose first variable names that grouping, without the fifth variable (as
        /// the custom split hands the original groups back to the analysis). Null when there are none.
        /// </summary>
        public string GetGroupIntervalsFromGroupDetails(GroupType type, int vIndex)
        {
            if (PredictorResults_List == null || vIndex < 0 || vIndex >= PredictorResults_List.Count ||
                PredictorResults_List[vIndex].GroupDetailsSpreadsheet == null ||
                PredictorResults_List[vIndex].GroupDetailsSpreadsheet.SpreadsheetString == null)
                return null;
            string groupName = WoEGroupTypes.Name(type);
            if (string.IsNullOrEmpty(groupName))
                return null;

            global::STATISTICA.Spreadsheet details = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            global::STATISTICA.Spreadsheet subset = null;
            try
            {
                details.ImportData(FileFormat.SERIAL_STRING, PredictorResults_List[vIndex].GroupDetailsSpreadsheet.SpreadsheetString);
                subset = (global::STATISTICA.Spreadsheet)details.get_Subset("*", "v1='" + groupName + "'", "", "", "");
                if (subset == null || subset.NumberOfCases < 1)
                    return null;
                subset.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                if (subset.NumberOfVariables >= 5)
                    subset.DeleteVariables(5, 5);
                return subset.get_ContentData(FileFormat.fsPlainText) as string;
            }
            finally
            {
                if (subset != null)
                    Marshal.ReleaseComObject(subset);
                Marshal.ReleaseComObject(details);
            }
        }

        private PredictorVarInfo FindInGroupTypeList(GroupType type, string name)
        {
            List<PredictorVarInfo> list = null;
            switch (type)
            {
                case GroupType.Custom: list = m_WoEInfo.m_Preds_CustomList; break;
                case GroupType.Monotone: list = m_WoEInfo.m_Preds_MonotoneList; break;
                case GroupType.NoRestrictions: list = m_WoEInfo.m_Preds_NoRestrictionsList; break;
                case GroupType.OneMinandOneMax: list = m_WoEInfo.m_Preds_OneMinAndMaxList; break;
                case GroupType.OneMaxorMin: list = m_WoEInfo.m_Preds_OneMinOrMaxList; break;
            }
            return list == null ? null : list.FirstOrDefault(p => p.Name == name);
        }

        /// <summary>Copies what the importance table gives for a grouping; the predictor's own marks stay.</summary>
        private static void CopyStatistics(PredictorVarInfo from, PredictorVarInfo to)
        {
            to.Importance = from.Importance;
            to.Gini = from.Gini;
            to.SomersD = from.SomersD;
            to.CramersV = from.CramersV;
            to.ChiSq = from.ChiSq;
            to.ChiSqpValue = from.ChiSqpValue;
            to.FStat = from.FStat;
            to.FStatpValue = from.FStatpValue;
            to.KS = from.KS;
            to.KSpValue = from.KSpValue;
            to.WoEMissing = from.WoEMissing;
            to.MDCount = from.MDCount;
        }

        #endregion

        #region Results read from the analysis tables

        /// <summary>The statistics text of a table value; the not-applicable text for NaN and missing data.</summary>
        public string ValidateEstimate(double value, string format = "{0:0.0000}")
        {
            return GroupDetails.ValidateEstimate(value, format, false);
        }

        /// <summary>
        /// Fills the predictor list from the variable importance table of a first run. The columns are
        /// those CreateGroupTypePredsLists reads: 1 name, 2 importance, 3 Somers' D, 4 KS, 5 KS p, 6 Cramer's
        /// V, 9 and 10 chi-square and p, 11 and 12 F and p (after the id in column 0).
        /// </summary>
        public void GetVariableImportanceInfo()
        {
            ReadVariableImportance();
        }

        /// <summary>The same reading after an update of the results: only the listed predictors change.</summary>
        public void UpdatePredictorListPredictorValues()
        {
            ReadVariableImportance();
        }

        private void ReadVariableImportance()
        {
            WithSpreadsheet(VariableImportanceSpreadsheet, ss =>
            {
                for (int row = 1; row <= ss.NumberOfCases; row++)
                {
                    PredictorVarInfo pvi = GetPredictorVarInfo(ss.get_Text(row, 2));
                    if (pvi == null)
                        continue;
                    int nvars = ss.NumberOfVariables;
                    Func<int, string> read = col => col <= nvars ? ValidateEstimate(ss.get_Value(row, col)) : "---";
                    pvi.Importance = read(3);
                    pvi.SomersD = read(4);
                    pvi.KS = read(5);
                    pvi.KSpValue = read(6);
                    pvi.CramersV = read(7);
                    pvi.ChiSq = read(10);
                    pvi.ChiSqpValue = read(11);
                    pvi.FStat = read(12);
                    pvi.FStatpValue = read(13);
                    PredictorResults pr = GetPredictorResults(pvi.Name);
                    if (pr != null)
                        pvi.SelectedGrpType = pr.GetLocalizedGroupTypeString();
                }
            });
            OnPropertyChanged("Preds_List");
        }

        /// <summary>
        /// Reads the WoE for missing data of each predictor from the missing-data table: one row per
        /// predictor (case name, else the predictors' order), column 1 the WoE, column 2 the count of
        /// missing cases (the layout of the interaction missing-data table).
        /// </summary>
        public void GetWoEMissingDataInfo()
        {
            ReadMissingDataTable(WoEMissingDataTable, (pvi, woe, count) =>
            {
                pvi.WoEMissing = woe;
                pvi.MDCount = count;
                PredictorResults pr = GetPredictorResults(pvi.Name);
                if (pr != null)
                    pr.DefaultWoEforMissingData = ValidateEstimate(woe);
            });
        }

        /// <summary>The same for the custom groups; bUpdateAll also sets the predictors using custom groups.</summary>
        public void GetWoECustomGroupMissingDataInfo(bool bUpdateAll)
        {
            ReadMissingDataTable(WoECustomGroupMissingDataTable, (pvi, woe, count) =>
            {
                PredictorVarInfo custom = FindInGroupTypeList(GroupType.Custom, pvi.Name);
                if (custom != null)
                {
                    custom.WoEMissing = woe;
                    custom.MDCount = count;
                }
                if (bUpdateAll && GetSelectedGroupTypeForPredictor(pvi.Name) == GroupType.Custom)
                {
                    pvi.WoEMissing = woe;
                    pvi.MDCount = count;
                }
            });
        }

        /// <summary>Sets the WoE for missing data of pvi from the table of its grouping.</summary>
        public void UpdateWoEMissingDataInfoForPredictor(PredictorVarInfo pvi)
        {
            if (pvi == null)
                return;
            SerializedSpreadsheet table = GetSelectedGroupTypeForPredictor(pvi.Name) == GroupType.Custom ? WoECustomGroupMissingDataTable : WoEMissingDataTable;
            ReadMissingDataTable(table, (p, woe, count) =>
            {
                if (p.Name == pvi.Name)
                {
                    pvi.WoEMissing = woe;
                    pvi.MDCount = count;
                }
            });
        }

        public void Update_Preds_CustomList_WoEMissingDataInfoForPredictor(string name)
        {
            PredictorVarInfo custom = FindInGroupTypeList(GroupType.Custom, name);
            if (custom == null)
                return;
            ReadMissingDataTable(WoECustomGroupMissingDataTable, (p, woe, count) =>
            {
                if (p.Name == name)
                {
                    custom.WoEMissing = woe;
                    custom.MDCount = count;
                }
            });
        }

        private void ReadMissingDataTable(SerializedSpreadsheet table, Action<PredictorVarInfo, double, int> apply)
        {
            List<PredictorVarInfo> predictors = Predictors().ToList();
            WithSpreadsheet(table, ss =>
            {
                for (int row = 1; row <= ss.NumberOfCases; row++)
                {
                    PredictorVarInfo pvi = GetPredictorVarInfo(ss.get_CaseName(row));
                    if (pvi == null && row - 1 < predictors.Count)
                        pvi = predictors[row - 1];
                    if (pvi == null)
                        continue;
                    double woe = ss.get_MissingData(row, 1) ? double.NaN : ss.get_Value(row, 1);
                    int count = ss.NumberOfVariables >= 2 && !ss.get_MissingData(row, 2) ? (int)ss.get_Value(row, 2) : 0;
                    apply(pvi, woe, count);
                }
            });
        }

        /// <summary>
        /// Hands the manual WoE for missing data of the selected predictor to the analysis (one row:
        /// predictor name, WoE). bDefault hands the computed default instead. False without an analysis.
        /// </summary>
        public bool LoadMissingDataWoEIntoITrees(bool bDefault)
        {
            PredictorVarInfo pvi = SelectedPredictor;
            WoEViewModel vm = ParametersObject;
            if (pvi == null || vm == null || vm.Specifications == null || vm.Specifications.WoEAnalysisContainer == null ||
                vm.Specifications.WoEAnalysisContainer.ITreesResultsDialog == null)
                return false;
            double value = bDefault ? pvi.WoEMissing : ManualWoEforMissingData;
            try
            {
                STAITrees.ITreesResults results = vm.Specifications.WoEAnalysisContainer.ITreesResultsDialog;
                results.WOEVariableSelection = pvi.Name;
                object values = new object[] { pvi.Name, value };
                results.set_WOEMissingValues(ref values);
                m_WoEInfo.UseDefaultWoEforMissingData = bDefault;
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads back the rules of the predictor at list position predsIndex (results entry resultsIndex)
        /// after its WoE for missing data changed, and shows the new WoE in the list.
        /// </summary>
        public void ComputeRulesForPedictor(int predsIndex, int resultsIndex)
        {
            WoEViewModel vm = ParametersObject;
            if (Preds_List == null || predsIndex < 0 || predsIndex >= Preds_List.Count || PredictorResults_List == null ||
                resultsIndex < 0 || resultsIndex >= PredictorResults_List.Count || vm == null || vm.Specifications.WoEAnalysisContainer == null)
                return;
            STAITrees.ITreesResults results = vm.Specifications.WoEAnalysisContainer.ITreesResultsDialog;
            if (results == null)
                return;
            PredictorResults pr = PredictorResults_List[resultsIndex];
            results.WOEVariableSelection = Preds_List[predsIndex].Name;
            int error = 0;
            foreach (int unbounded in new[] { 1, 0 })
            {
                results.WOEVariableUnbounded = unbounded;
                SerializedString rules = new SerializedString();
                switch (pr.GroupType)
                {
                    case GroupType.Custom: rules.setSerializedString(results.get_CustomWOERules(ref error)); break;
                    case GroupType.Monotone: rules.setSerializedString(results.get_LinearWOERules(ref error)); break;
                    case GroupType.NoRestrictions: rules.setSerializedString(results.get_UnconstrainedWOERules(ref error)); break;
                    case GroupType.OneMaxorMin: rules.setSerializedString(results.get_QuadraticWOERules(ref error)); break;
                    case GroupType.OneMinandOneMax: rules.setSerializedString(results.get_CubicWOERules(ref error)); break;
                    default: return;
                }
                if (unbounded == 1)
                {
                    pr.DeploymentRules = rules;
                    m_WoEInfo.set_Rules_ErrFlag(error, pr.GroupType);
                }
                else
                {
                    pr.DeploymentBoundedRules = rules;
                    m_WoEInfo.set_BoundedRules_ErrFlag(error, pr.GroupType);
                }
            }
            Preds_List[predsIndex].WoEMissing = ManualWoEforMissingData;
        }

        /// <summary>Imports a serialized spreadsheet into a host spreadsheet for reading, then releases it.</summary>
        private static void WithSpreadsheet(SerializedSpreadsheet serialized, Action<global::STATISTICA.Spreadsheet> read)
        {
            if (serialized == null || serialized.SpreadsheetString == null)
                return;
            global::STATISTICA.Spreadsheet ss = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            try
            {
                ss.ImportData(FileFormat.SERIAL_STRING, serialized.SpreadsheetString);
                read(ss);
            }
            finally
            {
                Marshal.ReleaseComObject(ss);
            }
        }

        #endregion

        #region Group details and crosstabs of the selected predictor

        /// <summary>
        /// Lists the group details of the selected predictor's grouping: the rows of the group details
        /// table whose first variable names that grouping, each variable read by its name.
        /// </summary>
        public void LoadGroupDetailsSpreadsheetIntoListView()
        {
            ObservableCollection<GroupDetails> details = new ObservableCollection<GroupDetails>();
            string groupName = WoEGroupTypes.Name(SelectedGroupType);
            WithSpreadsheet(m_WoEInfo.GroupDetailsSpreadsheet, ss =>
            {
                for (int row = 1; row <= ss.NumberOfCases; row++)
                {
                    if (ss.get_Text(row, 1) != groupName)
                        continue;
                    GroupDetails gd = new GroupDetails();
                    gd.Method = ss.get_Text(row, 1);
                    gd.IsMDPaired = ss.get_CaseName(row) == Messages.ID_WOE_PLUSMD ? Messages.ID_WOE_PLUSMD : "";
                    gd.Boundary = TextOf(ss, row, "Boundary");
                    gd.Levels = TextOf(ss, row, "Levels");
                    gd.N = ValueOf(ss, row, "N");
                    gd.Mean = ValueOf(ss, row, "Mean");
                    gd.Minimum = ValueOf(ss, row, "Minimum", "Min");
                    gd.Maximum = ValueOf(ss, row, "Maximum", "Max");
                    gd.DefaultRate = ValueOf(ss, row, "Default rate", "DefaultRate", "Bad rate");
                    gd.WoE = ValueOf(ss, row, "WoE");
                    details.Add(gd);
                }
            });
            m_WoEInfo.GroupDetailsCollection = details;
            OnPropertyChanged("GroupDetailsCollection");
        }

        /// <summary>
        /// Lists the crosstab of the selected predictor's grouping: columns 1 to 5 goods, bads, Gini, IV and
        /// WoE (as the categorical split reads them), the group as case name, the levels after them.
        /// </summary>
        public void LoadCrosstabsSpreadsheetIntoListView()
        {
            ObservableCollection<Crosstabs> crosstabs = new ObservableCollection<Crosstabs>();
            WithSpreadsheet(m_WoEInfo.CrosstabsSpreadsheet, ss =>
            {
                for (int row = 1; row <= ss.NumberOfCases; row++)
                {
                    Crosstabs ct = new Crosstabs();
                    Func<int, double> read = col => col <= ss.NumberOfVariables && !ss.get_MissingData(row, col) ? ss.get_Value(row, col) : double.NaN;
                    ct.Goods = (int)(double.IsNaN(read(1)) ? 0 : read(1));
                    ct.Defaults = (int)(double.IsNaN(read(2)) ? 0 : read(2));
                    ct.Gini = read(3);
                    ct.IV = read(4);
                    ct.WoE = read(5);
                    ct.Boundary = ss.get_CaseName(row);
                    ct.IsMDPaired = ct.Boundary == Messages.ID_WOE_PLUSMD ? Messages.ID_WOE_PLUSMD : "";
                    ct.Min = ValueOf(ss, row, "Min", "Minimum");
                    ct.Max = ValueOf(ss, row, "Max", "Maximum");
                    List<string> levels = new List<string>();
                    for (int col = 6; col <= ss.NumberOfVariables; col++)
                    {
                        if (!ss.get_MissingData(row, col))
                            levels.Add(ss.StripFormatting(ss.get_Text(row, col)));
                    }
                    ct.Levels = string.Join(", ", levels);
                    crosstabs.Add(ct);
                }
            });
            m_WoEInfo.CrosstabsCollection = crosstabs;
            OnPropertyChanged("CrosstabsCollection");
        }

        private static int ColumnOf(global::STATISTICA.Spreadsheet ss, params string[] names)
        {
            for (int col = 1; col <= ss.NumberOfVariables; col++)
            {
                string name = ss[col];
                foreach (string n in names)
                {
                    if (string.Equals(name, n, StringComparison.OrdinalIgnoreCase))
                        return col;
                }
            }
            return 0;
        }

        private static double ValueOf(global::STATISTICA.Spreadsheet ss, int row, params string[] names)
        {
            int col = ColumnOf(ss, names);
            return col > 0 && !ss.get_MissingData(row, col) ? ss.get_Value(row, col) : double.NaN;
        }

        private static string TextOf(global::STATISTICA.Spreadsheet ss, int row, params string[] names)
        {
            int col = ColumnOf(ss, names);
            return col > 0 ? ss.StripFormatting(ss.get_Text(row, col)) : "";
        }

        #endregion

        #region Input data info

        /// <summary>
        /// Records the input data the project was made with, checked when it is opened again; bOnClose
        /// (a workspace node closing) keeps the file time when the spreadsheet has no file.
        /// </summary>
        public void RecordInputDataInfo(InputSpreadsheet input, bool bOnClose)
        {
            if (input == null)
                return;
            NCases = input.NumberOfCases;
            string fullName = ((global::STATISTICA.Spreadsheet)input).FullName;
            InputDataFullName = fullName;
            if (!string.IsNullOrEmpty(fullName) && System.IO.File.Exists(fullName))
                InputDataTimeStamp = new System.IO.FileInfo(fullName).LastWriteTime;
            else if (!bOnClose)
                InputDataTimeStamp = DateTime.Now;
        }

        /// <summary>Stamps every predictor with the input data name and the time the project is saved.</summary>
        public void RecordPredictorResultsSaveTimeAndInputName()
        {
            DateTime now = DateTime.Now;
            string inputName = string.IsNullOrEmpty(InputDataFullName) ? null : System.IO.Path.GetFileName(InputDataFullName);
            foreach (PredictorVarInfo pvi in Predictors())
            {
                pvi.InputDataName = inputName;
                pvi.ProjectSavedTime = now;
            }
            if (Interactions != null && Interactions.ItemCollection != null)
            {
                foreach (InteractionTerm term in Interactions.ItemCollection)
                {
                    if (term != null && !term.IsAddRow)
                    {
                        term.InputDataName = inputName;
                        term.ProjectSavedTime = now;
                    }
                }
            }
        }

        #endregion

        #region Results

        /// <summary>Drops every result: a new selection of variables starts the grouping from the beginning.</summary>
        public void ResetResults()
        {
            if (PredictorResults_List != null)
            {
                foreach (PredictorResults pr in PredictorResults_List)
                {
                    if (pr != null)
                        pr.ClearPredictorResults();
                }
            }
            PredictorResults_List = null;
            m_WoEInfo.m_Preds_NoRestrictionsList = null;
            m_WoEInfo.m_Preds_CustomList = null;
            m_WoEInfo.m_Preds_MonotoneList = null;
            m_WoEInfo.m_Preds_OneMinOrMaxList = null;
            m_WoEInfo.m_Preds_OneMinAndMaxList = null;
            m_WoEInfo.m_Preds_OListNew = null;
            VariableImportanceSpreadsheet = null;
            WoEMissingDataTable = null;
            WoECustomGroupMissingDataTable = null;
            m_WoEInfo.m_Results_SequenceIndex = -1;
            IsRecalcGroupsComplete = false;
            OnPropertyChanged(null);
        }

        /// <summary>Asks the view again for the log-odds plots, which depend on the settings.</summary>
        public void ResetLogoddsGraphs()
        {
            OnPropertyChanged("LogoddsBitmapSource");
            OnPropertyChanged("ZoomGraphBitmapSource");
        }

        public string GetCustomSpitCommentsForPredictor(string name)
        {
            PredictorResults pr = GetPredictorResults(name);
            return pr != null && !string.IsNullOrEmpty(pr.CustomSplitComments) ? "\n" + pr.CustomSplitComments : "";
        }

        #endregion

        #region Zoomed graph

        private string m_ZoomGraphTitle;
        private bool m_ZoomingLogoddsplot;

        [XmlIgnore]
        public string ZoomGraphTitle
        {
            get { return m_ZoomGraphTitle; }
            set { m_ZoomGraphTitle = value; OnPropertyChanged("ZoomGraphTitle"); OnPropertyChanged("ZoomGraphBitmapSource"); }
        }

        [XmlIgnore]
        public bool ZoomingLogoddsplot
        {
            get { return m_ZoomingLogoddsplot; }
            set { m_ZoomingLogoddsplot = value; OnPropertyChanged("ZoomingLogoddsplot"); OnPropertyChanged("ZoomGraphBitmapSource"); }
        }

        /// <summary>
        /// The graph the zoom window shows: the log-odds plot, or the grouping graph the title was made for
        /// (the model formats ID_WOE_ZOOMGRAPHTITLE with the grouping's name).
        /// </summary>
        [XmlIgnore]
        public SerializedGraph ZoomGraphBitmapSource
        {
            get
            {
                if (ZoomingLogoddsplot)
                    return m_WoEInfo.LogoddsBitmapSource;
                Func<string, bool> titled = name => m_ZoomGraphTitle == string.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, name);
                if (titled(Messages.ID_WOE_MONOTONE)) return m_WoEInfo.MonotoneBitmapSource;
                if (titled(Messages.ID_WOE_ONEMINANDONEMAX)) return m_WoEInfo.OneMinandOneMaxBitmapSource;
                if (titled(Messages.ID_WOE_ONEMINORMAX)) return m_WoEInfo.OneMaxorMinBitmapSource;
                if (titled(Messages.ID_WOE_CUSTOM)) return m_WoEInfo.CustomBitmapSource;
                if (titled(Messages.ID_WOE_NORESTRICTIONS)) return m_WoEInfo.NoRestrictionsBitmapSource;
                return null;
            }
        }

        #endregion

        #region Lists and dialogs of the view

        private bool m_ExpandPredictorsList;
        private string m_NameAllRulesButton;
        private string m_NameSubsetRulesButton;
        private bool m_EnableApplyBins = true;
        private bool m_RebinVariables;
        private bool m_ApplybinsVariables;
        private bool m_UnboundedIntervalsVariables;

        [XmlIgnore]
        public bool ExpandPredictorsList
        {
            get { return m_ExpandPredictorsList; }
            set { m_ExpandPredictorsList = value; OnPropertyChanged("ExpandPredictorsList"); }
        }

        [XmlIgnore]
        public string NameAllRulesButton
        {
            get { return m_NameAllRulesButton; }
            set { m_NameAllRulesButton = value; OnPropertyChanged("NameAllRulesButton"); }
        }

        [XmlIgnore]
        public string NameSubsetRulesButton
        {
            get { return m_NameSubsetRulesButton; }
            set { m_NameSubsetRulesButton = value; OnPropertyChanged("NameSubsetRulesButton"); }
        }

        [XmlIgnore]
        public bool EnableApplyBins
        {
            get { return m_EnableApplyBins; }
            set { m_EnableApplyBins = value; OnPropertyChanged("EnableApplyBins"); }
        }

        /// <summary>The rebin popup of the predictor list is open (Filter).</summary>
        [XmlIgnore]
        public bool RebinVariables
        {
            get { return m_RebinVariables; }
            set { m_RebinVariables = value; OnPropertyChanged("RebinVariables"); }
        }

        /// <summary>The apply-bins popup of the predictor list is open (Filter).</summary>
        [XmlIgnore]
        public bool ApplybinsVariables
        {
            get { return m_ApplybinsVariables; }
            set { m_ApplybinsVariables = value; OnPropertyChanged("ApplybinsVariables"); }
        }

        /// <summary>The unbounded-intervals popup of the predictor list is open (Filter).</summary>
        [XmlIgnore]
        public bool UnboundedIntervalsVariables
        {
            get { return m_UnboundedIntervalsVariables; }
            set { m_UnboundedIntervalsVariables = value; OnPropertyChanged("UnboundedIntervalsVariables"); }
        }

        /// <summary>The short names of the listed predictors, in list order.</summary>
        public List<string> GetPredsListShorNames()
        {
            return Preds_List == null ? new List<string>() : Preds_List.Select(p => p.ShortName).ToList();
        }

        /// <summary>Puts back short names taken with GetPredsListShorNames (the subset dialog was cancelled).</summary>
        public void PutPredsListShorNames(List<string> names)
        {
            if (names == null || Preds_List == null)
                return;
            for (int i = 0; i < names.Count && i < Preds_List.Count; i++)
                Preds_List[i].ShortName = names[i];
        }

        /// <summary>The predictors for the subset dialog: from the predictor list, or those it now shows.</summary>
        public IList PredictorVarInfoList(bool bFromPredsList)
        {
            if (bFromPredsList)
                return Preds_List == null ? new List<PredictorVarInfo>() : new List<PredictorVarInfo>(Preds_List);
            return SubsetPredictorsCollection == null ? new List<PredictorVarInfo>() : SubsetPredictorsCollection.SourceCollection.Cast<PredictorVarInfo>().ToList();
        }

        /// <summary>Fills the subset dialog from the predictor list, keeping the predictors selected before.</summary>
        public void InitSubsetPredictorsDialog()
        {
            ObservableCollection<PredictorVarInfo> selected = SubsetPredictorsCollection != null
                ? new ObservableCollection<PredictorVarInfo>(SubsetPredictorsCollection.SelectedItems) : null;
            RefreshSubsetPredictorsCollection(PredictorVarInfoList(true), selected);
        }

        /// <summary>Shows items in the subset dialog with the named predictors of selected selected.</summary>
        public void RefreshSubsetPredictorsCollection(IList items, ObservableCollection<PredictorVarInfo> selected)
        {
            MultiSelectCollectionView<PredictorVarInfo> view = new MultiSelectCollectionView<PredictorVarInfo>(items ?? new List<PredictorVarInfo>());
            if (selected != null)
            {
                foreach (PredictorVarInfo pvi in view.SourceCollection)
                {
                    if (selected.Any(s => s.Name == pvi.Name))
                        view.SelectedItems.Add(pvi);
                }
            }
            SubsetPredictorsCollection = view;
        }

        /// <summary>Sorts the predictors by the column whose header is sortBy, keeping the sequence IDs with them.</summary>
        public void SortAndUpdatePredsList(string sortBy, ListSortDirection direction)
        {
            ObservableCollection<PredictorVarInfo> predictors = m_WoEInfo.m_Preds_OList;
            if (predictors == null || predictors.Count == 0)
                return;
            string selected = GetSelectedPredictorName();
            List<int> ids = Preds_SequenceIDList;
            List<KeyValuePair<PredictorVarInfo, int>> pairs = predictors.Select((p, i) =>
                new KeyValuePair<PredictorVarInfo, int>(p, ids != null && i < ids.Count ? ids[i] : p.ID)).ToList();
            IList sorted = SortSelectedObjectBy(sortBy, predictors.ToList(), direction);
            List<int> sortedIds = new List<int>();
            foreach (PredictorVarInfo p in sorted)
                sortedIds.Add(pairs.First(kv => ReferenceEquals(kv.Key, p)).Value);
            m_WoEInfo.m_Preds_OList = new ObservableCollection<PredictorVarInfo>(sorted.Cast<PredictorVarInfo>());
            Preds_SequenceIDList = sortedIds;
            if (m_WoEInfo.m_Preds_OListNew != null)
                UpdatePredictorListInteractionValues();
            OnPropertyChanged("Preds_List");
            SelectPredsListItem(selected);
        }

        /// <summary>
        /// The predictors of list ordered by the column whose header text is sortBy (the Messages texts
        /// of the list's columns); an unknown header keeps the order.
        /// </summary>
        public IList SortSelectedObjectBy(string sortBy, IList list, ListSortDirection direction)
        {
            List<PredictorVarInfo> items = list.Cast<PredictorVarInfo>().ToList();
            Func<PredictorVarInfo, object> key = SortKey(sortBy);
            if (key == null)
                return items;
            return (direction == ListSortDirection.Ascending ? items.OrderBy(key) : items.OrderByDescending(key)).ToList();
        }

        private static Func<PredictorVarInfo, object> SortKey(string header)
        {
            if (header == Messages.ID_WOE_ID) return p => p.ID;
            if (header == Messages.ID_WOE_NAME) return p => p.Name;
            if (header == Messages.ID_WOE_NAMECODED) return p => p.ShortName;
            if (header == Messages.ID_WOE_TYPE) return p => p.VarType;
            if (header == Messages.ID_WOE_IV) return p => p.d_Importance;
            if (header == Messages.ID_WOE_GINI) return p => p.d_Gini;
            if (header == Messages.ID_WOE_SOMERSD) return p => p.d_SomersD;
            if (header == Messages.ID_WOE_KS) return p => p.d_KS;
            if (header == Messages.ID_WOE_KSPVALUE) return p => p.d_KSpValue;
            if (header == Messages.ID_WOE_CRAMERSV) return p => p.d_CramersV;
            if (header == Messages.ID_WOE_CHISQ) return p => p.d_ChiSq;
            if (header == Messages.ID_WOE_CHISQPVALUE) return p => p.d_ChiSqpValue;
            if (header == Messages.ID_WOE_F) return p => p.d_FStat;
            if (header == Messages.ID_WOE_FPVALUE) return p => p.d_FStatpValue;
            if (header == Messages.ID_WOE_MDWOE) return p => p.WoEMissing;
            if (header == Messages.ID_WOE_MDCOUNT) return p => p.MDCount;
            if (header == Messages.ID_WOE_SELECTEDCODING) return p => p.SelectedGrpType;
            return null;
        }

        GridViewColumnHeader _lastHeaderClicked = null;
        ListSortDirection _lastDirection = ListSortDirection.Ascending;

        /// <summary>Sorts the predictor list by the clicked column, as SubsetSortingCommand sorts the subset list.</summary>
        public void SortingCommand(object val)
        {
            GridViewColumnHeader headerClicked = val as GridViewColumnHeader;
            if (headerClicked == null || headerClicked.Role == GridViewColumnHeaderRole.Padding || headerClicked.Column == null)
                return;
            ListSortDirection direction = (headerClicked != _lastHeaderClicked || _lastDirection == ListSortDirection.Descending)
                ? ListSortDirection.Ascending : ListSortDirection.Descending;
            SortAndUpdatePredsList(Convert.ToString(headerClicked.Column.Header), direction);
            _lastHeaderClicked = headerClicked;
            _lastDirection = direction;
        }

        #endregion

        #region Settings dialog

        private Settings m_SettingsDialog = new Settings();

        /// <summary>The settings dialog edits copies: they are taken from WoESettings here.</summary>
        public void InitSettingsDialog()
        {
            m_SettingsDialog = CopyOf(WoESettings);
            OnPropertyChanged(null);
        }

        /// <summary>OK and set-as-default put the dialog's copies into WoESettings.</summary>
        public void CopySettingsDialogChanges()
        {
            WoESettings = CopyOf(m_SettingsDialog);
        }

        private static Settings CopyOf(Settings s)
        {
            Settings copy = new Settings();
            if (s == null)
                return copy;
            copy.UseCARTPreprocessor = s.UseCARTPreprocessor;
            copy.MinNumberofCARTBins = s.MinNumberofCARTBins;
            copy.UseExhaustiveSearch = s.UseExhaustiveSearch;
            copy.MaxWoEMergeValue = s.MaxWoEMergeValue;
            copy.MinWoESplitValue = s.MinWoESplitValue;
            copy.MinBadN = s.MinBadN;
            copy.MinNToStop = s.MinNToStop;
            copy.NewLogoddsPlot = s.NewLogoddsPlot;
            copy.LogOddsMinBadN = s.LogOddsMinBadN;
            copy.LogOddsMinN = s.LogOddsMinN;
            copy.CreateDefaultCustomGroups = s.CreateDefaultCustomGroups;
            copy.LogoddsBinsSettings = s.LogoddsBinsSettings;
            copy.LogOddsCustomMinNCARTBins = s.LogOddsCustomMinNCARTBins;
            copy.LogOddsCustomMaxNCARTBins = s.LogOddsCustomMaxNCARTBins;
            copy.HandleMissingBins_DeployMode = s.HandleMissingBins_DeployMode;
            return copy;
        }

        [XmlIgnore] public bool UseCARTPreprocessor { get { return m_SettingsDialog.UseCARTPreprocessor; } set { m_SettingsDialog.UseCARTPreprocessor = value; OnPropertyChanged("UseCARTPreprocessor"); } }
        [XmlIgnore] public int MinNumberofCARTBins { get { return m_SettingsDialog.MinNumberofCARTBins; } set { m_SettingsDialog.MinNumberofCARTBins = value; OnPropertyChanged("MinNumberofCARTBins"); } }
        [XmlIgnore] public bool UseExhaustiveSearch { get { return m_SettingsDialog.UseExhaustiveSearch; } set { m_SettingsDialog.UseExhaustiveSearch = value; OnPropertyChanged("UseExhaustiveSearch"); } }
        [XmlIgnore] public double MaxWoEMergeValue { get { return m_SettingsDialog.MaxWoEMergeValue; } set { m_SettingsDialog.MaxWoEMergeValue = value; OnPropertyChanged("MaxWoEMergeValue"); } }
        [XmlIgnore] public double MinWoESplitValue { get { return m_SettingsDialog.MinWoESplitValue; } set { m_SettingsDialog.MinWoESplitValue = value; OnPropertyChanged("MinWoESplitValue"); } }
        [XmlIgnore] public int MinBadN { get { return m_SettingsDialog.MinBadN; } set { m_SettingsDialog.MinBadN = value; OnPropertyChanged("MinBadN"); } }
        [XmlIgnore] public int MinNToStop { get { return m_SettingsDialog.MinNToStop; } set { m_SettingsDialog.MinNToStop = value; OnPropertyChanged("MinNToStop"); } }
        [XmlIgnore] public bool NewLogoddsPlot { get { return m_SettingsDialog.NewLogoddsPlot; } set { m_SettingsDialog.NewLogoddsPlot = value; OnPropertyChanged("NewLogoddsPlot"); } }
        [XmlIgnore] public int LogOddsMinBadN { get { return m_SettingsDialog.LogOddsMinBadN; } set { m_SettingsDialog.LogOddsMinBadN = value; OnPropertyChanged("LogOddsMinBadN"); } }
        [XmlIgnore] public int LogOddsMinN { get { return m_SettingsDialog.LogOddsMinN; } set { m_SettingsDialog.LogOddsMinN = value; OnPropertyChanged("LogOddsMinN"); } }
        [XmlIgnore] public bool CreateDefaultCustomGroups { get { return m_SettingsDialog.CreateDefaultCustomGroups; } set { m_SettingsDialog.CreateDefaultCustomGroups = value; OnPropertyChanged("CreateDefaultCustomGroups"); } }
        [XmlIgnore] public LogoddsPlotBinsSettings LogoddsBinsSettings { get { return m_SettingsDialog.LogoddsBinsSettings; } set { m_SettingsDialog.LogoddsBinsSettings = value; OnPropertyChanged("LogoddsBinsSettings"); } }
        [XmlIgnore] public int LogOddsCustomMinNCARTBins { get { return m_SettingsDialog.LogOddsCustomMinNCARTBins; } set { m_SettingsDialog.LogOddsCustomMinNCARTBins = value; OnPropertyChanged("LogOddsCustomMinNCARTBins"); } }
        [XmlIgnore] public int LogOddsCustomMaxNCARTBins { get { return m_SettingsDialog.LogOddsCustomMaxNCARTBins; } set { m_SettingsDialog.LogOddsCustomMaxNCARTBins = value; OnPropertyChanged("LogOddsCustomMaxNCARTBins"); } }
        [XmlIgnore] public DeploymentParameters HandleMissingBins_DeployMode { get { return m_SettingsDialog.HandleMissingBins_DeployMode; } set { m_SettingsDialog.HandleMissingBins_DeployMode = value; OnPropertyChanged("HandleMissingBins_DeployMode"); } }

        #endregion

        #region Analysis container

        /// <summary>The workspace events of the view model (the model itself unless a workspace node set its own).</summary>
        [XmlIgnore]
        public IWoEWorkspaceEvents ModelWorkspace
        {
            get { return ParametersObject != null ? ParametersObject.ModelWorkspace : null; }
        }

        /// <summary>The model's container of the host analysis, handed over by InitWoEAnalysisContainer.</summary>
        [XmlIgnore]
        public Model.WoEAnalysisContainer WoEAnalysisContainer { get; private set; }

        public void InitWoEAnalysisContainer(ref Model.WoEAnalysisContainer container)
        {
            WoEAnalysisContainer = container;
        }

        #endregion
    }
}
