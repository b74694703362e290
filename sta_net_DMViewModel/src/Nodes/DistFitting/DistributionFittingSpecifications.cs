/*
 * COM-visible specifications type for distribution fitting, with no members of its own; everything
 * comes from DistributionFittingSpecs.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
	[ComVisible(true)]
    [Guid("c9e2a48e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DistributionFittingSpecifications : DistributionFittingSpecs, IDistributionFittingSpecifications
    {
    }
}
