/*
 * Loads a markup-defined user control; no logic lives in this code-behind beyond construction.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Textmining {
	public partial class SpecsDelimiters : UserControl	{
		#region Constructor
		public SpecsDelimiters() {
			this.InitializeComponent();			
		}
		#endregion
	}
}
