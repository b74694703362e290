/*
 * Pairs an entry in the list of downstream outputs with a PLSPCAOutDocTypes value, so the entry
 * picked from the list can be mapped back to that value.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.View;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    [ComVisible(false)]
    public class PLSPCAOutDoc : OutputItem
    {
        public PLSPCAOutDocTypes Value { get; set; }
    }
}
