/*
 * Code-behind for a user control that only loads its markup and holds no state.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
    /// <summary>
    /// Interaction logic for Correlations_results_onewayanova.xaml
    /// </summary>
    public partial class Correlations_Results : UserControl
    {
        public Correlations_Results()
        {
            // Creates the markup's elements; named ones exist only after this returns.
            InitializeComponent();
        }
    }
}
