/*
 * COM-visible contract for a lasso regression node. Unlike the tree nodes, its settable output
 * document type uses the LassoRegressionOutputDocumentTypes enum.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
	[ComVisible(true)]
	[Guid("c9e2a3a2-3d45-11d4-9ff4-00c04fa0d540")]
	public interface ILassoRegression
	{
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		LassoRegressionSpecifications Specifications { get; }
		LassoRegressionResult Results { get; }
		Home Home { get; }
		LassoRegressionOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
