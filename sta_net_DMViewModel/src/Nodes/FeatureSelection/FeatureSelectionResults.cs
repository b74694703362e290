using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
	/// <summary>
	/// Results class for the feature selection node.
	/// </summary>

	[Guid("c9e2a2fa-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class FeatureSelectionResults : FeatureSelectionResultsSpec, IFeatureSelectionResults
	{
	}
}
