/*
 * Code-behind for a WindowBaseForNode window; InitializeComponent in the constructor builds the
 * markup-defined content before the window is shown.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for TwoCrossTwoTable.xaml
    /// </summary>
    public partial class TwoCrossTwoTable : WindowBaseForNode {
        public TwoCrossTwoTable() {
            InitializeComponent();
        }
    }
}
