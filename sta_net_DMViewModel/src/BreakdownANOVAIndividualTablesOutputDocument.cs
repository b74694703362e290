using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for ANOVA outputs
    /// </summary>
    [ComVisible(false)]
    public class BreakdownANOVAIndividualTablesOutputDocument : OutputItem
    {

        /// <summary>
        /// Type of the output document
        /// </summary>
        public BreakdownANOVAIndividualTablesOutputDocumentTypes Value { get; set; }
    }
}
