/*
 * Code-behind for a user control with no logic of its own; its content comes wholly from markup.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
    /// <summary>
    /// Interaction logic for Anova_results_onewayanova.xaml
    /// </summary>
    public partial class ANOVA_Results : UserControl
    {
        public ANOVA_Results()
        {
            // Loads that markup content for this instance.
            InitializeComponent();
        }
    }
}
