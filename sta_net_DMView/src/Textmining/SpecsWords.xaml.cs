/*
 * User control whose whole layout and bindings come from markup; the code-behind only loads them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Textmining {
	public partial class SpecsWords : UserControl {
		#region Constructor
		public SpecsWords() {			
			this.InitializeComponent();			
		}
		#endregion
	}
}
