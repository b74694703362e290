using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for TMPCA.xaml
	/// </summary>
	public partial class TMPCA : WindowBaseForNode {
		public TMPCA() {
			// Loads the XAML layout before any named control is used.
			InitializeComponent();
		}
	}
}
