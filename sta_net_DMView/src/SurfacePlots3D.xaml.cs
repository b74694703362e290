using System.Windows;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for SurfacePlots3D.xaml
    /// </summary>
    public partial class SurfacePlots3D : WindowBaseForNode {
        public SurfacePlots3D() {
            // Loads SurfacePlots3D.xaml; named elements can be used only after this call.
            InitializeComponent();
        }
    }
}
