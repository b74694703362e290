/*
 * Node window class; its constructor only builds the controls declared in the matching XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.InDBAnalytics.ITrees {
	/// <summary>
	/// Interaction logic for ITreesCHAIDClassification.xaml
	/// </summary>
	public partial class ITreesCHAIDClassification : WindowBaseForNode {
		public ITreesCHAIDClassification() {
			InitializeComponent();
		}
	}
}
