/*
 * User control whose content is defined in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;


namespace AlreRen.DataMinerNodes.View.LassoRegression {
	/// <summary>
	/// Interaction logic for Advanced.xaml
	/// </summary>
	public partial class SpecificationsAdvanced : UserControl {
		public SpecificationsAdvanced() {
			// Must run before any named element of the control is used.
			InitializeComponent();
		}
	}
}
