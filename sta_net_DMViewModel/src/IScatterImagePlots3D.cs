/*
 * COM-visible contract for a 3D scatter image plot node. It pairs a replaceable weight and
 * selection condition with read-only Specifications and Home references.
 */
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a4ed-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IScatterImagePlots3D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        ScatterImagePlots3DSpecifications Specifications { get; }
        Home Home { get; }
    }
}
