/*
 * Output document kinds for the Cox node, numbered by position from scNone 0 to
 * scResidualsWithSavedVariables 10; inserting a member shifts every later value.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	[Guid("2fc94a87-7376-45ef-9eda-27285a55e165")]
    [ComVisible(true)]
    public enum CoxProportionalHazardOutputDocumentTypes
	{
		scNone,
		scGoodnessOfFit,
		scIterationHistory,
		scParameterEstimates,
		scType3Tests,
		scDesignTerms,
		scCovarianceMatrix,
		scCorrelationMatrix,
		scEstimate,
		scResiduals,
		scResidualsWithSavedVariables
	};

}
