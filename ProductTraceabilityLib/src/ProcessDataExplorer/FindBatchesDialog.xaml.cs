using System.Windows;

namespace ProcessDataExplorer
{
    /// <summary>
    /// Hosts FindBatchesUserControl; the caller sets a FindBatches view model as DataContext, whose
    /// OK and Cancel commands close this window with the matching DialogResult.
    /// </summary>
    public partial class FindBatchesDialog : Window
    {
        public FindBatchesDialog()
        {
            this.InitializeComponent();
        }
    }
}
