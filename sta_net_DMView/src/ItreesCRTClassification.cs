/*
 * Code-behind for a WindowBaseForNode window; it adds no logic of its own, and the constructor
 * builds the markup-defined tree.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for ItreesCRTClassification.xaml
    /// </summary>
    public partial class ItreesCRTClassification : WindowBaseForNode {
        public ItreesCRTClassification() {
            InitializeComponent();
        }
    }
}
