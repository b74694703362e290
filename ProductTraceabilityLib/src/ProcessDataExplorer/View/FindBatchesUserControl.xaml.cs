/*
 * Code-behind for the batch search list: when the list's selection changes, it copies the selected
 * Batch items into a new list and assigns it to FindBatches.SelectedBatches, so the view model
 * holds the current picks.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using BatchGenealogy.Web;
using ProcessDataExplorer.ViewModel;

namespace ProcessDataExplorer.View
{
    public partial class FindBatchesUserControl : UserControl
    {
        public FindBatchesUserControl()
        {
            InitializeComponent();
        }

        private void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext != null && DataContext is FindBatches)
            {
                FindBatches vm = DataContext as FindBatches;
                List<Batch> list = new List<Batch>();
                foreach (Batch batch in listBox.SelectedItems)
                {
                    list.Add(batch);
                };
                // Assigning a new list, rather than changing the old one in place, goes through
                // the setter, which raises the SelectedBatches change notification.
                vm.SelectedBatches = list;
            }
        }
    }
}
