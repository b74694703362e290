/*
 * User control in the descriptive statistics module whose constructor only loads its paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Robust_Results : System.Windows.Controls.UserControl
    {
        public Robust_Results()
        {
            InitializeComponent();
        }
    }
}
