/*
 * Builds a user control from its paired XAML markup; the class adds no members, handlers or state
 * of its own.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables
{
    /// <summary>
    /// Interaction logic for Quick_Specs.xaml
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            // Loads the paired XAML into this instance, so it must stay the constructor's first
            // step.
            InitializeComponent();
        }
    }
}
