using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    /// Container for all of the options of the Output Document (at the top left)
    /// for the MPLS analysis view
    /// </summary>
    [ComVisible(false)]
    public class MSPCDeploymentOutDoc : OutputItem
    {
        /// <summary>
        /// The enumeration of the option
        /// </summary>
        public MSPCDeploymentOutDocTypes Value { get; set; }
    }
}
