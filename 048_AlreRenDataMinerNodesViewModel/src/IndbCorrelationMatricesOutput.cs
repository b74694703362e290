using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.API.Commons;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// scNone must stay 0, the default, and means nothing goes downstream; the other members follow
	/// in order.
	/// </summary>
	public enum InDBCorrelationMatricesOutputDocumentTypes
	{
		scNone = 0,
		scSummaryCorrelations,
		scCorrelationMatrix,
		scCovariances,
		scPartialCorrelations,
		scPartialCorrelationMatrix,
		scPartialCovariances
	}

	/// <summary>
	/// One selectable result table, pairing a display name with its enum value.
	/// </summary>
	[ComVisible(false)]
	public class InDBCorrelationMatricesOutputDocument : OutputItem
	{
		public InDBCorrelationMatricesOutputDocumentTypes Value { get; set; }
	}
}
