/*
 * Exposes a 2D variables line plot node to COM: weight and selection can be replaced, while
 * specifications and home are read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a27b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ILinePlotsVariables2D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        LinePlotsVariables2DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
