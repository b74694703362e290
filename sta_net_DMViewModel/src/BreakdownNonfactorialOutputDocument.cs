using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for nonfactorial breakdown outputs
    /// </summary>
    [ComVisible(false)]
    public class BreakdownNonfactorialOutputDocument : OutputItem
    {
        /// <summary>
        /// Type of the output document
        /// </summary>
        public BreakdownNonfactorialOutputDocumentTypes Value { get; set; }
    }
}
