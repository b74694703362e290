using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	/// <summary>
	/// Interaction logic for SpecsQuick_GeneralCluster.xaml
	/// </summary>
	public partial class SpecsQuick : UserControl {
		/// <summary>
		/// Only the XAML layout is loaded here; named elements are null until InitializeComponent
		/// runs.
		/// </summary>
		public SpecsQuick() {
			InitializeComponent();
		}
	}
}
