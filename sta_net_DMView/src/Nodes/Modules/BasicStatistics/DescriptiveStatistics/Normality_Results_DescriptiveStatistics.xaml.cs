/*
 * User control in the descriptive statistics module whose constructor loads its paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics
{
    public partial class Normality_Results : System.Windows.Controls.UserControl
    {
        public Normality_Results()
        {
            // Elements declared in the markup exist only after InitializeComponent has run.
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
