using AlreRen.WpfControlLibrary;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for RandomForestAdvanced.xaml
	/// </summary>
	public partial class RandomForestAdvanced : UserControl {
		public RandomForestAdvanced() {
			// Creates this panel's XAML controls; named fields are null before this.
			InitializeComponent();
		}
	}
}
