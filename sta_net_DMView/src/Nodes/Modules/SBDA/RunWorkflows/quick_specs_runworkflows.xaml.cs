/*
 * Code-behind for a user control that copies two selections into the RunWorkflowsSpecifications
 * view model taken from its DataContext. The models list selection is stored as an index, and the
 * sink/source combo box selection as the chosen item's text. Neither is stored while no such view
 * model is set.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows
{
    /// <summary>
    /// Interaktionslogik für Quick_Specs_RunWorkflows.xaml
    /// </summary>
    public partial class Quick_Specs_RunWorkflows : UserControl
    {
        // Get view model.
        private RunWorkflowsSpecifications thisViewModel
        {
            // Yields null when there is no DataContext or it is of another type, and re-reads
            // DataContext on every access.
            get
            {
                if (this.DataContext != null)
                {
                    return this.DataContext as RunWorkflowsSpecifications;
                }
                return null;
            }
        }

        public Quick_Specs_RunWorkflows()
        {
            InitializeComponent();
        }

        private void ModelsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView listView = (ListView)sender;

            var item = listView.SelectedItem;
            // The index comes from the generated row container, and nothing is written if no
            // container is found. For example, picking the third row sets Models_SelectedIndex to
            // 2.
            var listViewItem = (ListViewItem)listView.ItemContainerGenerator.ContainerFromItem(item);
            if (listViewItem != null && thisViewModel != null)
            {
                thisViewModel.Models_SelectedIndex = listView.ItemContainerGenerator.IndexFromContainer(listViewItem);
            }
        }

        private void SinkSourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;

            var item = comboBox.SelectedItem;
            // The cast expects the combo box's items to be ComboBoxItem containers, whose Content
            // is then stored as a string.
            var comboBoxItem = (ComboBoxItem)comboBox.ItemContainerGenerator.ContainerFromItem(item);
            if (comboBoxItem != null && thisViewModel != null)
            {
                thisViewModel.SinkSourceSelectedItem = comboBoxItem.Content.ToString();
            }
        }

    }
}
