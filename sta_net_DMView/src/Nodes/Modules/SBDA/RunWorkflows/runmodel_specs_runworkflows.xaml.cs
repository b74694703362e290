/*
 * Code-behind for a user control that writes the index of the row picked in a clusters list into
 * Clusters_SelectedIndex. That property belongs to the RunWorkflowsSpecifications view model held
 * in DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows
{
    /// <summary>
    /// Interaktionslogik für RunModel_Specs_RunWorkflows.xaml
    /// </summary>
    public partial class RunModel_Specs_RunWorkflows : UserControl
    {
        // Get view model.
        private RunWorkflowsSpecifications thisViewModel
        {
            // Yields null when DataContext is missing or of another type, which makes the handler
            // below skip the update.
            get
            {
                if (this.DataContext != null)
                {
                    return this.DataContext as RunWorkflowsSpecifications;
                }
                return null;
            }
        }

        public RunModel_Specs_RunWorkflows()
        {
            InitializeComponent();
        }

        private void ClustersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView listView = (ListView)sender;

            var item = listView.SelectedItem;
            // The index is taken from the row's generated container, so choosing the first row
            // stores 0. Nothing is stored when no container is found.
            var listViewItem = (ListViewItem)listView.ItemContainerGenerator.ContainerFromItem(item);
            if (listViewItem != null && thisViewModel != null)
            {
                thisViewModel.Clusters_SelectedIndex = listView.ItemContainerGenerator.IndexFromContainer(listViewItem);
            }
        }

    }
}
