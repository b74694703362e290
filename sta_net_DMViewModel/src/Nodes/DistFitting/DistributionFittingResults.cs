/*
 * COM-visible results type for distribution fitting, with no members of its own; all behavior
 * comes from DistributionFittingRes.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
	[ComVisible(true)]
    [Guid("c9e2a490-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DistributionFittingResults : DistributionFittingRes, IDistributionFittingResults
    {
    }
}
