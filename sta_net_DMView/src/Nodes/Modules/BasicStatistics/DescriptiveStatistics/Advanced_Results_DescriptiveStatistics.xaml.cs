/*
 * User control for descriptive statistics whose constructor loads its paired XAML markup. Another
 * class named Advanced_Results exists in the crosstabulation namespace.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Advanced_Results : System.Windows.Controls.UserControl
    {
        public Advanced_Results()
        {
            InitializeComponent();
        }  
    }
}
