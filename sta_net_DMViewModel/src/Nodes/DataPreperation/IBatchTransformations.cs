/*
 * Exposes the batch transformations as an untyped object, plus a read-only Home, to COM callers.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a0f9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBatchTransformations
    {
        object Transformations { get; set; }
        Home Home { get; }
    }
}
