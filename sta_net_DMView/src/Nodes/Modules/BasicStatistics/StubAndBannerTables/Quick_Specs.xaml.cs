/*
 * Builds a user control from its paired XAML markup; all of its content and layout come from that
 * markup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.StubAndBannerTables
{
    /// <summary>
    /// Interaction logic for Quick_Specs.xaml
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            // Loads the paired XAML into this instance, so any code added later must come after
            // it.
            InitializeComponent();
        }
    }
}
