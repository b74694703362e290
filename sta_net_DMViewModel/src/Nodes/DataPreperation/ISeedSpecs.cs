/*
 * Declares the dual COM interface for random seed settings: a user-defined seed flag with its
 * integer value, and a system date-and-time flag. Nothing here makes the two flags exclusive.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region ISeedSpecs
    [Guid("c9e2a361-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISeedSpecs
    {
        Boolean UserDefinedSeed { get; set; }

        Int32 UserDefinedSeedValue { get; set; }

        Boolean SystemDateAndTimeSeed { get; set; }
    }
    #endregion
}
