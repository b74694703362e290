/*
 * Output choice entry pairing an OutputItem name with its 2 x 2 table output document type.
 */
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable
{
    [ComVisible(false)]
    public class TwoCrossTwoTableOutputDocument : OutputItem
    {
        public TwoCrossTwoTableOutputDocumentTypes Value { get; set; }
        }
}
