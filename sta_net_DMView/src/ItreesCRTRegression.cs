/*
 * Code-behind for a WindowBaseForNode window; the constructor loads the XAML content, and nothing
 * else is added here.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for ItreesCRTRegression.xaml
    /// </summary>
    public partial class ItreesCRTRegression : WindowBaseForNode {
        public ItreesCRTRegression() {
            InitializeComponent();
        }
    }
}
