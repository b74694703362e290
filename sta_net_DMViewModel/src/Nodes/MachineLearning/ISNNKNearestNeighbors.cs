/*
 * COM-visible contract for a nearest-neighbors node. Specs, Results and Home are read-only, while
 * weight, selection condition and output document type are settable.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[ComVisible(true)]
	[Guid("c9e2a191-3d45-11d4-9ff4-00c04fa0d540")]
	public interface ISNNKNearestNeighbors
	{
		/// <summary>
		/// This member is named Specs, not Specifications as on the other node interfaces.
		/// </summary>
		SNNKNearestNeighborsSpecs Specs { get; }

		SNNKNearestNeighborsResults Results { get; }

		Weight Weight
		{
			get;
			set;
		}

		SelectionCondition SelectionCondition
		{
			get;
			set;
		}

		DataMiningOutputDocumentTypes OutputDocumentType
		{
			get;
			set;
		}

		Home Home { get; }

	}
}
