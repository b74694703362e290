using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for PLS.xaml
	/// </summary>
	public partial class PLS : WindowBaseForNode {
		public PLS() {
			// Builds controls from XAML; later constructor code must come after this.
			InitializeComponent();
		}
	}
}
