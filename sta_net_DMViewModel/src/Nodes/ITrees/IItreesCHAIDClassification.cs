/*
 * COM-visible contract for a tree classification node. Specifications, results and home are
 * read-only, while weight, selection condition and output document type are settable.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a108-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCHAIDClassification
	{
		/// <summary>
		/// This member is getter-only, so callers change settings through the returned object and
		/// cannot replace it.
		/// </summary>
		ItreesCHAIDClassificationSpecifications Specifications { get; }
		ItreesCHAIDClassificationResults Results { get; }
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
