using System.Windows;
using System.Windows.Controls;

using AlreRen.DM.Analytics;
using AlreRen.DataMinerNodes.ViewModel.Nodes.BasicStatistics.OneWayAnova.Commands;
using AlreRen.DataMinerNodes.ViewModel.ApiRef;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DM.Data;
using AlreRen.DM.Analytics.Cs;
using AlreRen.DataMinerNodes.ViewModel.Nodes.BasicStatistics;
using AlreRen.DataMinerNodes.ViewModel.Nodes.BasicStatistics.One_wayAnova;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.Commands;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.OptionsView;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.Specifications;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.QuickSpecifications;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.OptionsView.Profiler;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
	public partial class Quick_Specs : UserControl
	{
		/// <summary>
		/// Builds the one-way ANOVA quick specifications panel; all layout and behavior come from
		/// its XAML and bindings, so this constructor holds no logic of its own.
		/// </summary>
		public Quick_Specs()
		{
			// InitializeComponent must run first, since named XAML elements are null until it
			// loads the markup.
			this.InitializeComponent();
		}
	}
}
