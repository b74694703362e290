/*
 * Code-behind for a WPF UserControl; the markup supplies all of its content, and the constructor
 * loads that markup.
 */
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.WpfControlLibrary;
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for ItreesCRTQuickSummary.xaml
	/// </summary>
	public partial class ItreesCRTQuickSummary : UserControl {
		public ItreesCRTQuickSummary() {
			InitializeComponent();
		}
	}
}
