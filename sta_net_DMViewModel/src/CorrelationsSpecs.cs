/*
 * Correlation specifications that differ from the inherited ones only in their default
 * missing-data deletion mode.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Correlations;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a1b5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CorrelationsSpecs : CorrelationsSpecifications, ICorrelationsSpecifications
    {
        public CorrelationsSpecs()
        {
            // Runs after base construction, so new instances start with Casewise deletion whatever
            // the base default is.
            MDDeletionType = MDDeletion.Casewise;
        }
    }
}
