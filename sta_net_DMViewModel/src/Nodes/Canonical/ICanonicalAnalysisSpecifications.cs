/*
 * Inputs for canonical analysis: a variables string and an input file string, both settable.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
	[Guid("c9e2a3ad-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICanonicalAnalysisSpecifications
	{
		string Variables { get; set; }
		string InputFile { get; set; }
	}
}
