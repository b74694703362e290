using System.Windows;

namespace ProcessDataExplorer
{
    /// <summary>
    /// Confirms a job submitted to the server; the caller opens the task status when checkBox1 is
    /// checked and the dialog returns true.
    /// </summary>
    public partial class RunOnServerConfirmationDlg : Window
    {
        public RunOnServerConfirmationDlg()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
