/*
 * Code-behind for a WPF UserControl; the constructor calls InitializeComponent so that the XAML
 * elements exist before the control is used.
 */
using System.Windows;
using AlreRen.WpfControlLibrary;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for ItreesCRTClassificationStopping.xaml
	/// </summary>
	public partial class ItreesCRTClassificationStopping : UserControl {
		public ItreesCRTClassificationStopping() {
			InitializeComponent();
		}
	}
}
