/*
 * Declares the dual COM interface for one sample entry, a name and an integer proportion, with no
 * range set at this level.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region ISampleItem
    [Guid("c9e2a119-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISampleItem
    {
        String SampleName { get; set; }
        Int32 SampleProportion { get; set; }
    }
    #endregion
}
