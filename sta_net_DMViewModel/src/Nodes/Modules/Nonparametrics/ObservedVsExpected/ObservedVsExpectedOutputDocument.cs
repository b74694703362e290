/*
 * An output item for the observed versus expected node that carries one document-type value and is
 * kept hidden from COM.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    [ComVisible(false)]
    public class ObservedVsExpectedOutputDocument:OutputItem
    {
        public ObservedVsExpectedOutputDocumentTypes Value { get; set; }
    }
}
