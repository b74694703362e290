using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.LassoRegression {
	/// <summary>
	/// Interaction logic for Validation.xaml
	/// </summary>
	public partial class SpecificationsValidation : UserControl {
		/// <summary>
		/// InitializeComponent must run before any named element from Validation.xaml is touched,
		/// or those fields are null.
		/// </summary>
		public SpecificationsValidation() {
			InitializeComponent();
		}
	}
}
