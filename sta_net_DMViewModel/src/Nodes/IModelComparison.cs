/*
 * COM-visible root of model comparison: specifications, results and home are get-only, and there
 * is no weight or selection condition.
 */
using System;


using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    [Guid("c9e2a525-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
	public interface IModelComparison
	{
			ModelComparisonSpecifications Specifications { get; }
			ModelComparisonResults Results { get; }
			Home Home { get; }
	}

}
