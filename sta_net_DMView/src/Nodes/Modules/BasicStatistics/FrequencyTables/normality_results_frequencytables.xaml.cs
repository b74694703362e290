/*
 * The constructor only runs InitializeComponent for this UserControl; the layout and any bindings
 * live in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for normality_results_frequencytables.xaml
	/// </summary>
    public partial class Normality_Results : UserControl
    {
        public Normality_Results()
        {
            this.InitializeComponent();
        }
    }
}
