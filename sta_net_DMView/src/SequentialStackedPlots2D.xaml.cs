using System.Windows;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for SequentialStackedPlots2D.xaml
    /// </summary>
    public partial class SequentialStackedPlots2D : WindowBaseForNode {
        /// <summary>
        /// All setup for this window comes from its XAML, so this constructor only loads that
        /// markup.
        /// </summary>
        public SequentialStackedPlots2D() {
            // Named elements are null until this call returns.
            InitializeComponent();
        }
    }
}
