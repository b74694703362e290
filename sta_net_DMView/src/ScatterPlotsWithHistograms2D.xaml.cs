/*
 * Window derived from WindowBaseForNode whose constructor does nothing beyond loading the layout
 * declared in its XAML.
 */
using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterPlotsWithHistograms2D.xaml
    /// </summary>
    public partial class ScatterPlotsWithHistograms2D : WindowBaseForNode
    {
        public ScatterPlotsWithHistograms2D() 
        {
            InitializeComponent();
        }
    }
}
