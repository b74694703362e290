/*
 * Code-behind for a WindowBaseForNode window; the constructor loads its XAML layout and adds no
 * behaviour.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View {
	/// <summary>
	/// Interaction logic for RandomForestClassification.xaml
	/// </summary>
	public partial class RandomForestClassification : WindowBaseForNode {
		public RandomForestClassification() {
			InitializeComponent();
		}
	}
}
