/*
 * Code-behind for a WPF user control with no logic of its own; its layout comes entirely from its
 * XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterPlotsWithBoxPlots2DAdvanced.xaml
    /// </summary>
    public partial class ScatterPlotsWithBoxPlots2DAdvanced : UserControl
    {
        public ScatterPlotsWithBoxPlots2DAdvanced() 
        {
            InitializeComponent();
        }
    }
}
