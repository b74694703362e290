using AlreRen.SWI.Server.Inputs;
using AlreRen.DataMinerNodes.ViewModel.Dashboard;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.API.Commons;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// scNone must stay 0 and means no output table goes downstream.
	/// </summary>
	public enum InDBDescriptiveStatisticsOutputDocumentTypes
	{
		scNone = 0,
		scSummaryStats,
		scSummExpStatsForVars,
	}

	/// <summary>
	/// One selectable descriptive statistics table, pairing a display name with its enum value.
	/// </summary>
	[ComVisible(false)]
	public class InDBDescriptiveStatisticsOutputDocument : OutputItem
	{
		public InDBDescriptiveStatisticsOutputDocumentTypes Value { get; set; }
	}
}
