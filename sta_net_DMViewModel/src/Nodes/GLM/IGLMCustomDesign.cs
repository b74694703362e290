/*
 * Exposes a node to COM under a fixed interface ID, with the same six-member shape as the GDM node
 * interfaces: replaceable weight, selection condition and output type, and getter-only
 * specifications, results and home.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    [Guid("c9e2a1f7-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGLMCustomDesign
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        GLMCustomDesignSpecifications Specifications { get; }
        GLMCustomDesignResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
