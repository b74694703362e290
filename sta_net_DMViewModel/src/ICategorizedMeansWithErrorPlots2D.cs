/*
 * Exposes a categorized means-with-error plot's weight and selection condition as settable, and
 * its specifications and home as read-only, under a fixed COM Guid.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a43a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedMeansWithErrorPlots2D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        CategorizedMeansWithErrorPlots2DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
