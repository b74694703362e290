/*
 * Code-behind for a WindowBaseForNode window; its controls and layout come only from the XAML
 * markup, which the constructor loads.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for CorrelationMatrix.xaml
    /// </summary>
    public partial class CorrelationMatrix : WindowBaseForNode {
        public CorrelationMatrix() {
            InitializeComponent();
        }
    }
}
