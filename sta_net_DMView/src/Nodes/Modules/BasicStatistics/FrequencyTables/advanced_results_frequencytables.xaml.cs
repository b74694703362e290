/*
 * UserControl code-behind whose constructor only loads its XAML layout; no other logic lives in
 * this class.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for advanced_results_frequencytables.xaml
	/// </summary>
    public partial class Advanced_Results : UserControl
    {
        public Advanced_Results()
        {
            this.InitializeComponent();
        }
    }
}
