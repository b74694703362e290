/*
 * COM-visible contract for a run-workflows node. It pairs a replaceable weight and selection
 * condition with read-only Specifications and Home references.
 */
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a387-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IRunWorkflows
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        RunWorkflowsSpecs Specifications { get; }
        Home Home { get; }
    }
}
