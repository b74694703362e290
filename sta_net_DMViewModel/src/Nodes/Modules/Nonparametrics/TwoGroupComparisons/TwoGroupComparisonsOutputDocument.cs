using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons
{
    /// <summary>
    /// Pairs a display name with the test result that can be passed to the next step.
    /// </summary>
    [ComVisible(false)]
    public class TwoGroupComparisonsOutputDocument : OutputItem
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public TwoGroupComparisonsOutputDocumentTypes Value { get; set; }
    }
}
