/*
 * Dialog window whose OK and Cancel handlers set the public SaveSettings flag to true or false and
 * then close the window.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.WpfControlLibrary;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
    /// <summary>
    /// Interaction logic for BoxWhiskerTypeDialog_onewayanova.xaml
    /// </summary>
    public partial class BoxWhiskerTypeDialog : Window
    {
        public BoxWhiskerTypeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts false on a new instance; closing the window other than through the two buttons
        /// leaves it unchanged.
        /// </summary>
        public bool SaveSettings;

        private void Button_Click_OK(object sender, RoutedEventArgs e)
        {
            // Set before Close so the value is already final when the closing events run.
            SaveSettings = true;
            this.Close();
        }

        private void Button_Click_Cancel(object sender, RoutedEventArgs e)
        {
            SaveSettings = false;
            this.Close();
        }
    }
}
