/*
 * Adds to an OutputItem the logistic regression output document type its entry selects.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public class InDBLogisticRegressionOutputDocument : OutputItem
    {
        public InDBLogisticRegressionOutputDocumentTypes Value { get; set; }
    }
}
