using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The Guid gives the 3D range plot node its own interface ID, distinct from the 2D one.
    /// </summary>
    [Guid("c9e2a3ef-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IRangePlots3D
    {
        /// <summary>
        /// The weight and selection condition can be replaced, while Specifications and Home are
        /// read-only references.
        /// </summary>
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        RangePlots3DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
