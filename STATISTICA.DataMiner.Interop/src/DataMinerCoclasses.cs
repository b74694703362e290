using System.Runtime.InteropServices;

namespace STATISTICADataMiner
{
    /// <summary>
    /// Coclass interface of the workspace: the default interface _DataMiner plus its source
    /// interface's events, under the default interface's Guid.
    /// </summary>
    [ComImport]
    [Guid("C9E2A05F-3D45-11D4-9FF4-00C04FA0D540")]
    public interface DataMiner : _DataMiner, DataMinerEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2A075-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(DMWebHelperClass))]
    public interface DMWebHelper : IDMWebHelper
    {
    }
}
