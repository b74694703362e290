using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for TMPLS.xaml
	/// </summary>
	public partial class TMPLS : WindowBaseForNode {
		public TMPLS() {
			// Builds the window from XAML; named fields are assigned here.
			InitializeComponent();
		}
	}
}
