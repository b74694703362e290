using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	/// <summary>
	/// Interaction logic for ResultsQuick_GenrealCluster.xaml
	/// </summary>
	public partial class ResultsQuick : UserControl {
		/// <summary>
		/// Loads the results layout from XAML; nothing else is set up in code.
		/// </summary>
		public ResultsQuick() {
			InitializeComponent();
		}
	}
}
