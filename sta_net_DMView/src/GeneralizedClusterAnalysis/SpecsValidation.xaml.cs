using System.Windows;
using System.Windows.Controls;
namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	/// <summary>
	/// Interaction logic for SpecsValidation.xaml
	/// </summary>
	public partial class SpecsValidation : UserControl {
		/// <summary>
		/// InitializeComponent must come first so the markup's named controls exist before any
		/// later access.
		/// </summary>
		public SpecsValidation() {
			InitializeComponent();
		}
	}
}
