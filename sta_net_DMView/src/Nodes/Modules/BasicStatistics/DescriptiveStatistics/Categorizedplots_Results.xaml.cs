/*
 * Code-behind for a WPF user control; its constructor calls InitializeComponent, which builds the
 * control's elements from its XAML markup.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    /// <summary>
    /// Interaction logic for Categorizedplots_Results.xaml
    /// </summary>
    public partial class Categorizedplots_Results : UserControl
    {
        public Categorizedplots_Results()
        {
            this.InitializeComponent();
        }

    }
}
