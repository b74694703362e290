/*
 * User control whose content comes entirely from its markup; the constructor only loads it.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;


namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS {
	public partial class ResultsTMPCAPlots : UserControl {
		#region Constructor
		public ResultsTMPCAPlots() {
			this.InitializeComponent();
		}
		#endregion
	}
}
