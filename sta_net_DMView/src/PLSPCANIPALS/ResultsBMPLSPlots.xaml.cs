/*
 * Hosts a markup-defined user control; its code-behind only loads that layout and adds no
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;


namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS {
	public partial class ResultsBMPLSPlots : System.Windows.Controls.UserControl {
		#region Constructor
		public ResultsBMPLSPlots() {
			this.InitializeComponent();
		}
		#endregion
	}
}
