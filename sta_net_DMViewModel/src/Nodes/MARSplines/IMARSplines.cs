/*
 * COM-visible contract for the MARSplines node. Specifications, results and home are read-only,
 * while weight, selection condition and the shared output document type are settable.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
	[ComVisible(true)]
	[Guid("c9e2a1d4-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IMARSplines
	{
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		MARSplinesSpecifications Specifications { get; }
		MARSplinesResults Results { get; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
