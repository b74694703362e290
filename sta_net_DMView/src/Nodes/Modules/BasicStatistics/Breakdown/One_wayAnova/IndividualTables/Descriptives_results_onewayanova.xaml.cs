/*
 * Code-behind for a user control that only loads its markup; it defines no fields, events or
 * handlers.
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
    /// Interaction logic for Descriptives_results_onewayanova.xaml
    /// </summary>
    public partial class Descriptives_Results : UserControl
    {
        public Descriptives_Results()
        {
            // Loads the markup; any named elements in it can be used only after this call.
            InitializeComponent();
        }
    }
}
