/*
 * Output-document option for the in-database descriptive statistics node, pairing an OutputItem
 * with the InDBDescriptiveStatisticsOutputDocumentTypes value it selects.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{

	[ComVisible(false)]
	public class InDBDescriptiveStatisticsOutputDocument : OutputItem
	{
		public InDBDescriptiveStatisticsOutputDocumentTypes Value { get; set; }
	}
}
