/*
 * UserControl code-behind with a constructor that only calls InitializeComponent; nothing else is
 * defined.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for quick_results_frequencytables.xaml
	/// </summary>
    public partial class Quick_Results : UserControl
    {
        public Quick_Results()
        {
            this.InitializeComponent();
        }
    }
}
