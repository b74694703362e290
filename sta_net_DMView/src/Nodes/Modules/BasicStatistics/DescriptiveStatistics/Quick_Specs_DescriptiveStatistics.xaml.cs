/*
 * User control whose constructor loads its paired XAML markup. It shares its name with the
 * crosstabulation Quick_Specs.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Quick_Specs : System.Windows.Controls.UserControl
    {
        public Quick_Specs()
        {
            InitializeComponent();
        }
    }
}
