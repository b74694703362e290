/*
 * Code-behind for a WPF user control whose content is declared entirely in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis
{
    /// <summary>
    /// Interaction logic for Explainedvariance_Results.xaml
    /// </summary>
    public partial class Explainedvariance_Results_FactorAnalysis : UserControl
    {
        public Explainedvariance_Results_FactorAnalysis()
        {
            // The build generates this method, which parses the markup.
            InitializeComponent();
        }
    }
}
