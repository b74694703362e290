/*
 * Imputation settings over COM: Variables as a string, int KValue and NumberOfExemplars, a
 * case-weights switch, a SelectionCondition and the read-only Home.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a12c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMissingDataImputation
    {
        // General Specifications 
        string Variables { get; set; }
        int KValue { get; set; }
        int NumberOfExemplars { get; set; }
        bool UseCaseWeights { get; set; }
        SelectionCondition SelectionCondition { get; set; }
 
        Home Home { get; }
    }
}
