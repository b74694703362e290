using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterPlots3D.xaml
    /// </summary>
    public partial class ScatterPlots3D : WindowBaseForNode
    {
        /// <summary>
        /// This node window has no code-side setup; everything comes from ScatterPlots3D.xaml.
        /// </summary>
        public ScatterPlots3D() 
        {
            // Must stay first, because named elements are null until the markup loads.
            InitializeComponent();
        }
    }
}
