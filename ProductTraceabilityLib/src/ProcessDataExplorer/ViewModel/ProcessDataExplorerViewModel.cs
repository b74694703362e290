/*
 * A singleton view model backs a WPF dialog where the user checks profiles and columns in a
 * SysView tree, picks aggregation options and then runs, deploys or loads a process-data
 * configuration. Init must be called before anything else: it copies an incoming
 * ProcessDataExplorerState, builds this view's tree from the shared LaunchTraceabilityViewModel
 * folders, and blocks on an AutoResetEvent until the related-unit-ops callback signals it. The
 * deploy and load commands follow the same pattern: clear _exception, start a service call with a
 * callback, wait on the event, then act on whatever exception the callback stored. Checkbox
 * changes on profile items feed CheckedItems, which drives CanRun and, through SelectedProfiles,
 * the State snapshot. SysViewHierarchicalDataSource keeps a flat list of every item view model and
 * exposes only the root items as its bindable collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using ProcessDataExplorer.Helpers;
using ProcessDataExplorer.Model;
using ProcessDataExplorer.MVVMHelpers;
using ProcessDataExplorer.View;
using BatchGenealogy.Web;
using System.Threading;
using PTResourceLib;

namespace ProcessDataExplorer.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// </summary>
    public class ProcessDataExplorerViewModel : ViewModelBase
    {
        /// <summary>
        /// Signaled by each service callback and waited on by the method that started the call;
        /// being auto-reset, each signal releases one wait and then the event returns to
        /// unsignaled.
        /// </summary>
        private AutoResetEvent _event;
        /// <summary>
        /// Carries a failure from a service callback back to the waiting method; it is reset to
        /// null before each call so an earlier error is not reported again.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// The one shared instance, created on the first GetInstance call.
        /// </summary>
        private static ProcessDataExplorerViewModel _instance;
        private IBatchGenealogyServiceProxy _service;

        /// <summary>
        /// Holds the profile-level items (external, standard or SVB profiles) currently checked or
        /// partly checked; kept by OnSysViewItemChecked and read by UpdateCanRun and
        /// SelectedProfiles.
        /// </summary>
        private SysViewItemVMCollection _checkedItems;

        //BatchSpec
        private int _unit_op;
        private List<Batch> _batches;

        /// <summary>
        /// The event starts unsignaled, so the first WaitOne blocks until a callback calls Set.
        /// </summary>
        private ProcessDataExplorerViewModel()
            : base()
        {
            _event = new AutoResetEvent(false);
        }
        /// <summary>
        /// Creates the instance on first use and returns that same object on every later call.
        /// </summary>
        public static ProcessDataExplorerViewModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ProcessDataExplorerViewModel();
            }
            return _instance;
        }
        /// <summary>
        /// Fills the view model from a saved state and waits for the related-unit-ops query before
        /// returning; state.BatchSpec must be non-null. Commands are created before the wait, so
        /// they exist even when Init then throws a service failure.
        /// </summary>
        public void Init(IBatchGenealogyServiceProxy service,  ProcessDataExplorerState state, ProcessDataExplorerCtrl pdeCtrl, bool bSysViewAlphabeticalDefault)
        {
            SysViewAlphabeticalDefault = bSysViewAlphabeticalDefault;
            ProcessDataExplorerCtrl = pdeCtrl;

            _service = service;
            // Writing the fields directly skips the UnitOp and Batches setters, so no UnitOpName
            // or BatchIdsText change notifications are raised during setup.
            _unit_op = state.BatchSpec.UnitOp;
            _batches = state.BatchSpec.Batches;
            IncludeRawData = state.IncludeRawData;
            ShowFiltering = state.ShowFiltering;
            // The field is set rather than the property because the OperationMode setter loops
            // over SysViewItems.AllItems, and on the first call SysViewItems has not been built
            // yet.
            _operationMode = state.OperationMode;
            DebugMode = false;

            // A fresh collection per Init, so checks from an earlier session are dropped.
            _checkedItems = new SysViewItemVMCollection();

            SysViewItems = new SysViewHierarchicalDataSource(ModeEnum.ProcessDataExplorerMode);
            // The shared launch view model owns the folder tree and is initialised here only when
            // its folders have not been loaded yet.
            if (LaunchTraceabilityViewModel.GetInstance().UnitOpFolders == null) 
            {
                LaunchTraceabilityViewModel.GetInstance().Init(service, bSysViewAlphabeticalDefault);
            }
            // Copies the launch view's items into separate view models over the same model
            // objects, so this tree can be checked without touching the launch view's item
            // instances.
            SysViewItems.Initialize(LaunchTraceabilityViewModel.GetInstance().UnitOpFolders.AllItems);

            _exception = null;
            // Starts the asynchronous query for unit ops related to UnitOp and Batches;
            // HandleGetRelatedUnitOps stores the result and signals _event.
            _service.GetRelatedUnitOps(UnitOp, Batches, HandleGetRelatedUnitOps);

            SelectAllCommand = new RelayCommand(OnSelectAll);
            DeselectAllCommand = new RelayCommand(OnDeselectAll);
            RunCommand = new RelayCommand(OnRun);
            RunOnServerCommand = new RelayCommand(OnRunOnServer);
            DeployAnalysisConfig = new RelayCommand(OnDeployAnalysisConfig);
            DeployDataConfig = new RelayCommand(OnDeployDataConfig);
            LoadCommand = new RelayCommand(OnLoad);
            BackCommand = new RelayCommand(OnBack);

            // Blocks the calling thread until the callback has run; a stored error is rethrown so
            // the caller of Init sees the service failure, and RelatedUnitOps then keeps its
            // earlier value.
            _event.WaitOne();

            if (_exception != null)
            {
                throw _exception;
            }
        }

        /// <summary>
        /// Title of the window
        /// </summary>
        public string MyTitle
        {
            get
            {
                return PTLib.ProcessDataExplorer;
            }
        }


        public bool SysViewAlphabeticalDefault { get; set; }


        /// <summary>
        /// The data source for SysView items
        /// </summary>
        public SysViewHierarchicalDataSource SysViewItems { get; set; }

        /// <summary>
        /// See WebService for details.
        /// </summary>
        public IEnumerable<int> RelatedUnitOps { get; set; }

        /// <summary>
        /// The Web Service that implements the business logic
        /// </summary>
        public IBatchGenealogyServiceProxy Service
        {
            get { return _service; }
        }
        /// <summary>
        /// The unit operation
        /// </summary>
        public int UnitOp
        {
            get { return _unit_op; }
            set
            {
                _unit_op = value;
                // Only UnitOpName is notified, since that is the derived text that changes with
                // the id; a binding to UnitOp itself gets no notification.
                RaisePropertyChanged("UnitOpName");
            }
        }
        /// <summary>
        /// The batches
        /// </summary>
        public List<Batch> Batches
        {
            get { return _batches; }
            set
            {
                _batches = value;
                // As with UnitOp, the derived display text is notified rather than the list
                // property itself.
                RaisePropertyChanged("BatchIdsText");
            }
        }
        /// <summary>
        /// Builds a new list on each read from each batch's DisplayText in list order; Batches must
        /// be non-null.
        /// </summary>
        public List<string> BatchIdsForDisplay
        {
            get
            {
                List<string> list = new List<string>();
                foreach (Batch b in Batches)
                {
                    list.Add(b.DisplayText);
                }
                return list;
            }
        }

        public bool DebugMode { get; set; }

        /// <summary>
        /// Name of the unit operation corresponding to UnitOp
        /// </summary>
        public string UnitOpName
        {
            // Resolves the id to the folder item in this view's flat list and returns its model's
            // name.
            get { return FindSysViewItem(SysViewItemType.Folder, UnitOp).Model.Name; }
        }
        /// <summary>
        /// Comma-separated list of Batch Ids (corresponding to Batches)
        /// </summary>
        public string BatchIdsText
        {
            get { return Helpers.Support.ListToString(BatchIdsForDisplay); }
        }

        public SysViewItemVMCollection CheckedItems
        {
            get { return _checkedItems; }
        }

        public RelayCommand SelectAllCommand
        {
            get;
            private set;
        }

        public RelayCommand DeselectAllCommand
        {
            get;
            private set;
        }
        public RelayCommand RunCommand
        {
            get;
            private set;
        }
        public RelayCommand RunOnServerCommand
        {
            get;
            private set;
        }
        public RelayCommand DeployAnalysisConfig
        {
            get;
            private set;
        }
        public RelayCommand DeployDataConfig
        {
            get;
            private set;
        }
        public RelayCommand LoadCommand
        {
            get;
            private set;
        }
        public RelayCommand BackCommand
        {
            get;
            private set;
        }

        #region Simple Properties
        /// <summary>
        /// The <see cref="CanRun" /> property's name.
        /// </summary>
        public const string CanRunPropertyName = "CanRun";

        /// <summary>
        /// Starts false, so Run stays disabled until at least one profile has been checked.
        /// </summary>
        private bool _can_run = false;
        /// <summary>
        /// Sets and gets the CanRun property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool CanRun
        {
            get
            {
                return _can_run;
            }

            set
            {
                if (_can_run == value)
                {
                    return;
                }

                _can_run = value;
                RaisePropertyChanged(CanRunPropertyName);
            }
        }

        /// <summary>
        /// CanRun is true only when _is_running is false and CheckedItems holds at least one item.
        /// For example, checking the first profile takes Count from 0 to 1 and flips CanRun to
        /// true; unchecking it returns Count to 0 and CanRun to false.
        /// </summary>
        private void UpdateCanRun()
        {
            bool b = true;
            if (_is_running)
                b = false;
            else if (CheckedItems == null || CheckedItems.Count == 0)
                b = false;

            CanRun = b;
        }

        #endregion

        /// <summary>
        /// The profile currently selected in the SysView
        /// </summary>
        public SysViewItemVM SelectedItem
        {
            // Returns the first item in the flat list whose IsSelected is true, or null; the
            // properties below call this again on each get, so they always reflect the current
            // selection.
            get{
                return SysViewItems.AllItems.FirstOrDefault(i => i.IsSelected);
            }
        }

        /// <summary>
        /// The <see cref="OperationMode" /> property's name.
        /// </summary>
        public const string OperationModePropertyName = "OperationMode";

        private bool _is_running = false;

        private OperationModeEnum _operationMode;

        /// <summary>
        /// Sets and gets the OperationMode property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public OperationModeEnum OperationMode
        {
            get
            {
                return _operationMode;
            }

            // An equal value returns early with no notifications; otherwise every aggregation
            // property is re-announced, each item is told of the new mode, and CanRun is
            // recomputed.
            set
            {
                if (_operationMode == value)
                {
                    return;
                }

                _operationMode = value;
                RaisePropertyChanged(OperationModePropertyName);

                OnAggregationOptionsChange();

                foreach (SysViewItemVM i in SysViewItems.AllItems)
                    i.OnOperationModeChanged();

                UpdateCanRun();
            }
        }

        /// <summary>
        /// The <see cref="AggregationTypesEnabled" /> property's name.
        /// </summary>
        public const string AggregationTypesEnabledPropertyName = "AggregationTypesEnabled";
        /// <summary>
        /// True only in Aggregated mode with a selected item that is a column type (Characteristic,
        /// Label, ExternalColumn or SVBProfileColumn); profiles, folders and an empty selection
        /// give false.
        /// </summary>
        public bool AggregationTypesEnabled
        {
            get 
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (
                    (OperationMode == OperationModeEnum.Aggregated) &&
                    (selectedItem != null) && (
                    (selectedItem.Model.ItemType == SysViewItemType.Characteristic) ||
                    (selectedItem.Model.ItemType == SysViewItemType.Label) ||
                    (selectedItem.Model.ItemType == SysViewItemType.ExternalColumn) ||
                    (selectedItem.Model.ItemType == SysViewItemType.SVBProfileColumn)));
            }
        }

        /// <summary>
        /// The <see cref="ContinuousAggregationTypesEnabled" /> property's name.
        /// </summary>
        public const string ContinuousAggregationTypesEnabledPropertyName = "ContinuousAggregationTypesEnabled";

        /// <summary>
        /// AggregationTypesEnabled is evaluated first and &amp;&amp; short-circuits, so
        /// selectedItem has already been checked for null before its role is read; the continuous
        /// roles are Measurement, StartTime, StopTime, Annotation and Weight.
        /// </summary>
        public bool ContinuousAggregationTypesEnabled
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return AggregationTypesEnabled &&
                    (selectedItem.Model.TraceabilityRole == TraceabilityRole.Measurement ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.StartTime ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.StopTime ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.Annotation ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.Weight);
            }
        }

        /// <summary>
        /// The <see cref="CategoricalAggregationTypesEnabled" /> property's name.
        /// </summary>
        public const string CategoricalAggregationTypesEnabledPropertyName = "CategoricalAggregationTypesEnabled";

        /// <summary>
        /// Same guard as the continuous case, but for the batch-id roles: BatchId, PreviousBatchId
        /// and ReferenceBatchId.
        /// </summary>
        public bool CategoricalAggregationTypesEnabled
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return AggregationTypesEnabled &&
                    (selectedItem.Model.TraceabilityRole == TraceabilityRole.BatchId ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.PreviousBatchId ||
                    selectedItem.Model.TraceabilityRole == TraceabilityRole.ReferenceBatchId);
            }
        }

        /// <summary>
        /// Each of these properties forwards to the selected item's matching flag. Get reports
        /// false outside Aggregated mode or with no selection; set is dropped with no selection but
        /// is not gated on mode, so a write outside Aggregated changes the item while get still
        /// reads false.
        /// </summary>
        public bool IsSelectedItemAggregationTypeMean
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeMean;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeMean = value;
            }
        }
        public bool IsSelectedItemAggregationTypeMedian
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeMedian;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeMedian = value;
            }
        }
        public bool IsSelectedItemAggregationTypeSum
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeSum;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeSum = value;
            }
        }
        public bool IsSelectedItemAggregationTypeMin
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeMin;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeMin = value;
            }
        }
        public bool IsSelectedItemAggregationTypeMax
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeMax;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeMax = value;
            }
        }
        public bool IsSelectedItemAggregationTypeMode
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeMode;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeMode = value;
            }
        }
        public bool IsSelectedItemAggregationTypeAll
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeAll;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeAll = value;
            }
        }
        public bool IsSelectedItemAggregationTypeStdDev
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeStdDev;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeStdDev = value;
            }
        }
        public bool IsSelectedItemAggregationTypeFirst
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeFirst;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeFirst = value;
            }
        }
        public bool IsSelectedItemAggregationTypeLast
        {
            get
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                return (OperationMode == OperationModeEnum.Aggregated) && selectedItem != null && selectedItem.IsAggregationTypeLast;
            }

            set
            {
                SysViewItemVM selectedItem = this.SelectedItem;
                if (selectedItem != null)
                    selectedItem.IsAggregationTypeLast = value;
           }
        }
        /// <summary>
        /// Indicates whether to include raw data as output.
        /// </summary>
        public bool IncludeRawData
        {
            get;
            set;
        }

        public bool ShowFiltering
        {
            get;
            set;
        }

        #region Private Methods

        /// <summary>
        /// Re-announces every aggregation-related property so bindings query them again; the
        /// OperationMode setter calls it, and it is public so other code can also call it.
        /// </summary>
        public void OnAggregationOptionsChange()
        {
            RaisePropertyChanged(AggregationTypesEnabledPropertyName);
            RaisePropertyChanged(ContinuousAggregationTypesEnabledPropertyName);
            RaisePropertyChanged(CategoricalAggregationTypesEnabledPropertyName);

            RaisePropertyChanged("IsSelectedItemAggregationTypeMean");
            RaisePropertyChanged("IsSelectedItemAggregationTypeMedian");
            RaisePropertyChanged("IsSelectedItemAggregationTypeSum");
            RaisePropertyChanged("IsSelectedItemAggregationTypeMin");
            RaisePropertyChanged("IsSelectedItemAggregationTypeMax");
            RaisePropertyChanged("IsSelectedItemAggregationTypeMode");
            RaisePropertyChanged("IsSelectedItemAggregationTypeAll");
            RaisePropertyChanged("IsSelectedItemAggregationTypeStdDev");
            RaisePropertyChanged("IsSelectedItemAggregationTypeFirst");
            RaisePropertyChanged("IsSelectedItemAggregationTypeLast");
        }

        /// <summary>
        /// Only profile-level items are tracked. Unchecked to checked or partly checked (null) adds
        /// the item, the reverse removes it, and a move between checked and partly checked leaves
        /// the collection alone. For example, a profile that goes unchecked, then partial, then
        /// checked is added once.
        /// </summary>
        public void OnSysViewItemChecked(SysViewItemVM item, bool? old_state, bool? new_state)
        {
            if (item.Model.ItemType == SysViewItemType.ExternalProfile || item.Model.ItemType == SysViewItemType.StandardProfile || item.Model.ItemType == SysViewItemType.SVBProfile)
            {
                if (old_state == false && new_state != false)
                    _checkedItems.Add(item);
                else if (old_state != false && new_state == false)
                    _checkedItems.Remove(item);

                UpdateCanRun();
            }
        }

        /// <summary>
        /// On success the ids are stored; ex is recorded in either case (null on success) before
        /// Set, so Init reads the outcome of this call once it wakes.
        /// </summary>
        private void HandleGetRelatedUnitOps(IEnumerable<int> folder_ids, Exception ex)
        {
            if (ex == null)
                this.RelatedUnitOps = folder_ids;

            _exception = ex;
            _event.Set();
        }

        #endregion


        #region State Representation

        /// <summary>
        /// Rebuilds profile objects from the checked tree on each read, in CheckedItems order. A
        /// child counts when its CheckState is true or null (partly checked). External profiles
        /// nest checked queries and their checked columns; standard profiles take only
        /// Characteristic and Label children; SVB profiles take every counted child as a column.
        /// </summary>
        public List<Profile> SelectedProfiles
        {
            get
            {
                List<Profile> list = new List<Profile>();
                foreach (SysViewItemVM item in CheckedItems)
                {
                    if (item.Model.ItemType == SysViewItemType.ExternalProfile)
                    {
                        ExternalProfile p = new ExternalProfile(item.Model.Id);
                        list.Add(p);
                        foreach (SysViewItemVM i in item.Children)
                        {
                            if (i.CheckState != false)
                            {
                                Query q = new Query(i.Model.Id, p.Id);
                                p.AddQuery(q);
                                foreach (SysViewItemVM j in i.Children)
                                {
                                    if (j.CheckState != false)
                                    {
                                        // Each external column keeps its own id, parent id,
                                        // profile id, role and the aggregation types chosen on its
                                        // item.
                                        q.ExternalColumns.Add(new ExternalColumn(j.Model.Id, j.Model.ParentId, j.Model.ProfileId, j.Model.TraceabilityRole, j.AggregationTypes));
                                    }
                                }
                            }
                        }
                    }
                    else if (item.Model.ItemType == SysViewItemType.StandardProfile)
                    {
                        StandardProfile p = new StandardProfile(item.Model.Id);
                        list.Add(p);
                        foreach (SysViewItemVM i in item.Children)
                        {
                            if (i.CheckState != false)
                            {
                                if (i.Model.ItemType == SysViewItemType.Characteristic)
                                    p.AddColumnItem(new Characteristic(i.Model.Id, i.Model.TraceabilityRole, i.AggregationTypes));
                                else if (i.Model.ItemType == SysViewItemType.Label)
                                    p.AddColumnItem(new Label(i.Model.Id, i.Model.TraceabilityRole, i.AggregationTypes));
                            }
                        }
                    }
                    else if (item.Model.ItemType == SysViewItemType.SVBProfile)
                    {
                        SVBProfile p = new SVBProfile(item.Model.Id);
                        list.Add(p);
                        foreach (SysViewItemVM i in item.Children)
                        {
                            if (i.CheckState != false)
                            {
                                p.AddColumnItem(new SVBProfileColumn(i.Model.Id, p.Id, i.Model.TraceabilityRole, i.AggregationTypes));
                            }
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Returns a new snapshot on each read; the Batches list is the same object this view model
        /// holds, while Profiles is rebuilt through SelectedProfiles.
        /// </summary>
        public ProcessDataExplorerState State
        {
            get
            {
                ProcessDataExplorerState state = new ProcessDataExplorerState();
                state.BatchSpec.UnitOp = UnitOp;
                state.BatchSpec.Batches = Batches;

                state.Profiles = SelectedProfiles;
                state.IncludeRawData = IncludeRawData;
                state.ShowFiltering = ShowFiltering;
                state.OperationMode = OperationMode;
                state.DebugMode = DebugMode;
                return state;
            }
        }



        #endregion

        #region Command Handlers

        private void OnSelectAll(object sender)
        {
            // Walks the flat list rather than the roots, so every nested item is set as well.
            foreach (SysViewItemVM i in SysViewItems.AllItems)
                i.CheckState = true;
        }

        private void OnDeselectAll(object sender)
        {
            foreach (SysViewItemVM i in SysViewItems.AllItems)
                i.CheckState = false;
        }

        /// <summary>
        /// Records Run and closes the hosting window by setting DialogResult, which WPF accepts
        /// only for a window shown as a dialog; sender must be a FrameworkElement inside that
        /// window. Holding Ctrl and Shift at the click sets DebugMode, which the State snapshot
        /// then carries.
        /// </summary>
        private void OnRun(object sender)
        {
            Window w = Helpers.Support.FindParent<Window>((FrameworkElement)sender);
            SelectedOperation = SelectedOperationEnum.Run;
            w.DialogResult = true;

            // Check for Ctrl+Shift keys.
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
            {
                this.DebugMode = true;
            }
        }
        /// <summary>
        /// Same as OnRun but records RunOnServer, so the caller can tell the two apart through
        /// SelectedOperation.
        /// </summary>
        private void OnRunOnServer(object sender)
        {
            Window w = Helpers.Support.FindParent<Window>((FrameworkElement)sender);
            SelectedOperation = SelectedOperationEnum.RunOnServer;
            w.DialogResult = true;

            // Check for Ctrl+Shift keys.
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
            {
                this.DebugMode = true;
            }
        }
        /// <summary>
        /// Serialises the current State to XML, hands it to the service with the hosting window's
        /// handle, waits for HandleDeployToEnterprise, and turns any failure from serialisation,
        /// the handle lookup or the service into a message box rather than letting it propagate.
        /// </summary>
        private void OnDeployAnalysisConfig(object sender)
        {
            try
            {
                string xml = State.SaveXML();
                // Cleared after SaveXML and before the call, so only an error from this deployment
                // is reported.
                _exception = null;

                IntPtr hwnd = IntPtr.Zero;
                hwnd = new WindowInteropHelper(Helpers.Support.FindParent<Window>((FrameworkElement)sender)).Handle;
                _service.DeployAnalysisConfig(hwnd, xml, HandleDeployToEnterprise);
                _event.WaitOne();

                // Rethrowing here routes the callback's error into the catch below, so it is
                // reported the same way as local failures.
                if (_exception != null)
                    throw _exception;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(PTLib.ErrorOccured, ex.Message));
            }
        }

        private void OnDeployDataConfig(object sender)
        {
            try
            {
                string xml = State.SaveXML();
                _exception = null;

                IntPtr hwnd = IntPtr.Zero;
                hwnd = new WindowInteropHelper(Helpers.Support.FindParent<Window>((FrameworkElement)sender)).Handle;
                _service.DeployDataConfig(hwnd, xml, HandleDeployToEnterprise);
                _event.WaitOne();

                if (_exception != null)
                    throw _exception;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(PTLib.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// Shared callback for both deploy commands; the id is ignored and only the error is passed
        /// back before the waiter is released.
        /// </summary>
        private void HandleDeployToEnterprise(int id, Exception ex)
        {
            _exception = ex;
            _event.Set();
        }

        /// <summary>
        /// Asks the service for a saved configuration; HandleLoadFromEnterprise applies it before
        /// signaling, so the view already shows the loaded state when WaitOne returns.
        /// </summary>
        private void OnLoad(object sender)
        {
            try
            {
                _exception = null;

                IntPtr hwnd = IntPtr.Zero;
                hwnd = new WindowInteropHelper(Helpers.Support.FindParent<Window>((FrameworkElement)sender)).Handle;
                _service.LoadFromEnterprise(hwnd, HandleLoadFromEnterprise);
                _event.WaitOne();

                if (_exception != null)
                    throw _exception;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(PTLib.ErrorOccured, ex.Message));
            }
        }

        /// <summary>
        /// Applies the XML only when there is no error and res is true; res false without an error
        /// just signals with a null exception, so nothing changes and no message appears. Any
        /// failure while applying becomes the stored exception, which OnLoad then shows.
        /// </summary>
        private void HandleLoadFromEnterprise(bool res, int mon_id, string xml, Exception ex)
        {
            if ((ex == null) && (res == true))
            {
                try
                {
                    ProcessDataExplorerState dataExplorerState = new ProcessDataExplorerState();
                    dataExplorerState.LoadXML(xml);

                    //Set all SysView
                    foreach (SysViewItemVM i in SysViewItems.AllItems)
                        i.CheckState = false;
                    // Emptied after unchecking every item, so the collection holds nothing before
                    // ExpandTree re-checks the loaded profiles.
                    CheckedItems.Clear();

                    // Unlike Init, these go through the setters, so UnitOpName and BatchIdsText
                    // are re-announced for the loaded values.
                    UnitOp = dataExplorerState.BatchSpec.UnitOp;
                    Batches = dataExplorerState.BatchSpec.Batches;

                    IncludeRawData = dataExplorerState.IncludeRawData;
                    ShowFiltering = dataExplorerState.ShowFiltering;
                    // Through the setter, so items are told of the mode and CanRun is recomputed;
                    // a mode equal to the current one skips all of that.
                    OperationMode = dataExplorerState.OperationMode;

                    //Mark profiles in Syvview
                    ProcessDataExplorerCtrl.ExpandTree(dataExplorerState.Profiles);
                }
                catch (Exception e)
                {
                    ex = e;
                }
            }
            _exception = ex;
            _event.Set();
        }

        public ProcessDataExplorerCtrl ProcessDataExplorerCtrl { get; set; }

        public enum SelectedOperationEnum
        {
            /// <summary>
            /// Back has value 0, so it is what SelectedOperation holds until a command assigns
            /// another value.
            /// </summary>
            Back = 0, //Default!
            Run = 1, //Launch the process
            RunOnServer = 2, //Launch the process on the server
            Cancel = 3 //Cancel the operation
        };

        public SelectedOperationEnum SelectedOperation { get; set; }

        /// <summary>
        /// Back also closes with DialogResult true, so the caller has to read SelectedOperation
        /// rather than DialogResult to see what was chosen.
        /// </summary>
        private void OnBack(object sender)
        {
            SelectedOperation = SelectedOperationEnum.Back;
            Window w = Helpers.Support.FindParent<Window>((FrameworkElement)sender);
            w.DialogResult = true;
        }
        #endregion

        public SysViewItemVM FindSysViewItem(SysViewItemType type, int id)
        {
            // Searches this view's flat list, so nested items are found, not only roots.
            return SysViewItems.FindSysViewItem(type, id); 
        }
    }
    /// <summary>
    /// A bindable collection that holds only the root items, while AllItems keeps every item view
    /// model in input order. Each new item view model receives the shared flat list and this
    /// source's Mode.
    /// </summary>
    public class SysViewHierarchicalDataSource : ObservableCollection<SysViewItemVM>
    {
        List<SysViewItemVM> _allItems = new List<SysViewItemVM>();
        public SysViewHierarchicalDataSource(ModeEnum mode)
        {
            Mode = mode;
        }
        public ModeEnum Mode { get; set; }

        public List<SysViewItemVM> AllItems
        {
            get { return _allItems; }
        }
        /// <summary>
        /// Clears the flat list, then wraps each model in a view model in input order; an item with
        /// a negative ParentId also becomes a root. For example, a folder with ParentId -1 is
        /// listed as a root, while its child with ParentId 5 appears only in AllItems.
        /// </summary>
        public void Initialize(IEnumerable<SysViewItem> items)
        {
            _allItems.Clear();
            foreach (SysViewItem item in items)
            {
                SysViewItemVM svmodel = new SysViewItemVM(item, _allItems, Mode);
                _allItems.Add(svmodel);
                if (item.ParentId < 0)
                    this.Add(svmodel);
            }
        }
        /// <summary>
        /// Builds new view models over the given items' Model objects with this source's Mode, so
        /// the items here are distinct instances from the ones passed in.
        /// </summary>
        public void Initialize(IEnumerable<SysViewItemVM> items)
        {
            _allItems.Clear();
            foreach (SysViewItemVM i in items)
            {
                SysViewItemVM svmodel = new SysViewItemVM(i.Model, _allItems, Mode);
                _allItems.Add(svmodel);
                if (i.Model.ParentId < 0)
                    this.Add(svmodel);
            }
        }
        public SysViewItemVM FindSysViewItem(SysViewItemType type, int id)
        {
            // Searches the whole flat list through the static helper on SysViewItemVM, passing the
            // item type and id.
            return SysViewItemVM.FindSysViewItem(_allItems, type, id, 0);

        }
    }
}
