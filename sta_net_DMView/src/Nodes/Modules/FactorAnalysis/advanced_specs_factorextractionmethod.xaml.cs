/*
 * Code-behind for a WPF user control defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis
{
    /// <summary>
    /// Interaction logic for Advanced_Specs_FactorExtractionMethod.xaml
    /// </summary>
    public partial class Advanced_Specs_FactorExtractionMethod : UserControl
    {
        public Advanced_Specs_FactorExtractionMethod()
        {
            // Any setup added here must come after this call, because this call assigns the named
            // elements.
            InitializeComponent();
        }
    }
}
