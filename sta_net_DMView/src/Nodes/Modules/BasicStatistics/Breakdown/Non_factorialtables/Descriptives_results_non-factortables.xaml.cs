/*
 * Code-behind for a user control whose content and layout are declared entirely in its markup.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.Non_factorialtables
{
    /// <summary>
    /// Interaction logic for Descriptives_results_non_factortables.xaml
    /// </summary>
    public partial class Descriptives_Results : UserControl
    {
        public Descriptives_Results()
        {
            // Loads and builds the markup content; without this call the control stays empty.
            InitializeComponent();
        }
    }
}
