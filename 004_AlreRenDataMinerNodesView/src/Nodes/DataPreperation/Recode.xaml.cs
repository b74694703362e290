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
	public partial class Recode : WindowBaseForNode
	{
		/// <summary>
		/// Value recoding dialog; as a WindowBaseForNode it shares the node dialog hosting.
		/// </summary>
		public Recode()
		{
			// Loads the XAML; named controls are unavailable before this call.
			this.InitializeComponent();
		}
	}
}
