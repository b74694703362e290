/*
 * Two output flags for model comparison, ModelStatistics and UpdateModelToEnterprise, which are
 * independent bools.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    [Guid("c9e2a528-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IModelComparisonResults 
	{
		bool ModelStatistics { get; set; }
		bool UpdateModelToEnterprise { get; set; }

	}

}
