/*
 * COM-visible root of the boosted tree classification node. Weight and selection condition are
 * settable, and specifications, results and home are get-only. The output document type comes from
 * the shared DataMiningOutputDocumentTypes enum.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
	/// <summary>
	/// Interface for boosted tree classification model
	/// </summary>
	[Guid("c9e2a0d1-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface IBoostedTreeClassification
	{
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		BoostedTreeClassificationSpecifications Specifications { get; }
		BoostedTreeClassificationResults Results { get; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
	}

}
