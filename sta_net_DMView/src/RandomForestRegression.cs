using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for RandomForestRegression.xaml
	/// </summary>
	public partial class RandomForestRegression : WindowBaseForNode {
		public RandomForestRegression() {
			// Builds the window from XAML so named controls exist for later code.
			InitializeComponent();
		}
	}
}
