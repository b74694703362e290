/*
 * View model for the batch search dialog. It holds a date range, runs a search for the unit
 * operation selected in the LaunchTraceabilityViewModel singleton, and exposes the batches it
 * finds for a list to show. OnFindBatches clears the current results, marks the search as running
 * and passes HandleFindBatches to the service as its callback. That callback ends the running
 * state and either reports the error or replaces AllBatches. The list's code-behind writes the
 * user's picks into SelectedBatches, while the OK and Cancel commands only raise
 * event_HandleCommands and leave closing the dialog to the subscriber.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using BatchGenealogy.Web;
using PTResourceLib;

namespace ProcessDataExplorer.ViewModel
{
    public class FindBatches : ViewModelBase
    {
        /// <summary>
        /// Sent as the first element of the event's argument array so the subscriber can tell OK
        /// from Cancel.
        /// </summary>
        public enum CommandTye
        {
            OK = 1,
            Cancel = 2
        }
        // ------------------------------------------------------
        // Constructors
        // ------------------------------------------------------
        public FindBatches(bool bMultiSelect)
        {
            FindBatchesComand = new MVVMHelpers.RelayCommand(OnFindBatches);
            OKComand = new MVVMHelpers.RelayCommand(OnOK);
            CancelComand = new MVVMHelpers.RelayCommand(OnCancel);
            _allBatches = new ObservableCollection<Batch>();
            // With multi-select, the list uses Extended mode and can pick several batches;
            // otherwise only one can be picked.
            ListSelectionMode = bMultiSelect ? SelectionMode.Extended : SelectionMode.Single;
        }
        // ------------------------------------------------------
        // Properties
        // ------------------------------------------------------
        public SelectionMode ListSelectionMode { get; set; }
        /// <summary>
        /// Both defaults are taken when the instance is created, so each new dialog searches the
        /// three months up to that moment. For example, an instance created at time T searches from
        /// T minus three months to T.
        /// </summary>
        private DateTime m_ToDateTime = DateTime.Now;
        private DateTime m_FromDateTime = DateTime.Now.AddMonths(-3);
        public DateTime FromDateTime
        {
            get
            {
                return m_FromDateTime; 
            }
            set 
            { 
                m_FromDateTime = value;
                RaisePropertyChanged("FromDateTime");
            }
        }
        public DateTime ToDateTime
        {
            get
            {
                return m_ToDateTime;
            }
            set
            {
                m_ToDateTime = value;
                RaisePropertyChanged("ToDateTime");
            }
        }
       
        private  bool m_IsFindingBatches = false;
        public bool IsFindingBatches 
        {
            get 
            {
                return m_IsFindingBatches;
            }
            set 
            {
                m_IsFindingBatches = value;
                RaisePropertyChanged("IsFindingBatches");
            }
        }
        public LaunchTraceabilityViewModel ViewModel { get { return LaunchTraceabilityViewModel.GetInstance(); } }
        /// <summary>
        /// Reads the singleton's SelectedUnitOp, so a unit operation must be selected before the
        /// title is read.
        /// </summary>
        public string MyTitle { get { return String.Format(PTLib.FindBatches, ViewModel.SelectedUnitOp.Model.Name); } }
        public ProcessDataExplorer.MVVMHelpers.RelayCommand FindBatchesComand { get; private set; }
        public ProcessDataExplorer.MVVMHelpers.RelayCommand OKComand { get; private set; }
        public ProcessDataExplorer.MVVMHelpers.RelayCommand CancelComand { get; private set; }
        private System.Collections.Generic.List<Batch> m_SelectedBatches = new System.Collections.Generic.List<Batch>();
        public System.Collections.Generic.List<Batch> SelectedBatches
        { 
            get
            {
                return m_SelectedBatches;
            }
            set
            {
                m_SelectedBatches = value;
                RaisePropertyChanged("SelectedBatches");
            }
        }
        private ObservableCollection<Batch> _allBatches;
        public ObservableCollection<Batch> AllBatches
        {
            get { return _allBatches; }
            set 
            { 
                _allBatches = value;
                RaisePropertyChanged("AllBatches");
                
            }
        }
        // ------------------------------------------------------
        // Methods
        // ------------------------------------------------------
        private void OnFindBatches(object sender)
        {
            try
            {
                // Old results are cleared first, so the list is empty while the search runs.
                // IsFindingBatches stays true until the callback or the catch below resets it.
                _allBatches.Clear();
                IsFindingBatches = true;
                ViewModel.Service.FindBatches(ViewModel.SelectedUnitOp.Model.Id,
                                              FromDateTime, ToDateTime, HandleFindBatches);
            }
            catch (Exception ex)
            {
                IsFindingBatches = false;
                System.Windows.MessageBox.Show(string.Format(PTLib.ErrorOccured, ex.Message));
            }
        }
        /// <summary>
        /// Callback for the service search. When e is set, result is not used and AllBatches keeps
        /// the collection that was cleared.
        /// </summary>
        private void HandleFindBatches(System.Collections.Generic.IEnumerable<Batch> result, Exception e)
        {
            IsFindingBatches = false;
            if (e != null)
            {
                System.Windows.MessageBox.Show(string.Format(PTLib.ErrorOccured, e.Message));
            }
            else
            {                
                // A new collection is assigned instead of filling the old one, so the setter's
                // AllBatches notification rebinds the list.
                AllBatches = new System.Collections.ObjectModel.ObservableCollection<Batch>(result);
                if (AllBatches.Count == 0)
                {
                    System.Windows.MessageBox.Show(PTLib.NoBatchesFound2);
                }
            }
        }
        public event EventHandler event_HandleCommands;
        private void OnOK(object sender)
        {
            if (event_HandleCommands != null)
            {
                // The array packs the command type and this view model, and the subscriber reads
                // element zero. Sender is the command parameter, which the subscriber uses to find
                // the window.
                event_HandleCommands(sender,
                    new Helpers.CustomEventArgs(new object[] { CommandTye.OK, this }));
            }
        }
        private void OnCancel(object sender)
        {
            if (event_HandleCommands != null)
            {
                event_HandleCommands(sender,
                    new Helpers.CustomEventArgs(new object[] { CommandTye.Cancel, this }));
            }
        }
    }
}
