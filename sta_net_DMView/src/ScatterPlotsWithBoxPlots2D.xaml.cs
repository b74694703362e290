/*
 * Code-behind for a window derived from WindowBaseForNode; the constructor only loads the XAML
 * layout and adds no behavior of its own.
 */
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for ScatterPlotsWithBoxPlots2D.xaml
    /// </summary>
    public partial class ScatterPlotsWithBoxPlots2D : WindowBaseForNode
    {
        public ScatterPlotsWithBoxPlots2D() {
            InitializeComponent();
        }
    }
}
