/*
 * Exposes a 2D icon plot node to COM: weight and selection condition can be replaced, while
 * specifications and home are read-only references.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3e0-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IIconPlots2D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        IconPlots2DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
