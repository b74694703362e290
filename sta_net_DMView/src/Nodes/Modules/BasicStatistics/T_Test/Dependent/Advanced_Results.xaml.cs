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
    /// Interaction logic for Advanced_Results.xaml
    /// </summary>
    public partial class Advanced_Results : UserControl
    {
        public Advanced_Results()
        {
            // Loads the paired XAML into this instance, so it must stay the constructor's first
            // step.
            InitializeComponent();
        }
    }
}
