/*
 * COM-visible contract for the CRT regression node, with the same six members as the other tree
 * node interfaces; only Weight, SelectionCondition and OutputDocumentType have setters.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a0f6-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCRTRegression
	{
		ItreesCRTRegressionSpecifications Specifications { get; }
		ItreesCRTRegressionResults Results { get; }
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
