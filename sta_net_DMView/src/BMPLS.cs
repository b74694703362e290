using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for BMPLS.xaml
    /// </summary>
    public partial class BMPLS : WindowBaseForNode {
        public BMPLS() {
            // Builds the window from its XAML; keep this ahead of any control access.
            InitializeComponent();
        }
    }
}
