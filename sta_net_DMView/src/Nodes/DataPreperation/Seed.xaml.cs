/*
 * Code-behind for a WindowBaseForNode window that only loads its XAML layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation
{
	public partial class Seed : WindowBaseForNode
	{
		public Seed()
		{
			// Named controls become usable only after this call.
			this.InitializeComponent();
		}
	}
}
