/*
 * Exposes a histogram node to COM: weight and selection condition can be replaced, while
 * specifications and home are read-only references.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a24f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IHistograms
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        HistogramsSpecifications Specifications { get; }
        Home Home { get; }
    }
}
