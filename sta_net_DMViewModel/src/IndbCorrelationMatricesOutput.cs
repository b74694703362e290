/*
 * Output-document option for the in-database correlation node, pairing an OutputItem with the
 * InDBCorrelationMatricesOutputDocumentTypes value it selects.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{

	[ComVisible(false)]
	public class InDBCorrelationMatricesOutputDocument : OutputItem
	{
		public InDBCorrelationMatricesOutputDocumentTypes Value { get; set; }
	}
}
