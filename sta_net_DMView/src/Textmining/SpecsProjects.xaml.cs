/*
 * User control built purely from markup; the constructor just loads that layout.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Textmining {
	public partial class SpecsProjects : UserControl {
		#region Constructor
		public SpecsProjects() {
			this.InitializeComponent();	
		}
		#endregion
	}
}
