/*
 * Code-behind for a WPF user control; the paired XAML supplies all of its layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis
{
    /// <summary>
    /// Interaction logic for Loadings_Results.xaml
    /// </summary>
    public partial class Loadings_Results : UserControl
    {
        public Loadings_Results()
        {
            // Creates that layout.
            InitializeComponent();
        }
    }
}
