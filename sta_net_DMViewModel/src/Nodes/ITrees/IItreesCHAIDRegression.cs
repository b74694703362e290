/*
 * COM-visible contract for a regression tree node, with the same shape as the classification node.
 * Specifications, results and home are read-only, while weight, selection condition and output
 * document type are settable.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a101-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCHAIDRegression
	{
		ItreesCHAIDRegressionSpecifications Specifications { get; }
		ItreesCHAIDRegressionResults Results { get; }
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
