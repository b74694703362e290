/*
 * Plain UserControl code-behind: the constructor loads the XAML layout, and this class adds no
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for options_results_frequencytables.xaml
	/// </summary>
    public partial class Options_Results : UserControl
    {
        public Options_Results()
        {
            this.InitializeComponent();
        }
    }
}
