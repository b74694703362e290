/*
 * Declares the COM-visible contract for a simulation node. IRunSimulationSpecs holds variables,
 * sampling method flags, the sample count and seed settings. IRunSimulation differs from the other
 * nodes here because its Specifications property has a setter.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RunSimulation
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a36d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRunSimulationSpecs
    {
        string Variables { get; set; }
        /// <summary>
        /// Each of the four sampling methods has its own bool; this interface does not make them
        /// mutually exclusive.
        /// </summary>
        bool MonteCarloMethod { get; set; }
        bool LHSMethod { get; set; }
        bool ImanConoverMethod { get; set; }
        bool LHSwithImanMethod { get; set; }
        int NumberOfSamples { get; set; }
        /// <summary>
        /// The seed flag pairs with RandomSeedNumber on the next line.
        /// </summary>
        bool IsSeedRandomNumber { get; set; }
        int RandomSeedNumber { get; set; }
        bool TruncateSimulationData { get; set; }
        bool IsAutoUpdateSameSheet { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a36b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRunSimulation
    {
        /// <summary>
        /// Settable, so callers can swap the whole spec object.
        /// </summary>
        DataMinerNodes.ViewModel.Nodes.RunSimulation.RunSimulationSpecs Specifications { get; set; }
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        DataMinerNodes.ViewModel.Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
    }
