/*
 * COM-visible root of the canonical analysis node. Weight and selection condition are settable,
 * specifications, results and home are get-only, and it has its own output document type.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
	[Guid("c9e2a3b1-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICanonicalAnalysis
	{
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		CanonicalAnalysisSpecifications Specifications { get; }
		CanonicalAnalysisResults Results { get; }
		Home Home { get; }
		CanonicalAnalysisOutputDocumentTypes OutputDocumentType { get; set; }
	}

}
