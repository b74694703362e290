/*
 * Code-behind for a WPF UserControl panel; all of its content comes from the XAML markup, which
 * the constructor loads.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View {
    /// <summary>
    /// Interaction logic for ItreesCHAIDValidation.xaml
    /// </summary>
    public partial class ItreesCHAIDValidation : UserControl {
        public ItreesCHAIDValidation() {
            InitializeComponent();
        }
    }
}
