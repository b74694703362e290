/*
 * Pairs an entry in the list of downstream outputs with a TMPLSOutDocTypes value, so a picked
 * entry maps back to that value.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.View;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    [ComVisible(false)]
	public class TMPLSOutDoc : OutputItem
    {
        public TMPLSOutDocTypes Value { get; set; }
    }
}
