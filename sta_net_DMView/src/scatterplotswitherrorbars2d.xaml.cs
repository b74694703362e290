/*
 * Code-behind for ScatterPlotsWithErrorBars2D; its constructor only loads the XAML-defined layout
 * and adds no further window logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for Scatterplotswitherrorbars2D.xaml
    /// </summary>
    public partial class ScatterPlotsWithErrorBars2D : WindowBaseForNode
    {
        public ScatterPlotsWithErrorBars2D()
        {
            InitializeComponent();
        }
    }
}
