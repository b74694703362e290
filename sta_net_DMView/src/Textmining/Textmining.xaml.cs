/*
 * Window deriving from WindowBaseForNode, with its content defined in markup and no added logic
 * here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AlreRen.WpfControlLibrary;
using System.Windows.Interop;


namespace AlreRen.DataMinerNodes.View.Textmining {
	public partial class Textmining : WindowBaseForNode {
		#region constructor
		public Textmining() {
			// InitializeComponent builds the markup-defined content before the window is shown.
			this.InitializeComponent();
		}		
		#endregion
	}
}
