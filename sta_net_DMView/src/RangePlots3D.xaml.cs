using System.Windows;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for RangePlots3D.xaml
    /// </summary>
    public partial class RangePlots3D : WindowBaseForNode
    {
        /// <summary>
        /// All setup for this node window lives in the XAML, so this constructor only loads it.
        /// </summary>
        public RangePlots3D()
        {
            // Any code added here that touches named elements must come after this call.
            InitializeComponent();
        }
    }
}
