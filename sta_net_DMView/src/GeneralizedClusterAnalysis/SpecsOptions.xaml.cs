using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	/// <summary>
	/// Interaction logic for SpecsOptions_GeneralCluster.xaml
	/// </summary>
	public partial class SpecsOptions : UserControl {
		/// <summary>
		/// InitializeComponent creates the controls declared in the markup; skipping it leaves the
		/// options page blank.
		/// </summary>
		public SpecsOptions() {
			InitializeComponent();
		}
	}
}
