/*
 * Builds a user control from its paired XAML markup; the class adds no members, handlers or state
 * of its own.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Dependent
{
    /// <summary>
    /// Interaction logic for Options_Results.xaml
    /// </summary>
    public partial class Options_Results : UserControl
    {
        public Options_Results()
        {
            // Loads the paired XAML into this instance, so any code added later must come after
            // it.
            InitializeComponent();
        }
    }
}
