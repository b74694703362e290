/*
 * WPF user control whose constructor loads its XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices
{
    public partial class Options_Results : UserControl
    {
        public Options_Results()
        {
            InitializeComponent();
        }
    }
}
