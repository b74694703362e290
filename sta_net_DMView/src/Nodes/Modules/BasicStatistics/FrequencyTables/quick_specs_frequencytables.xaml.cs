/*
 * The constructor just loads this UserControl's XAML content; the class holds no state or
 * handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for quick_specs_frequencytables.xaml
	/// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            this.InitializeComponent();
        }
    }
}
