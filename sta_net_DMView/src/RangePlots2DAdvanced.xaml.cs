/*
 * Code-behind for a WPF user control whose whole layout is declared in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for RangePlots2DAdvanced.xaml
    /// </summary>
    public partial class RangePlots2DAdvanced : UserControl {
        public RangePlots2DAdvanced() {
            InitializeComponent();
        }
    }
}
