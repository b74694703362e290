/*
 * Names one sample and its int SampleProportion for COM. The interface sets no range on the
 * proportion.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a298-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDefineSampleSubset
    {
        string SampleName { get; set; }
        int SampleProportion { get; set; }
    }
}
