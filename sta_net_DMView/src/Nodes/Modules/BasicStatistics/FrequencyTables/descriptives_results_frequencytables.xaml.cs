/*
 * UserControl whose code-behind holds nothing beyond the constructor, which builds the
 * XAML-defined controls.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for descriptives_results_frequencytables.xaml
	/// </summary>
    public partial class Descriptives_Results : UserControl
    {
        public Descriptives_Results()
        {
            this.InitializeComponent();
        }
    }
}
