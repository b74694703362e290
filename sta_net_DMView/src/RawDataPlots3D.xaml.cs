using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for RawDataPlots3D.xaml
    /// </summary>
    public partial class RawDataPlots3D : WindowBaseForNode {
        /// <summary>
        /// Builds the RawDataPlots3D.xaml tree; named elements are only usable after this line.
        /// </summary>
        public RawDataPlots3D() {
            InitializeComponent();
        }
    }
}
