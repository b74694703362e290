using System.Runtime.InteropServices;

namespace STASANN
{
    /// <summary>
    /// Coclass interfaces of the SANN dialogs: each the default interface plus the SANNEvents
    /// events, under the default interface's Guid.
    /// </summary>
    [ComImport]
    [Guid("C9E2C364-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(SANNAutomaticNetworkSearchClass))]
    public interface SANNAutomaticNetworkSearch : _SANNAutomaticNetworkSearch, SANNEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2C362-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(SANNClusterNeuralNetworkClass))]
    public interface SANNClusterNeuralNetwork : _SANNClusterNeuralNetwork, SANNEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2C363-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(SANNCustomNeuralNetworkClass))]
    public interface SANNCustomNeuralNetwork : _SANNCustomNeuralNetwork, SANNEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2C36A-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(SANNSubsamplingClass))]
    public interface SANNSubsampling : _SANNSubsampling, SANNEvents_Event
    {
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(SANNEvents), typeof(SANNEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SANNEvents_Event
    {
        event SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress;
    }
}
