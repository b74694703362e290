using System.Windows;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for RangePlots2D.xaml
    /// </summary>
    public partial class RangePlots2D : WindowBaseForNode {
        /// <summary>
        /// Builds the window's element tree from RangePlots2D.xaml; fields named in that markup
        /// stay null until this runs.
        /// </summary>
        public RangePlots2D() {
            InitializeComponent();
        }
    }
}
