/*
 * WPF window for a node, deriving from WindowBaseForNode; its code-behind does nothing beyond
 * loading the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;


namespace AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation
{
	public partial class InDBFilterDuplicateCases : WindowBaseForNode
	{
		public InDBFilterDuplicateCases()
		{
			// InitializeComponent is generated from the paired XAML and builds the element tree,
			// so named elements stay null until it has run.
			this.InitializeComponent();
		}
	}
}
