/*
 * Code-behind for a WPF user control laid out entirely in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis
{
    /// <summary>
    /// Interaction logic for Quick_Specs.xaml
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            // Builds the control when it is constructed.
            InitializeComponent();
        }
    }
}
