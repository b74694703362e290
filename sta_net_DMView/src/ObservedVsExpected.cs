/*
 * Code-behind for a WindowBaseForNode window whose whole visual tree is defined in XAML and loaded
 * by the constructor.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for ObservedVsExpected.xaml
    /// </summary>
    public partial class ObservedVsExpected : WindowBaseForNode {
        public ObservedVsExpected() {
            InitializeComponent();
        }
    }
}
