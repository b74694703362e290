/*
 * Code-behind for a WPF user control whose whole layout is declared in its paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables
{
    /// <summary>
    /// Interaction logic for Options_Results_T_Test_Independent_byVariables.xaml
    /// </summary>
    public partial class Options_Results : UserControl
    {
        public Options_Results()
        {
            // Without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
