/*
 * COM-visible contract for a 2D scatter icon plot node. Unlike its siblings it has no Weight: only
 * the selection condition is replaceable, while Specifications and Home are read-only.
 */
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a26c-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IScatterIconPlots2D
    {
        SelectionCondition SelectionCondition { get; set; }
        ScatterIconPlots2DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
