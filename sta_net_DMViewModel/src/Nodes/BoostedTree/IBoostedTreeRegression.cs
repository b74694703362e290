/*
 * COM-visible root of the boosted tree regression node, shaped like the classification one: weight
 * and selection condition are settable, while specifications, results and home are get-only.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Interface for boosted tree model
    /// </summary>
    [Guid("c9e2a0c5-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoostedTreeRegression 
	{
		Weight Weight{ get; set; }
		SelectionCondition SelectionCondition{ get; set; }
		BoostedTreeRegressionSpecifications Specifications { get; }
		BoostedTreeRegressionResults Results { get; }
		Home Home { get; }
		DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
	}
}
