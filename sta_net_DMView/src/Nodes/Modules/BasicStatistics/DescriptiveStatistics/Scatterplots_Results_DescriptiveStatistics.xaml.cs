/*
 * User control for descriptive statistics scatterplots. Its constructor loads its paired XAML
 * markup and holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Scatterplots_Results : System.Windows.Controls.UserControl
    {
        public Scatterplots_Results()
        {
            InitializeComponent();
        }
    }
}
