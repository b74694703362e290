/*
 * Code-behind for a user control; everything it shows is declared in markup, and the class holds
 * no state.
 */
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.Non_factorialtables
{
    /// <summary>
    /// Interaction logic for Robust_results_non_factortables.xaml
    /// </summary>
    public partial class Robust_Results : UserControl
    {
        public Robust_Results()
        {
            // Creates the declared child elements for this instance.
            InitializeComponent();
        }
    }
}
