using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using AlreRen.DataMinerNodes.DataModel;
using AlreRen.DataMinerNodes.ViewModel.GeneralizedClusterAnalysis;
using AlreRen.DM.Data.ViewModel;
using AlreRen.WPF.Common;
using AlreRen.WPF.Controls;
using AlreRen.WPF.Controls.Charts;
using AlreRen.WPF.Controls.Charts.Controls;

namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis {
	public partial class GeneralizedClusterAnalysis : WindowBaseForNode {
		/// <summary>
		/// The window's layout and any sub-pages it hosts are declared in XAML, so
		/// InitializeComponent must run before the window is shown or its named elements are used.
		/// </summary>
		public GeneralizedClusterAnalysis() {
			InitializeComponent();
		}
	}
}
