/*
 * Adds to an OutputItem the lasso output document type that its entry selects.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public class InDBLassoRegressionOutputDocument : OutputItem
    {
        public InDBLassoRegressionOutputDocumentTypes Value { get; set; }
    }
}
