/*
 * View model for a dialog that picks one batch from a list and shows its ID, start time and stop
 * time as name/value rows. Selecting a batch rebuilds the rows, and the OK command closes the
 * dialog with a true result.
 */
using BatchGenealogy.Web;
using ProcessDataExplorer.MVVMHelpers;
using ProcessTreeViewLib;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace ProcessDataExplorer
{
    public class SelectSingleBatchViewModel
    {
        private SelectSingleBatchWindow _window;
        private List<Batch> _batches;

        private Batch _selectedBatch = null;
        private ObservableCollection<StringPair> _nameValues = new ObservableCollection<StringPair>();

        public SelectSingleBatchViewModel(SelectSingleBatchWindow window, List<Batch> batches)
        {
            _window = window;
            _batches = batches;
            // An empty list leaves nothing selected and no rows.
            _selectedBatch = _batches.Count() > 0 ? _batches.First() : null;
            UpdateData();
        }

        public List<Batch> Batches
        {
            get { return _batches; }
        }

        public Batch SelectedBatch
        {
            get { return _selectedBatch; }
            set
            {
                // Re-selecting the same batch skips the rebuild.
                if (_selectedBatch == value)
                {
                    return;
                }
                _selectedBatch = value;
                UpdateData();
            }
        }

        public ObservableCollection<StringPair> NameValues
        {
            get { return _nameValues; }
        }

        private void AddNameValuePair(string name, object value)
        {
            // Rows with an empty name are skipped; a null value shows as an empty string.
            if (!string.IsNullOrEmpty(name))
            {
                _nameValues.Add(new StringPair(name, value != null ? value.ToString() : ""));
            }
        }

        private void UpdateData()
        {
            // The observable collection is cleared and refilled in place so bound views see the
            // change.
            _nameValues.Clear();

            if (_selectedBatch != null)
            {
                AddNameValuePair("Batch ID", _selectedBatch.CustomerBatchId);
                AddNameValuePair("Start Time", SelectedBatch.StartTime);
                AddNameValuePair("Stop Time", SelectedBatch.StopTime);
            }
        }

        private ICommand _okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                {
                    _okCommand = new RelayCommand((param) => DoOkCommand());
                }
                return _okCommand;
            }
        }

        private void DoOkCommand()
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and returns true to
            // the caller.
            _window.DialogResult = true;
        }
    }
}
