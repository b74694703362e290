/*
 * Code-behind for a UserControl. Its constructor just calls InitializeComponent, so all content
 * comes from the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for box-whiskeroptions_results_frequencytables.xaml
	/// </summary>
    public partial class Box_WhiskerOptions_Results : UserControl
    {
        public Box_WhiskerOptions_Results()
        {
            this.InitializeComponent();
        }
    }
}
