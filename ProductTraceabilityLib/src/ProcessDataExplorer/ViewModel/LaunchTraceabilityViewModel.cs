/*
 * Process-wide singleton that holds the launch screen's choices: one checked unit operation,
 * either a batch list or a date range, and which application to run. Init must be called once
 * before use; it starts loading the unit operation folder tree and blocks until the service
 * callback signals a ManualResetEvent. Each setter that feeds these choices calls UpdateCanRun,
 * which recomputes CanRun from the current selection mode and inputs. OnFindBatches opens a modal
 * search dialog backed by a FindBatches view model; its OK or Cancel event closes the dialog, and
 * a true result copies the selected batches back here.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using BatchGenealogy.Web;
using ProcessDataExplorer.Helpers;
using ProcessDataExplorer.Model;
using ProcessDataExplorer.View;
using PTResourceLib;

namespace ProcessDataExplorer.ViewModel
{
    public class LaunchTraceabilityViewModel : ViewModelBase
    {
        /// <summary>
        /// Decides which inputs UpdateCanRun checks: the batch text, or both dates.
        /// </summary>
        public enum SelectionModeEnum
        {
            SelectionByBatch = 0,
            SelectionByDate = 1
        }
        public enum ApplicationToRunEnum
        {
            ProcessDataExplorer = 0,
            ProductTreeViewer = 1
        }

        private LaunchTraceabilityViewModel()
        {
        }
        // ------------------------------------------------------
        // Data members
        // ------------------------------------------------------
        private System.Threading.ManualResetEvent _event;
        private Exception _exception;
        /// <summary>
        /// Shared instance handed out by GetInstance. ReleaseInstance clears it, so the next call
        /// builds a fresh object that needs Init again.
        /// </summary>
        private static LaunchTraceabilityViewModel _instance;
        private IBatchGenealogyServiceProxy _service;
        // ------------------------------------------------------
        // Methods
        // ------------------------------------------------------
        public static LaunchTraceabilityViewModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LaunchTraceabilityViewModel();
            }
            return _instance;
        }
        public static void ReleaseInstance()
        {
            _instance = null;
        }
        public bool AllowMultiSelect { get; set; }
        /// <summary>
        /// Runs only while _service is null, so repeated calls on the same instance do nothing. The
        /// event is created before GetSysViewItems because the callback sets it. WaitOne then holds
        /// this thread until the folders have loaded or failed, and any exception handed to the
        /// callback is rethrown here.
        /// </summary>
        public void Init(IBatchGenealogyServiceProxy service, bool bSysViewAlphabeticalDefault)
        {
            if (_service == null)
            {
                SysViewAlphabeticalDefault = bSysViewAlphabeticalDefault;
                AllowMultiSelect = true;
                _service = service;
                _exception = null;
                // Folders
                _event = new ManualResetEvent(false);
                UnitOpFolders = new SysViewHierarchicalDataSource(
                    ModeEnum.UnitOperationMode);
                _service.GetSysViewItems(HandleGetUnitOperationFolders);
                // Selected Batches
                _selected_batches = null;
                _selected_batches_text = null;
                // Selected Unit Operation
                SelectedUnitOp = null;
                // Handle Commands
                FindBatchesComand = new MVVMHelpers.RelayCommand(OnFindBatches);
                RunCommand = new MVVMHelpers.RelayCommand(OnRun);
                _event.WaitOne();
                _event.Close();
                _event = null;

                if (_exception != null)
                {
                    throw _exception;
                }
            }
        }
        public string MyTitle { get { return PTLib.ProductTraceability; } } 
        public bool SysViewAlphabeticalDefault { get; set; } 
        public SysViewHierarchicalDataSource UnitOpFolders { get; set; }
        public const string SelectedUnitOpPropertyName = "SelectedUnitOp";
        private SysViewItemVM _selectedUnitOp = null;
        public SysViewItemVM SelectedUnitOp
        {
            get
            {
                return _selectedUnitOp;
            }
            set
            {
                _selectedUnitOp = value;
                RaisePropertyChanged(SelectedUnitOpPropertyName);
            }
        }
        public IBatchGenealogyServiceProxy Service { get { return _service; } } 
        public MVVMHelpers.RelayCommand FindBatchesComand { get; private set; }
        public MVVMHelpers.RelayCommand RunCommand { get; private set; }
        public const string SelectedBatchesTextPropertyName = "SelectedBatchesText";
        private string _selected_batches_text = null;
        public string SelectedBatchesText
        {
            get
            {
                // Null is read as an empty string, so UpdateCanRun can test Length without a null
                // check.
                return _selected_batches_text != null ? _selected_batches_text : "";
            }
            set
            {
                // Dropping the parsed list makes SelectedBatches rebuild from this text on its
                // next read.
                _selected_batches = null;
                _selected_batches_text = value;
                RaisePropertyChanged(SelectedBatchesTextPropertyName);
                UpdateCanRun();   
            }
        }
        private List<Batch> _selected_batches = null;
        public List<Batch> SelectedBatches
        {
            get
            {
                // With no stored list, the text is split by Support.StringToList and each piece is
                // wrapped in a new Batch. The result is not kept, so every read builds a new list.
                if( _selected_batches == null )
                {
                    // build the list
                    List<string> list = Support.StringToList(SelectedBatchesText);
                    List<Batch> b_list = new List<Batch>();
                    foreach (string str in list)
                    {
                        b_list.Add(new Batch(str));
                    }
                    return b_list;
                }
                return _selected_batches;
            }
            set
            {
                // The text is built from each batch's DisplayText, joined by Support.ListToString.
                // Assigning null clears both the list and the text. Only the text property's
                // change is raised.
                _selected_batches = value;
                _selected_batches_text = null;
                if (_selected_batches != null)
                {
                    List<string> list = new List<string>();
                    foreach (Batch batch in _selected_batches)
                    {
                        list.Add(batch.DisplayText);
                    }
                    _selected_batches_text = Support.ListToString(list);
                }
                RaisePropertyChanged(SelectedBatchesTextPropertyName);
                UpdateCanRun();   
            }
        }
        public const string FromDatePropertyName = "FromDate";
        private DateTime? _fromDate = null;
        public DateTime? FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                // Equal values return early, so no notification is raised and CanRun is not
                // recomputed.
                if (_fromDate == value)
                {
                    return;
                }
                _fromDate = value;
                RaisePropertyChanged(FromDatePropertyName);
                UpdateCanRun();
            }
        }
        public const string ToDatePropertyName = "ToDate";
        private DateTime? _toDate = null;
        public DateTime? ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                if (_toDate == value)
                {
                    return;
                }
                _toDate = value;
                RaisePropertyChanged(ToDatePropertyName);
                UpdateCanRun();
            }
        }
        public const string CanRunPropertyName = "CanRun";
        private bool _can_run = false;
        private bool _is_running;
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
        /// Starts from true and lets each failed check clear it: no unit operation, empty batch
        /// text in batch mode, a missing date in date mode, or a run in progress. For example, date
        /// mode with a unit operation selected, FromDate set and ToDate null gives false.
        /// </summary>
        private void UpdateCanRun()
        {
            bool can_run = true;
            if (SelectedUnitOp == null)
            {
                can_run = false;
            }
            if (this.SelectionMode == SelectionModeEnum.SelectionByBatch)
            {
                if (this.SelectedBatchesText.Length == 0)
                {
                    can_run = false;
                }
            }
            else if (this.SelectionMode == SelectionModeEnum.SelectionByDate)
            {
                if (!this.FromDate.HasValue || !this.ToDate.HasValue)
                {
                    can_run = false;
                }
            }
            if (_is_running)
            {
                can_run = false;
            }
            this.CanRun = can_run;
        }
        public const string SelectionModePropertyName = "SelectionMode";
        private SelectionModeEnum _selectionMode = SelectionModeEnum.SelectionByBatch;
        public SelectionModeEnum SelectionMode
        {
            get
            {
                return _selectionMode;
            }
            set
            {
                if (_selectionMode == value)
                {
                    return;
                }
                _selectionMode = value;
                RaisePropertyChanged(SelectionModePropertyName);
                UpdateCanRun();
            }
        }
        public const string ApplicationToRunPropertyName = "ApplicationToRun";
        private ApplicationToRunEnum _applicationToRun = ApplicationToRunEnum.ProcessDataExplorer;
        public ApplicationToRunEnum ApplicationToRun
        {
            get
            {
                return _applicationToRun;
            }
            set
            {
                if (_applicationToRun == value)
                {
                    return;
                }
                _applicationToRun = value;
                RaisePropertyChanged(ApplicationToRunPropertyName);
            }
        }
        /// <summary>
        /// Makes the newly checked unit operation the selection. Going from unchecked to checked or
        /// indeterminate unchecks the previous item and selects this one. Going from checked or
        /// indeterminate to unchecked clears the selection. A change from indeterminate to checked
        /// matches neither branch and only recomputes CanRun.
        /// </summary>
        public void OnSysViewItemChecked(SysViewItemVM item, bool? old_state, bool? new_state)
        {
            if (old_state == false && new_state != false)
            {
                if (SelectedUnitOp != null && SelectedUnitOp != item)
                {
                    SelectedUnitOp.CheckState = false;
                }
                // Assigned after the old item is unchecked, so item ends up selected even if that
                // uncheck clears the selection along the way.
                SelectedUnitOp = item;
            }
            else if (old_state != false && new_state == false)
            {
                SelectedUnitOp = null;
            }
            UpdateCanRun();
        }
        /// <summary>
        /// Stores the outcome and sets the event even on failure, so Init stops waiting and can
        /// rethrow ex.
        /// </summary>
        private void HandleGetUnitOperationFolders(IEnumerable<BatchGenealogy.Web.SysViewItem> result, Exception ex)
        {
            if (ex == null)
            {
                UnitOpFolders.Initialize(result);
            }
            _exception = ex;
            _event.Set();
        }
        public SysViewItemVM FindFolder(int id)
        {
            return UnitOpFolders.FindSysViewItem(SysViewItemType.Folder, id);
        }
        private void OnFindBatches(object sender)
        {
            FindBatchesDialog dlg = new FindBatchesDialog();
            // AllowMultiSelect decides whether the dialog's list uses Extended or Single
            // selection.
            FindBatches vmFindBatches = new FindBatches(this.AllowMultiSelect);
            vmFindBatches.event_HandleCommands += new EventHandler(vmFindBatches_event_HandleCommands);
            dlg.DataContext = vmFindBatches;
            // Without a sender, the dialog opens with no owner window.
            if( sender != null )
            {
                dlg.Owner = Support.FindParent<Window>((FrameworkElement)sender);
            }
            // ShowDialog blocks until vmFindBatches_event_HandleCommands sets DialogResult and
            // closes the window. Only a true result copies the selection back.
            bool? rslt = dlg.ShowDialog();

            if( rslt.HasValue && rslt.Value == true )
            {
               OnOKDialog(vmFindBatches);
            }
        }

        internal void OnOKDialog(FindBatches vmFindBatches)
        {
            // A null list leaves the current choice unchanged. Otherwise the batches replace any
            // typed text and the mode switches to batch selection, with each setter recomputing
            // CanRun.
            if (vmFindBatches.SelectedBatches == null)
            {
                return;
            }
            this.SelectedBatches = vmFindBatches.SelectedBatches;
            this.SelectionMode = SelectionModeEnum.SelectionByBatch;
        }

        /// <summary>
        /// Sender is the command parameter from FindBatches and must be a FrameworkElement inside
        /// the dialog; if no enclosing window is found, nothing is closed. Element zero of the
        /// argument array decides whether ShowDialog returns true or false.
        /// </summary>
        private void vmFindBatches_event_HandleCommands(object sender, EventArgs e)
        {
            Window parentWindow = Support.FindParent<Window>((FrameworkElement)sender);
            if (parentWindow == null)
            {
                return;
            }
            if (e is Helpers.CustomEventArgs)
            {
                Helpers.CustomEventArgs ce = e as Helpers.CustomEventArgs;
                if (ce.Argument != null && ce.Argument is object[])
                {
                    if ((FindBatches.CommandTye)((object[])ce.Argument)[0] == FindBatches.CommandTye.OK)
                    {
                        parentWindow.DialogResult = true;
                    }
                    else
                    {
                        parentWindow.DialogResult = false;
                    }
                }
            }
            parentWindow.Close();
        }
        /// <summary>
        /// Detaches itself from the dialog's Closed event, then copies the selection back when the
        /// dialog's result is true.
        /// </summary>
        void dlg_Closed(object sender, EventArgs e)
        {
            (sender as FindBatchesDialog).Closed -= new EventHandler(dlg_Closed);
            FindBatchesDialog dlg = sender as FindBatchesDialog;
            FindBatches vmFindBatches = (FindBatches)dlg.DataContext;
            if( dlg.DialogResult == true )
            {
                OnOKDialog(vmFindBatches);
            }
        }
        /// <summary>
        /// Sender must be a FrameworkElement inside a window; that window gets DialogResult true
        /// and is then closed.
        /// </summary>
        private void OnRun(object sender)
        {
            Window parentWindow = Support.FindParent<Window>((FrameworkElement)sender);
            parentWindow.DialogResult = true;
            parentWindow.Close();
        }
    }
}
