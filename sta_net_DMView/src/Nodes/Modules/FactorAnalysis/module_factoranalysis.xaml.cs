/*
 * Window class deriving from WindowBaseForNode whose content is defined by its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis
{
    /// <summary>
    /// Interaction logic for Module_FactorAnalysis.xaml
    /// </summary>
    public partial class Module_FactorAnalysis : WindowBaseForNode
    {
        public Module_FactorAnalysis()
        {
            // Loads that markup when the window is constructed.
            InitializeComponent();
        }
    }
}
