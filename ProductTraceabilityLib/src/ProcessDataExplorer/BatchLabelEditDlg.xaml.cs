using System.Windows;

namespace ProcessDataExplorer
{
    /// <summary>
    /// Edits the title label of the genealogy diagram; the caller reads textBox1 after OK.
    /// </summary>
    public partial class BatchLabelEditDlg : Window
    {
        public BatchLabelEditDlg()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
