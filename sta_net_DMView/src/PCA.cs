using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for PCA.xaml
	/// </summary>
	public partial class PCA : WindowBaseForNode {
		public PCA() {
			// Loads the XAML layout; named controls exist only after this call.
			InitializeComponent();
		}
	}
}
