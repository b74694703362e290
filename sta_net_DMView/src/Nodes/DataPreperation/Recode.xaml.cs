/*
 * Node window deriving from WindowBaseForNode; the constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes;

using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation
{
	public partial class Recode : WindowBaseForNode
	{
		public Recode()
		{
			// Generated from the markup; builds every element that the XAML declares.
			this.InitializeComponent();
		}
	}
}
