/*
 * UserControl named Quick_Specs whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
	public partial class Quick_Specs : UserControl
	{
		public Quick_Specs()
		{
			// Generated method that builds the control's elements and links named ones to fields.
			this.InitializeComponent();
		}
	}
}
