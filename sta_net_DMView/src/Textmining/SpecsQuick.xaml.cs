/*
 * Markup-only user control whose constructor simply builds its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Textmining {
	public partial class SpecsQuick : UserControl {

		public SpecsQuick() {
			this.InitializeComponent();
		}
	}
}
