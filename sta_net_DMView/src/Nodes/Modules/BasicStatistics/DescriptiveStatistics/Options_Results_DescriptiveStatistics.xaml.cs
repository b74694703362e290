/*
 * User control for descriptive statistics options whose constructor only loads its paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Options_Results : System.Windows.Controls.UserControl
    {
        public Options_Results()
        {
            InitializeComponent();
        }
    }
}
