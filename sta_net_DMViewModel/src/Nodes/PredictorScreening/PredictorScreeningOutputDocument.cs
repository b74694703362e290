/*
 * Pairs an output-document choice with its enum value; PredictorScreening picks the selected item
 * by matching this value against OutputDocumentType.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening
{
    [ComVisible(false)]
    public class PredictorScreeningOutputDocument : OutputItem
    {
        public PredictorScreeningOutputDocumentTypes Value { get; set; }
    }
}
