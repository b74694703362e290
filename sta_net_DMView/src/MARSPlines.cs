using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for MARSPlines.xaml
	/// </summary>
	public partial class MARSplines : WindowBaseForNode {
		public MARSplines() {
			// Loads the window's XAML layout; named controls cannot be used before this call.
			InitializeComponent();
		}
	}
}
