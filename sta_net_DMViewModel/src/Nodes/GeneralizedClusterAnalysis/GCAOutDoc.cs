/*
 * Pairs the display name inherited from OutputItem with a GCAOutDocTypes value, giving one
 * downstream output choice.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    [ComVisible(false)]
    public class GCAOutDoc : OutputItem
    {
        public GCAOutDocTypes Value { get; set; }
    }
}
