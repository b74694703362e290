/*
 * Code-behind for a user control whose whole content is declared in markup; the class has no
 * members besides its constructor.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
    /// <summary>
    /// Interaction logic for Options_results_onewayanova.xaml
    /// </summary>
    public partial class Options_Results : UserControl
    {
        public Options_Results()
        {
            // Builds that declared content.
            InitializeComponent();
        }
    }
}
