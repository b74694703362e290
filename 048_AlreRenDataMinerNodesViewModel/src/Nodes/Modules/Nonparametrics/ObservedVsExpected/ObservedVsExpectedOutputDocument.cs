using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    /// <summary>
    /// Kept out of COM; the output types are used only inside .NET.
    /// </summary>
    [ComVisible(false)]
    public enum ObservedVsExpectedOutputDocumentTypes
    {
        /// <summary>
        /// scNone must stay 0 because the view model treats it as "no downstream document".
        /// </summary>
        scNone = 0,
        scSummary
    }
    [ComVisible(false)]
    public class ObservedVsExpectedOutputDocument:OutputItem
    {
        public ObservedVsExpectedOutputDocumentTypes Value { get; set; }
    }
}
