/*
 * Code-behind for a window deriving from WindowBaseForNode; all of its content comes from the
 * paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables
{
    /// <summary>
    /// Interaction logic for Module_T_Test_Independent_byVariables.xaml
    /// </summary>
    public partial class Module : WindowBaseForNode
    {
        public Module()
        {
            // Builds the visual tree declared in the markup.
            InitializeComponent();
        }
    }
}
