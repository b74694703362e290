using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Commands;
using AlreRen.DataMinerNodes.ViewModel.ApiRef;
using AlreRen.DM.Analytics;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.DM.Data;
using AlreRen.DM.Analytics.Cs;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Transformations.Commands;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation
{
	public partial class Seed : WindowBaseForNode
	{
		/// <summary>
		/// Random seed dialog; derives from WindowBaseForNode rather than Window, so it is hosted
		/// like the other node dialogs.
		/// </summary>
		public Seed()
		{
			// Loads the XAML; named controls stay null until this call returns.
			this.InitializeComponent();
		}
	}
}
