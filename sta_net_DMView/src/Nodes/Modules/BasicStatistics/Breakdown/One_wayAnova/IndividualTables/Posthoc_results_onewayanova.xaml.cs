/*
 * Code-behind for a user control that adds no behavior; its constructor only loads the markup.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
    /// <summary>
    /// Interaction logic for Posthoc_results_onewayanova.xaml
    /// </summary>
    public partial class Posthoc_Results : UserControl
    {
        public Posthoc_Results()
        {
            // Without this call no elements from the markup are created.
            InitializeComponent();
        }


    }
}
