using System.Windows;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// The global settings window: its DataContext is a copy of the dialog's GlobalSettings, which
    /// the model keeps when the window closes with OK.
    /// </summary>
    public partial class GlobalSettings : WpfControlLibrary.WindowBase
    {
        public GlobalSettings()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
