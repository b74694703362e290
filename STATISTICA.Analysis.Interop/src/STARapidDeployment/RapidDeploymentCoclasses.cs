using System.Runtime.InteropServices;

namespace STARapidDeployment
{
    /// <summary>
    /// Coclass interface of RPDPredictorClass: the default interface _RPDPredictor, under its Guid.
    /// </summary>
    [ComImport]
    [Guid("C9E2C2C6-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(RPDPredictorClass))]
    public interface RPDPredictor : _RPDPredictor
    {
    }
}
