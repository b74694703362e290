using System.Windows;

namespace ProcessDataExplorer
{
    /// <summary>
    /// Single batch picker; its view model (SelectSingleBatchViewModel) is set as DataContext by the caller.
    /// </summary>
    public partial class SelectSingleBatchWindow : Window
    {
        public SelectSingleBatchWindow()
        {
            this.InitializeComponent();
        }
    }
}
