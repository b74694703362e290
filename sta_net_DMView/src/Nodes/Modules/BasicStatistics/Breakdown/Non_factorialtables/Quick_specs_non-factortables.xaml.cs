/*
 * Code-behind for a user control with no logic of its own; its elements and layout come from the
 * markup.
 */
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.Non_factorialtables
{
    /// <summary>
    /// Interaction logic for Quick_specs_non_factortables.xaml
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            // Builds the markup-defined element tree for this instance.
            InitializeComponent();
        }
    }
}
