/*
 * Pairs an OutputItem display name with the output document type that a node can pass downstream.
 */
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics
{
    [ComVisible(false)]
    public class OrdinalDescriptiveStatisticsOutputDocument : OutputItem
    {
        public OrdinalDescriptiveStatisticsOutputDocumentTypes Value { get; set; }
        }
}
