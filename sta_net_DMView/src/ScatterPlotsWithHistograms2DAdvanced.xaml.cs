/*
 * WPF user control backed only by XAML; InitializeComponent must run in the constructor before any
 * named element is used.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterPlotsWithHistograms2DAdvanced.xaml
    /// </summary>
    public partial class ScatterPlotsWithHistograms2DAdvanced : UserControl
    {
        public ScatterPlotsWithHistograms2DAdvanced() 
        {
            InitializeComponent();
        }
    }
}
