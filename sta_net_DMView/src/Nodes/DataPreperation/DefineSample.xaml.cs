/*
 * Node window code-behind whose constructor only loads its XAML; any other window behaviour comes
 * from WindowBaseForNode.
 */
using AlreRen.DataMinerNodes.ViewModel.Nodes;

using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation
{
	public partial class DefineSample : WindowBaseForNode
	{
		public DefineSample()
		{
			// Builds the visual tree declared in the matching markup file.
			this.InitializeComponent();
		}
	}
}
