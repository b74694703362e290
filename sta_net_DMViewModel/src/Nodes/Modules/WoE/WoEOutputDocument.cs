/*
 * Pairs an output item's name with the WoEOutputDocumentTypes value that DMWoEViewModel matches
 * against OutputDocumentType.
 */
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(false)]
    public class WoEOutputDocument : OutputItem
    {
        public WoEOutputDocumentTypes Value { get; set; }
    }
}
