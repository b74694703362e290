/*
 * Code-behind for a node window based on WindowBaseForNode, holding no logic beyond loading its
 * markup-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation.InDBDataPreparation
{
	public partial class InDBRandomSampling : WindowBaseForNode
	{
		public InDBRandomSampling()
		{
			// Must run before anything touches controls declared in the XAML.
			this.InitializeComponent();

		}
	}
}
