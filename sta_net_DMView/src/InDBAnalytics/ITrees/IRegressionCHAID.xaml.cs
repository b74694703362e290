/*
 * Node window class whose content is declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.InDBAnalytics.ITrees {
	/// <summary>
	/// Interaction logic for ITreesCHAIDRegression.xaml
	/// </summary>
	public partial class ITreesCHAIDRegression : WindowBaseForNode {
		public ITreesCHAIDRegression() {
			// Loads that XAML and connects its named elements.
			InitializeComponent();
		}
	}
}
