/*
 * Declares the dual COM interface for a seed node, with its seed settings and Home exposed
 * read-only so clients cannot swap either object.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region ISeed
    [Guid("c9e2a35f-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISeed
    {
        SeedSpecs Specifications { get; }

        Home Home { get; }
    }
    #endregion
}
