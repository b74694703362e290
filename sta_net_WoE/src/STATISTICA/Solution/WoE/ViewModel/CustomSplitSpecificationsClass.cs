// CustomSplitSpecifications, the view model of the custom split dialog of a continuous predictor (View.CustomSplit). Its members are the ones the model's custom split
// handlers (WoEModel.CustomGroupUpdate.cs, WoEModel.CustomSplitEditing.cs) use. The dialog's buttons raise the event_* events, which the
// model handles (CustomizeGroups hooks them up). The intervals are kept as a host spreadsheet with one
// case per interval, minimum in variable 5 and maximum in variable 6 (the layout the handlers write and
// the tree analysis takes in WOEUpdateCustomGroup); the history keeps ObjectStore snapshots.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;
using Messages = AlreRen.STATISTICA.Solution.Resources.WoE.Messages;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class CustomSplitSpecifications : ViewModelBase
    {
        private readonly CustomSplit m_Owner;
        private readonly CustomSplitModificationHistory m_History = new CustomSplitModificationHistory();
        private string m_OriginalIntervals;
        private int m_OriginalMDPairedInterval = -1;

        /// <summary>For the XML serializer (CustomSplit.CustomSplitSpecs is part of the project).</summary>
        public CustomSplitSpecifications()
            : this(null)
        {
        }

        public CustomSplitSpecifications(CustomSplit owner)
        {
            m_Owner = owner;
            WireCommands();
        }

        public CustomSplitSpecifications(CustomSplit owner, WoEViewModel viewmodel)
            : this(owner)
        {
            ParametersObject = viewmodel;
        }

        /// <summary>The specifications of the WoE dialog whose selected predictor is being split.</summary>
        [XmlIgnore]
        public WoEViewSpecifications WoEViewSpecifications
        {
            get
            {
                WoEViewModel vm = ParametersObject ?? (m_Owner != null ? m_Owner.ParametersObject : null);
                return vm != null ? vm.Specifications : null;
            }
        }

        /// <summary>The grouping names by GroupType value (str_GroupTypes[1] is the custom grouping's).</summary>
        [XmlIgnore]
        public string[] str_GroupTypes
        {
            get
            {
                return new[] { "", Messages.ID_WOE_CUSTOM, Messages.ID_WOE_MONOTONE, Messages.ID_WOE_NORESTRICTIONS,
                    Messages.ID_WOE_ONEMINANDONEMAX, Messages.ID_WOE_ONEMINORMAX };
            }
        }

        #region Events and commands

        public event EventHandler event_SplitAnInterval;
        public event EventHandler event_CollapseIntervals;
        public event EventHandler event_CustomSplitRecalc;
        public event EventHandler event_CustomSplitCommit;
        public event EventHandler event_CustomSplitRestore;
        public event EventHandler event_CustomSplitCancel;
        public event EventHandler event_QSplitAnInterval;
        public event EventHandler event_UndoGroups;
        public event EventHandler event_RedoGroups;
        public event EventHandler event_PairMD;
        public event EventHandler event_UnpairMD;
        public event EventHandler event_GroupsWithEqualCases;
        public event EventHandler event_GroupsWithEqualIntervals;
        public event EventHandler event_GroupsWithEqualBads;

        [XmlIgnore] public RelayCommand SplitAnIntervalCommand { get; private set; }
        [XmlIgnore] public RelayCommand CollapseIntervalsCommand { get; private set; }
        [XmlIgnore] public RelayCommand CustomSplitRecalcCommand { get; private set; }
        [XmlIgnore] public RelayCommand CustomSplitCommitCommand { get; private set; }
        [XmlIgnore] public RelayCommand CustomSplitRestoreCommand { get; private set; }
        [XmlIgnore] public RelayCommand CustomSplitCancelCommand { get; private set; }
        [XmlIgnore] public RelayCommand QSplitAnIntervalCommand { get; private set; }
        [XmlIgnore] public RelayCommand UndoGroupsCommand { get; private set; }
        [XmlIgnore] public RelayCommand RedoGroupsCommand { get; private set; }
        [XmlIgnore] public RelayCommand PairMDCommand { get; private set; }
        [XmlIgnore] public RelayCommand UnpairMDCommand { get; private set; }
        [XmlIgnore] public RelayCommand GroupsWithEqualCasesCommand { get; private set; }
        [XmlIgnore] public RelayCommand GroupsWithEqualIntervalsCommand { get; private set; }
        [XmlIgnore] public RelayCommand GroupsWithEqualBadsCommand { get; private set; }

        private void WireCommands()
        {
            // Each command hands the clicked element and these specifications to the model's handler.
            SplitAnIntervalCommand = new RelayCommand(v => Raise(event_SplitAnInterval, v));
            CollapseIntervalsCommand = new RelayCommand(v => Raise(event_CollapseIntervals, v));
            CustomSplitRecalcCommand = new RelayCommand(v => Raise(event_CustomSplitRecalc, v));
            CustomSplitCommitCommand = new RelayCommand(v => Raise(event_CustomSplitCommit, v));
            CustomSplitRestoreCommand = new RelayCommand(v => Raise(event_CustomSplitRestore, v));
            CustomSplitCancelCommand = new RelayCommand(v => Raise(event_CustomSplitCancel, v));
            QSplitAnIntervalCommand = new RelayCommand(v => Raise(event_QSplitAnInterval, v));
            UndoGroupsCommand = new RelayCommand(v => Raise(event_UndoGroups, v));
            RedoGroupsCommand = new RelayCommand(v => Raise(event_RedoGroups, v));
            PairMDCommand = new RelayCommand(v => Raise(event_PairMD, v));
            UnpairMDCommand = new RelayCommand(v => Raise(event_UnpairMD, v));
            GroupsWithEqualCasesCommand = new RelayCommand(v => Raise(event_GroupsWithEqualCases, v));
            GroupsWithEqualIntervalsCommand = new RelayCommand(v => Raise(event_GroupsWithEqualIntervals, v));
            GroupsWithEqualBadsCommand = new RelayCommand(v => Raise(event_GroupsWithEqualBads, v));
        }

        private void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
                handler(sender, new ViewModelEventArgs(this));
        }

        #endregion

        #region State of the dialog

        private MultiSelectCollectionView<CInterval> m_CustomSplitGroupsCollection;
        private SerializedSpreadsheet ss_CustomSplitGroupIntervalsSpreadsheet;
        private SerializedSpreadsheet ss_CustomSplitSummarySpreadsheet;
        private int m_CustomSplitSelectedIntervalIndex = -1;
        private int m_CustomSplitMDPairedInterval = -1;
        private bool m_CustomSplitEnablePairMD = true;
        private string m_SelectedPredictorName;
        private string m_SelectedPredictorChi2P;
        private string m_SelectedPredictorSomersD;
        private string m_SelectedPredictorIV;
        private string m_DifferenceInWoEString = Messages.ID_NOTAPPLICABLE;
        private List<IntervalEstimates> m_SelectedGroupIntervalEstimates = new List<IntervalEstimates>();
        private SerializedGraph m_CustomSplitWoEGraph;
        private SerializedGraph m_CustomSplitOverallGraph;
        private int m_KGroups = 5;
        private int m_QSplitN = 2;

        [XmlIgnore] public CrosstabsSummary m_CrosstabsSummary;
        [XmlIgnore] public SplitInterval m_SplitInterval = new SplitInterval();
        [XmlIgnore] public IntervalEstimates m_Split_FirstIntervalEstimates;
        [XmlIgnore] public IntervalEstimates m_Split_SecondIntervalEstimates;

        [XmlIgnore]
        public MultiSelectCollectionView<CInterval> CustomSplitGroupsCollection
        {
            get { return m_CustomSplitGroupsCollection; }
            set { m_CustomSplitGroupsCollection = value; OnPropertyChanged("CustomSplitGroupsCollection"); }
        }

        /// <summary>One case per interval, minimum in variable 5 and maximum in variable 6.</summary>
        [XmlIgnore]
        public SerializedSpreadsheet CustomSplitGroupIntervalsSpreadsheet
        {
            get { return ss_CustomSplitGroupIntervalsSpreadsheet; }
            set { ss_CustomSplitGroupIntervalsSpreadsheet = value; }
        }

        /// <summary>The WoE table of the custom grouping shown under the intervals.</summary>
        [XmlIgnore]
        public SerializedSpreadsheet CustomSplitSummarySpreadsheet
        {
            get { return ss_CustomSplitSummarySpreadsheet; }
            set { ss_CustomSplitSummarySpreadsheet = value; OnPropertyChanged("CustomSplitSummarySpreadsheet"); }
        }

        /// <summary>Selecting an interval makes it the one to split, with its bounds and middle as split point.</summary>
        [XmlIgnore]
        public int CustomSplitSelectedIntervalIndex
        {
            get { return m_CustomSplitSelectedIntervalIndex; }
            set
            {
                m_CustomSplitSelectedIntervalIndex = value;
                CInterval interval = IntervalAt(value);
                if (interval != null && !double.IsNaN(interval.Min) && !double.IsNaN(interval.Max))
                {
                    m_SplitInterval = new SplitInterval
                    {
                        m_MinValue = interval.Min,
                        m_MaxValue = interval.Max,
                        m_SplitValue = (interval.Min + interval.Max) / 2,
                        m_Tickfrequency = (interval.Max - interval.Min) / 100
                    };
                    m_SplitInterval.str_MinValue = Format(interval.Min);
                    m_SplitInterval.str_MaxValue = Format(interval.Max);
                    m_SplitInterval.str_SplitValue = Format(m_SplitInterval.m_SplitValue);
                    m_SplitInterval.str_SplitAt = m_SplitInterval.str_SplitValue;
                }
                OnPropertyChanged(null);
            }
        }

        /// <summary>The interval that missing data is paired with, or -1 while missing data is its own group.</summary>
        [XmlIgnore]
        public int CustomSplitMDPairedInterval
        {
            get { return m_CustomSplitMDPairedInterval; }
            set { m_CustomSplitMDPairedInterval = value; OnPropertyChanged("CustomSplitMDPairedInterval"); }
        }

        [XmlIgnore]
        public bool CustomSplitEnablePairMD
        {
            get { return m_CustomSplitEnablePairMD; }
            set { m_CustomSplitEnablePairMD = value; OnPropertyChanged("CustomSplitEnablePairMD"); OnPropertyChanged("CustomSplitEnableUnpairMD"); }
        }

        [XmlIgnore]
        public bool CustomSplitEnableUnpairMD
        {
            get { return !m_CustomSplitEnablePairMD; }
        }

        [XmlIgnore]
        public string SelectedPredictorName
        {
            get { return m_SelectedPredictorName; }
            set { m_SelectedPredictorName = value; OnPropertyChanged("SelectedPredictorName"); }
        }

        [XmlIgnore]
        public string SelectedPredictorChi2P
        {
            get { return m_SelectedPredictorChi2P; }
            set { m_SelectedPredictorChi2P = value; OnPropertyChanged("SelectedPredictorChi2P"); }
        }

        [XmlIgnore]
        public string SelectedPredictorSomersD
        {
            get { return m_SelectedPredictorSomersD; }
            set { m_SelectedPredictorSomersD = value; OnPropertyChanged("SelectedPredictorSomersD"); }
        }

        [XmlIgnore]
        public string SelectedPredictorIV
        {
            get { return m_SelectedPredictorIV; }
            set { m_SelectedPredictorIV = value; OnPropertyChanged("SelectedPredictorIV"); }
        }

        /// <summary>The estimates of each row of CustomSplitGroupsCollection, in the same order.</summary>
        [XmlIgnore]
        public List<IntervalEstimates> SelectedGroupIntervalEstimates
        {
            get { return m_SelectedGroupIntervalEstimates; }
            set { m_SelectedGroupIntervalEstimates = value ?? new List<IntervalEstimates>(); OnPropertyChanged("SelectedGroupIntervalEstimates"); }
        }

        /// <summary>The text of the interval being split.</summary>
        [XmlIgnore]
        public string CustomSplitIntervalToSplit
        {
            get
            {
                CInterval interval = IntervalAt(CustomSplitSelectedIntervalIndex);
                return interval != null ? interval.Interval : null;
            }
        }

        [XmlIgnore] public double SplitIntervalMinVal { get { return m_SplitInterval.m_MinValue; } }
        [XmlIgnore] public double SplitIntervalMaxVal { get { return m_SplitInterval.m_MaxValue; } }

        [XmlIgnore]
        public double SplitIntervalSplitValue
        {
            get { return m_SplitInterval.m_SplitValue; }
            set
            {
                m_SplitInterval.m_SplitValue = value;
                m_SplitInterval.str_SplitValue = Format(value);
                OnPropertyChanged("SplitIntervalSplitValue");
            }
        }

        /// <summary>The split point as typed; RecalcSplit takes it over.</summary>
        [XmlIgnore]
        public string SplitIntervalSplitAtString
        {
            get { return m_SplitInterval.str_SplitAt; }
            set { m_SplitInterval.str_SplitAt = value; OnPropertyChanged("SplitIntervalSplitAtString"); }
        }

        /// <summary>The difference of the WoE of the two halves of the split, or the not-applicable text.</summary>
        [XmlIgnore]
        public string DifferenceInWoEString
        {
            get { return m_DifferenceInWoEString; }
            set { m_DifferenceInWoEString = value; OnPropertyChanged("DifferenceInWoEString"); }
        }

        [XmlIgnore]
        public SerializedGraph CustomSplitWoEGraph
        {
            get { return m_CustomSplitWoEGraph; }
            set { m_CustomSplitWoEGraph = value; OnPropertyChanged("CustomSplitWoEGraph"); }
        }

        [XmlIgnore]
        public SerializedGraph CustomSplitOverallGraph
        {
            get { return m_CustomSplitOverallGraph; }
            set { m_CustomSplitOverallGraph = value; OnPropertyChanged("CustomSplitOverallGraph"); }
        }

        /// <summary>The number of groups the equal-cases / -intervals / -bads buttons make.</summary>
        [XmlIgnore]
        public int KGroups
        {
            get { return m_KGroups; }
            set { m_KGroups = value; OnPropertyChanged("KGroups"); }
        }

        /// <summary>The number of parts the quick split cuts the selected interval into.</summary>
        [XmlIgnore]
        public int QSplitN
        {
            get { return m_QSplitN; }
            set { m_QSplitN = value; OnPropertyChanged("QSplitN"); }
        }

        [XmlIgnore] public bool CanUndo { get { return m_History.m_undoStack.Count > 1; } }
        [XmlIgnore] public bool CanRedo { get { return m_History.CanRedo; } }

        #endregion

        #region Initialisation

        /// <summary>
        /// Fills the dialog from the selected predictor: its custom groups (the original ones) as intervals,
        /// their estimates and statistics, the graphs, the missing-data pairing, and a fresh history.
        /// </summary>
        public void InitCustomSplitDialog()
        {
            WoEViewSpecifications specs = WoEViewSpecifications;
            if (specs == null)
                return;
            SelectedPredictorName = specs.WoEInfo.SelectedPredictorName;
            CustomSplitMDPairedInterval = specs.WoEInfo.CustomSplitIntervalWithMD;
            CustomSplitEnablePairMD = CustomSplitMDPairedInterval == -1;
            ClearHistory();
            InitCustomSplitSummarySpreadsheet(true, false);
            RestoreIntervalsSSUsingOriginalGroupsSS();
            m_OriginalIntervals = CustomSplitGroupIntervalsSpreadsheet != null ? CustomSplitGroupIntervalsSpreadsheet.SpreadsheetString : null;
            m_OriginalMDPairedInterval = CustomSplitMDPairedInterval;
            InitCustomSPlitIntervalEstimates(true);
            InitCustomSplitCrosstabsSummary();
            CreateOverAllGraph(true);
            CreateWoEGraph(GroupType.Custom, true);
            WithIntervals(ss => UpdateHistory(ss, true));
        }

        /// <summary>The intervals become the custom groups of the group details (without their fifth variable).</summary>
        public void RestoreIntervalsSSUsingOriginalGroupsSS()
        {
            WoEViewSpecifications specs = WoEViewSpecifications;
            if (specs == null || specs.WoEInfo.GroupDetailsSpreadsheet == null || specs.WoEInfo.GroupDetailsSpreadsheet.SpreadsheetString == null)
                return;
            Spreadsheet details = (Spreadsheet)new SpreadsheetClass();
            Spreadsheet custom = null;
            try
            {
                details.ImportData(FileFormat.SERIAL_STRING, specs.WoEInfo.GroupDetailsSpreadsheet.SpreadsheetString);
                custom = (Spreadsheet)details.get_Subset("*", "v1='" + str_GroupTypes[1] + "'", "", "", "");
                if (custom == null)
                    return;
                custom.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                if (custom.NumberOfVariables >= 5)
                    custom.DeleteVariables(5, 5);
                CustomSplitGroupIntervalsSpreadsheet = Model.STATISTICAObjectToSerializedObjects.GetSpreadsheet(custom, false);
            }
            finally
            {
                if (custom != null)
                    Marshal.ReleaseComObject(custom);
                Marshal.ReleaseComObject(details);
            }
        }

        /// <summary>
        /// The summary is the WoE table of the custom grouping: the given serialized table, else the
        /// predictor's group details.
        /// </summary>
        public void InitCustomSplitSummarySpreadsheet(bool bInit, bool bFromString, string spreadsheetString = null)
        {
            WoEViewSpecifications specs = WoEViewSpecifications;
            if (bFromString && spreadsheetString != null)
            {
                CustomSplitSummarySpreadsheet = new SerializedSpreadsheet { SpreadsheetString = spreadsheetString };
            }
            else if (specs != null && specs.WoEInfo.GroupDetailsSpreadsheet != null)
            {
                CustomSplitSummarySpreadsheet = new SerializedSpreadsheet { SpreadsheetString = specs.WoEInfo.GroupDetailsSpreadsheet.SpreadsheetString };
            }
        }

        /// <summary>
        /// Reads the estimates of each interval from the custom crosstab (goods, bads, Gini, IV and WoE in
        /// variables 1 to 5); unless missing data is paired, its row of the missing-data summary follows.
        /// </summary>
        public void InitCustomSPlitIntervalEstimates(bool bInit)
        {
            List<IntervalEstimates> estimates = new List<IntervalEstimates>();
            WoEViewSpecifications specs = WoEViewSpecifications;
            if (specs != null)
            {
                SerializedSpreadsheet crosstab = specs.WoEInfo.CustomCrosstabsSpreadsheet;
                WithSerialized(crosstab, ss =>
                {
                    for (int row = 1; row <= ss.NumberOfCases; row++)
                        estimates.Add(Estimates(ss, row, 1, 2, 5));
                });
            }
            SelectedGroupIntervalEstimates = estimates;
            if (CustomSplitMDPairedInterval == -1)
                SelectedGroupIntervalEstimates.Add(GetMissingRowEstimates(bInit));
        }

        /// <summary>Somers' D, the chi-square p-value and the IV of the custom grouping (rows 1 to 3 of its summary).</summary>
        public void InitCustomSplitCrosstabsSummary()
        {
            WoEViewSpecifications specs = WoEViewSpecifications;
            if (specs == null)
                return;
            WithSerialized(specs.WoEInfo.CustomCrosstabsSummarySpreadsheet, ss => ReadCrosstabsSummary(ss));
        }

        private void ReadCrosstabsSummary(Spreadsheet ss)
        {
            m_CrosstabsSummary = new CrosstabsSummary();
            if (ss.NumberOfCases >= 1) m_CrosstabsSummary.SomersD = ss.get_Value(1, 1);
            if (ss.NumberOfCases >= 2) m_CrosstabsSummary.Chi2PValue = ss.get_Value(2, 1);
            if (ss.NumberOfCases >= 3) m_CrosstabsSummary.IV = ss.get_Value(3, 1);
            SelectedPredictorChi2P = ValidateEstimate(m_CrosstabsSummary.Chi2PValue, "{0:0.0000}");
            SelectedPredictorSomersD = ValidateEstimate(m_CrosstabsSummary.SomersD, "{0:0.0000}");
            SelectedPredictorIV = ValidateEstimate(m_CrosstabsSummary.IV, "{0:0.0000}");
        }

        #endregion

        #region Intervals

        /// <summary>
        /// Lists the intervals of the intervals spreadsheet (the paired one tagged), missing data last while
        /// it is unpaired, and selects interval index (the first when index is -1).
        /// </summary>
        public void LoadGroupIntervals(int index)
        {
            ObservableCollection<CInterval> intervals = new ObservableCollection<CInterval>();
            WithIntervals(ss =>
            {
                int n = ss.NumberOfCases;
                for (int row = 1; row <= n; row++)
                {
                    double min = ss.get_Value(row, 5);
                    double max = ss.get_Value(row, 6);
                    CInterval interval = new CInterval(IntervalText(row - 1, n, min, max)) { Min = min, Max = max, IsFirstInterval = row == 1 };
                    intervals.Add(interval);
                }
            });
            if (CustomSplitMDPairedInterval == -1)
                intervals.Add(MissingRow());
            CustomSplitGroupsCollection = new MultiSelectCollectionView<CInterval>(intervals);
            DealWithMDPlusTag();
            CustomSplitSelectedIntervalIndex = index >= 0 ? index : (intervals.Count > 0 ? 0 : -1);
        }

        /// <summary>
        /// Tags the interval paired with missing data, and keeps the missing-data row (and its estimates)
        /// only while missing data is a group of its own.
        /// </summary>
        public void DealWithMDPlusTag()
        {
            if (CustomSplitGroupsCollection == null)
                return;
            List<CInterval> rows = CustomSplitGroupsCollection.SourceCollection.Cast<CInterval>().ToList();
            bool hasMissingRow = rows.Count > 0 && rows[rows.Count - 1].Interval == Messages.ID_WOE_MISSING;
            List<CInterval> intervals = hasMissingRow ? rows.Take(rows.Count - 1).ToList() : rows;
            string tag = "(" + Messages.ID_WOE_PLUSMD + ") ";
            for (int i = 0; i < intervals.Count; i++)
            {
                string text = intervals[i].Interval.StartsWith(tag) ? intervals[i].Interval.Substring(tag.Length) : intervals[i].Interval;
                intervals[i].Interval = i == CustomSplitMDPairedInterval ? tag + text : text;
            }
            List<CInterval> result = new List<CInterval>(intervals);
            if (CustomSplitMDPairedInterval == -1)
                result.Add(hasMissingRow ? rows[rows.Count - 1] : MissingRow());
            else if (SelectedGroupIntervalEstimates.Count > intervals.Count)
                SelectedGroupIntervalEstimates.RemoveRange(intervals.Count, SelectedGroupIntervalEstimates.Count - intervals.Count);
            CustomSplitGroupsCollection = new MultiSelectCollectionView<CInterval>(new ObservableCollection<CInterval>(result));
        }

        /// <summary>The row of missing data while it is a group of its own.</summary>
        public CInterval MissingRow()
        {
            return new CInterval(Messages.ID_WOE_MISSING) { Min = double.NaN, Max = double.NaN };
        }

        /// <summary>The estimates of missing data from the custom missing-data summary (goods, bads, WoE in 1, 2, 6).</summary>
        public IntervalEstimates GetMissingRowEstimates(bool bInit = true)
        {
            IntervalEstimates estimates = new IntervalEstimates { WoE = double.NaN, DefaultRate = double.NaN };
            STAITrees.ITreesResults results = Results;
            if (results == null)
                return Texts(estimates);
            Spreadsheet summary = null;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                summary = results.get_WOECustomMissingDataSummary(bInit ? 1 : 0) as Spreadsheet;
                if (summary != null && summary.NumberOfCases >= 1)
                    estimates = Estimates(summary, 1, 1, 2, 6);
            }
            catch (COMException)
            {
            }
            finally
            {
                if (summary != null)
                    Marshal.ReleaseComObject(summary);
            }
            return Texts(estimates);
        }

        /// <summary>
        /// Hands the intervals to the tree analysis with the missing-data pairing (1-based, or -1) and reads
        /// back the estimates of each interval, the statistics of the grouping and its graph.
        /// </summary>
        public void UpdateCrosstabsAndCrosstabsSummary(int imd)
        {
            STAITrees.ITreesResults results = Results;
            if (results == null)
                throw new InvalidOperationException(Messages.ID_WOE_NOANALYSIS);
            WithIntervals(ss =>
            {
                results.WOEVariableSelection = SelectedPredictorName;
                object intervals = ss;
                results.WOEUpdateCustomGroup(ref intervals, imd);
            });
            Spreadsheet crosstab = results.CustomWOECrosstabulation as Spreadsheet;
            if (crosstab != null)
            {
                List<IntervalEstimates> estimates = new List<IntervalEstimates>();
                for (int row = 1; row <= crosstab.NumberOfCases; row++)
                    estimates.Add(Estimates(crosstab, row, 1, 2, 5));
                SelectedGroupIntervalEstimates = estimates;
                Marshal.ReleaseComObject(crosstab);
            }
            Spreadsheet summary = results.CustomWOECrosstabulationSummary as Spreadsheet;
            if (summary != null)
            {
                ReadCrosstabsSummary(summary);
                Marshal.ReleaseComObject(summary);
            }
            CreateWoEGraph(GroupType.Custom, false);
        }

        /// <summary>
        /// Takes over the typed split point: it must lie strictly inside the selected interval. The tree
        /// analysis gives the estimates of both halves (WOEIntervalValues / WOEIntervalTable). 0 when done.
        /// </summary>
        public int RecalcSplit()
        {
            double split;
            if (!double.TryParse(SplitIntervalSplitAtString, NumberStyles.Float, CultureInfo.CurrentCulture, out split) ||
                !(split > SplitIntervalMinVal && split < SplitIntervalMaxVal))
            {
                MessageBox.Show(Messages.ID_WOE_CUSTOMSPLIT_INVALIDSPLITAT, Messages.ID_WoE_CustomSplit_Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return 1;
            }
            SplitIntervalSplitValue = split;
            SplitIntervalSplitAtString = split.ToString(CultureInfo.CurrentCulture);
            STAITrees.ITreesResults results = Results;
            if (results == null)
                return 1;
            Spreadsheet table = null;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                results.WOEIntervalValues = new object[] { SplitIntervalMinVal, split, SplitIntervalMaxVal };
                table = results.WOEIntervalTable as Spreadsheet;
                if (table == null || table.NumberOfCases < 2)
                {
                    DifferenceInWoEString = Messages.ID_NOTAPPLICABLE;
                    return 0;
                }
                m_Split_FirstIntervalEstimates = Texts(Estimates(table, 1, 1, 2, 5));
                m_Split_SecondIntervalEstimates = Texts(Estimates(table, 2, 1, 2, 5));
                double difference = Math.Abs(m_Split_FirstIntervalEstimates.WoE - m_Split_SecondIntervalEstimates.WoE);
                DifferenceInWoEString = ValidateEstimate(difference, "{0:0.0000}");
                return 0;
            }
            catch (COMException)
            {
                DifferenceInWoEString = Messages.ID_NOTAPPLICABLE;
                return 1;
            }
            finally
            {
                if (table != null)
                    Marshal.ReleaseComObject(table);
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Quick split: the tree analysis cuts the selected interval into QSplitN parts (WOEQuickSplit, in
        /// the intervals layout), which replace it; the grouping is then handed back and recorded.
        /// </summary>
        public void CreateCustomSplitGroupsSpreadsheet(bool bQuickSplit, bool bInit, bool bRestore)
        {
            STAITrees.ITreesResults results = Results;
            CInterval selected = IntervalAt(CustomSplitSelectedIntervalIndex);
            if (!bQuickSplit || results == null || selected == null || double.IsNaN(selected.Min))
                return;
            Spreadsheet parts = null;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                results.WOEQuickSplitMin = selected.Min;
                results.WOEQuickSplitMax = selected.Max;
                results.WOEQuickSplitDefaultN = QSplitN;
                parts = results.WOEQuickSplit as Spreadsheet;
                if (parts == null || parts.NumberOfCases < 1)
                {
                    MessageBox.Show(Messages.ID_WOE_QSPLITERROR, Messages.ID_WoE_CustomSplit_Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                List<Tuple<double, double>> bounds = Bounds();
                int at = CustomSplitSelectedIntervalIndex;
                List<Tuple<double, double>> cut = new List<Tuple<double, double>>();
                for (int row = 1; row <= parts.NumberOfCases; row++)
                    cut.Add(Tuple.Create(parts.get_Value(row, 5), parts.get_Value(row, 6)));
                bounds.RemoveAt(at);
                bounds.InsertRange(at, cut);
                if (CustomSplitMDPairedInterval > at)
                    CustomSplitMDPairedInterval += cut.Count - 1;
                ApplyBounds(bounds, at);
            }
            catch (COMException)
            {
                MessageBox.Show(Messages.ID_WOE_QSPLITERROR, Messages.ID_WoE_CustomSplit_Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                if (parts != null)
                    Marshal.ReleaseComObject(parts);
            }
        }

        /// <summary>
        /// KGroups groups with equal cases, equal intervals or equal bads (WOEKCustomGroups, in the intervals
        /// layout) replace all intervals; missing data becomes a group of its own again.
        /// </summary>
        public void CreateKGroups(CustomSplitKGroupsType type)
        {
            STAITrees.ITreesResults results = Results;
            if (results == null)
                return;
            if (KGroups < 2)
            {
                MessageBox.Show(Messages.ID_WOE_CUSTOMSPLIT_KGROUPSWARNING, Messages.ID_WoE_CustomSplit_Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            Spreadsheet groups = null;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                groups = results.WOEKCustomGroups(KGroups, (int)type) as Spreadsheet;
                if (groups == null || groups.NumberOfCases < 1)
                    return;
                List<Tuple<double, double>> bounds = new List<Tuple<double, double>>();
                for (int row = 1; row <= groups.NumberOfCases; row++)
                    bounds.Add(Tuple.Create(groups.get_Value(row, 5), groups.get_Value(row, 6)));
                CustomSplitMDPairedInterval = -1;
                CustomSplitEnablePairMD = true;
                ApplyBounds(bounds, 0);
            }
            catch (COMException)
            {
                MessageBox.Show(Messages.ID_WOE_CUSTOMSPLIT_KGROUPSWARNING, Messages.ID_WoE_CustomSplit_Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                if (groups != null)
                    Marshal.ReleaseComObject(groups);
            }
        }

        /// <summary>Writes new interval bounds, hands them to the analysis and refreshes the dialog and the history.</summary>
        private void ApplyBounds(List<Tuple<double, double>> bounds, int select)
        {
            Spreadsheet ss = NewIntervalsSpreadsheet(bounds);
            try
            {
                CustomSplitGroupIntervalsSpreadsheet = Model.STATISTICAObjectToSerializedObjects.GetSpreadsheet(ss, false);
                UpdateCrosstabsAndCrosstabsSummary(CustomSplitMDPairedInterval > -1 ? CustomSplitMDPairedInterval + 1 : -1);
                if (CustomSplitMDPairedInterval == -1)
                    SelectedGroupIntervalEstimates.Add(GetMissingRowEstimates(false));
                LoadGroupIntervals(select);
                CreateOverAllGraph(false);
                ReloadCustomSplitWoEGraph();
                UpdateHistory(ss, false);
            }
            finally
            {
                Marshal.ReleaseComObject(ss);
            }
        }

        private List<Tuple<double, double>> Bounds()
        {
            List<Tuple<double, double>> bounds = new List<Tuple<double, double>>();
            WithIntervals(ss =>
            {
                for (int row = 1; row <= ss.NumberOfCases; row++)
                    bounds.Add(Tuple.Create(ss.get_Value(row, 5), ss.get_Value(row, 6)));
            });
            return bounds;
        }

        private static Spreadsheet NewIntervalsSpreadsheet(List<Tuple<double, double>> bounds)
        {
            Spreadsheet ss = (Spreadsheet)new SpreadsheetClass();
            ss.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            ss.DeleteVariables(8, 10);
            if (bounds.Count > ss.NumberOfCases)
                ss.AddCases(ss.NumberOfCases, bounds.Count - ss.NumberOfCases);
            else if (bounds.Count < ss.NumberOfCases)
                ss.DeleteCases(bounds.Count + 1, ss.NumberOfCases);
            for (int i = 0; i < bounds.Count; i++)
            {
                ss.set_Value(i + 1, 5, bounds[i].Item1);
                ss.set_Value(i + 1, 6, bounds[i].Item2);
            }
            return ss;
        }

        /// <summary>The label of interval i of n, in the form the split and collapse handlers write.</summary>
        private string IntervalText(int i, int n, double min, double max)
        {
            bool unbounded = WoEViewSpecifications != null && WoEViewSpecifications.RulesUnboundedForContPreds;
            string name = SelectedPredictorName;
            if (i == 0)
                return unbounded ? Messages.ID_WOE_NEGINF + " < " + name + " <= " + Math.Round(max, 4)
                                 : Math.Round(min, 4) + " <= " + name + " <= " + Math.Round(max, 4);
            if (i == n - 1 && unbounded)
                return Math.Round(min, 4) + " < " + name + " < " + Messages.ID_WOE_POSINF;
            return Math.Round(min, 4) + " < " + name + " <= " + Math.Round(max, 4);
        }

        #endregion

        #region Graphs

        /// <summary>The graph of all intervals with their split points (WOEIntervalGraph).</summary>
        public void CreateOverAllGraph(bool bInit)
        {
            STAITrees.ITreesResults results = Results;
            if (results == null)
                return;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                List<Tuple<double, double>> bounds = Bounds();
                results.WOEIntervalGraphSplitPoints = bounds.Take(Math.Max(0, bounds.Count - 1)).Select(b => (object)b.Item2).ToArray();
                results.WOEIntervalGraphSplitFlag = 1;
                SolteNor.Graph graph = results.WOEIntervalGraph as SolteNor.Graph;
                CustomSplitOverallGraph = graph != null ? Model.STATISTICAObjectToSerializedObjects.GetGraph(graph) : null;
            }
            catch (COMException)
            {
                CustomSplitOverallGraph = null;
            }
        }

        /// <summary>The WoE graph of the grouping (the custom one here) as the tree analysis draws it now.</summary>
        public void CreateWoEGraph(GroupType type, bool bInit)
        {
            STAITrees.ITreesResults results = Results;
            if (results == null)
                return;
            try
            {
                results.WOEVariableSelection = SelectedPredictorName;
                object graph = null;
                switch (type)
                {
                    case GroupType.Custom: graph = results.CustomWOEGraph; break;
                    case GroupType.Monotone: graph = results.LinearWOEGraph; break;
                    case GroupType.NoRestrictions: graph = results.UnconstrainedWOEGraph; break;
                    case GroupType.OneMaxorMin: graph = results.QuadraticWOEGraph; break;
                    case GroupType.OneMinandOneMax: graph = results.CubicWOEGraph; break;
                }
                SolteNor.Graph g = graph as SolteNor.Graph;
                CustomSplitWoEGraph = g != null ? Model.STATISTICAObjectToSerializedObjects.GetGraph(g) : null;
            }
            catch (COMException)
            {
                CustomSplitWoEGraph = null;
            }
        }

        public void ReloadCustomSplitWoEGraph()
        {
            OnPropertyChanged("CustomSplitWoEGraph");
            OnPropertyChanged("CustomSplitOverallGraph");
        }

        #endregion

        #region History

        /// <summary>Records the current intervals and what goes with them; bInit starts the history.</summary>
        public void UpdateHistory(Spreadsheet intervals, bool bInit)
        {
            ObjectStore store = new ObjectStore
            {
                CustomSplitGroupIntervalsSpreadsheet = intervals != null ? Model.STATISTICAObjectToSerializedObjects.GetSpreadsheet(intervals, false) : CustomSplitGroupIntervalsSpreadsheet,
                CustomSplitSelectedIntervalIndex = CustomSplitSelectedIntervalIndex,
                CustomSplitEnablePairMD = CustomSplitEnablePairMD,
                CustomSplitMDPairedInterval = CustomSplitMDPairedInterval,
                CrosstabsSummary = m_CrosstabsSummary,
                CustomGroupsIntervalEstimates = new List<IntervalEstimates>(SelectedGroupIntervalEstimates),
                CustomSplitSummarySpreadsheet = CustomSplitSummarySpreadsheet
            };
            // A new change ends what could be redone.
            m_History.m_doStack.Clear();
            m_History.AddHistory(store);
            OnPropertyChanged("CanUndo");
            OnPropertyChanged("CanRedo");
        }

        /// <summary>Goes back to the state before the last change (the first state stays).</summary>
        public void PerformUndo()
        {
            if (!CanUndo)
                return;
            m_History.Undo();
            Restore(m_History.m_undoStack.Peek());
        }

        public void PerformRedo()
        {
            if (!m_History.CanRedo)
                return;
            m_History.Redo();
            Restore(m_History.m_undoStack.Peek());
        }

        public void ClearHistory()
        {
            m_History.Clear();
            OnPropertyChanged("CanUndo");
            OnPropertyChanged("CanRedo");
        }

        private void Restore(ObjectStore store)
        {
            CustomSplitGroupIntervalsSpreadsheet = store.CustomSplitGroupIntervalsSpreadsheet;
            CustomSplitMDPairedInterval = store.CustomSplitMDPairedInterval;
            CustomSplitEnablePairMD = store.CustomSplitEnablePairMD;
            m_CrosstabsSummary = store.CrosstabsSummary;
            SelectedGroupIntervalEstimates = new List<IntervalEstimates>(store.CustomGroupsIntervalEstimates);
            CustomSplitSummarySpreadsheet = store.CustomSplitSummarySpreadsheet;
            STAITrees.ITreesResults results = Results;
            if (results != null)
            {
                WithIntervals(ss =>
                {
                    results.WOEVariableSelection = SelectedPredictorName;
                    object intervals = ss;
                    results.WOEUpdateCustomGroup(ref intervals, CustomSplitMDPairedInterval > -1 ? CustomSplitMDPairedInterval + 1 : -1);
                });
            }
            if (m_CrosstabsSummary != null)
            {
                SelectedPredictorChi2P = ValidateEstimate(m_CrosstabsSummary.Chi2PValue, "{0:0.0000}");
                SelectedPredictorSomersD = ValidateEstimate(m_CrosstabsSummary.SomersD, "{0:0.0000}");
                SelectedPredictorIV = ValidateEstimate(m_CrosstabsSummary.IV, "{0:0.0000}");
            }
            LoadGroupIntervals(store.CustomSplitSelectedIntervalIndex);
            CreateOverAllGraph(false);
            CreateWoEGraph(GroupType.Custom, false);
            ReloadCustomSplitWoEGraph();
            OnPropertyChanged("CanUndo");
            OnPropertyChanged("CanRedo");
        }

        /// <summary>The custom groups must go back to the analysis when the intervals or the pairing changed.</summary>
        public bool IsUpdateCustomGroupResultsRequired()
        {
            string current = CustomSplitGroupIntervalsSpreadsheet != null ? CustomSplitGroupIntervalsSpreadsheet.SpreadsheetString : null;
            return current != m_OriginalIntervals || CustomSplitMDPairedInterval != m_OriginalMDPairedInterval;
        }

        #endregion

        #region Helpers

        public string ValidateEstimate(double value, string format)
        {
            return GroupDetails.ValidateEstimate(value, format, false);
        }

        private STAITrees.ITreesResults Results
        {
            get
            {
                WoEViewSpecifications specs = WoEViewSpecifications;
                return specs != null && specs.WoEAnalysisContainer != null ? specs.WoEAnalysisContainer.ITreesResultsDialog : null;
            }
        }

        private CInterval IntervalAt(int index)
        {
            if (CustomSplitGroupsCollection == null || index < 0 || index >= CustomSplitGroupsCollection.Count)
                return null;
            return (CInterval)CustomSplitGroupsCollection.GetItemAt(index);
        }

        private void WithIntervals(Action<Spreadsheet> use)
        {
            WithSerialized(CustomSplitGroupIntervalsSpreadsheet, use);
        }

        private static void WithSerialized(SerializedSpreadsheet serialized, Action<Spreadsheet> use)
        {
            if (serialized == null || serialized.SpreadsheetString == null)
                return;
            Spreadsheet ss = (Spreadsheet)new SpreadsheetClass();
            try
            {
                ss.ImportData(FileFormat.SERIAL_STRING, serialized.SpreadsheetString);
                use(ss);
            }
            finally
            {
                Marshal.ReleaseComObject(ss);
            }
        }

        /// <summary>The estimates of one row: goods and bads in the given variables, the WoE in woeCol.</summary>
        private static IntervalEstimates Estimates(Spreadsheet ss, int row, int goodsCol, int badsCol, int woeCol)
        {
            Func<int, double> read = col => col <= ss.NumberOfVariables && !ss.get_MissingData(row, col) ? ss.get_Value(row, col) : double.NaN;
            IntervalEstimates e = new IntervalEstimates { Goods = read(goodsCol), Bads = read(badsCol), WoE = read(woeCol) };
            double n = e.Goods + e.Bads;
            e.DefaultRate = n > 0 ? e.Bads / n : double.NaN;
            return Texts(e);
        }

        private static IntervalEstimates Texts(IntervalEstimates e)
        {
            e.str_WoE = GroupDetails.ValidateEstimate(e.WoE);
            e.str_DefaultRate = GroupDetails.ValidateEstimate(e.DefaultRate);
            e.str_Goods = GroupDetails.ValidateEstimate(e.Goods, "{0:0}");
            e.str_Bads = GroupDetails.ValidateEstimate(e.Bads, "{0:0}");
            return e;
        }

        private static string Format(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        #endregion
    }
}
