/*
 * Code-behind for a node window whose layout comes entirely from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	public partial class GeneralizedClusterAnalysis : WindowBaseForNode {
		public GeneralizedClusterAnalysis() {
			InitializeComponent();
		}
	}
}
