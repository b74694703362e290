using System.Runtime.InteropServices;

namespace WSClientLib
{
    /// <summary>
    /// Coclass interface of WSClientClass: the default interface IWSClient plus its source
    /// interface's events.
    /// </summary>
    [ComImport]
    [Guid("5F3EB602-EF38-474B-B1F2-1EC2A64D190E")]
    [CoClass(typeof(WSClientClass))]
    public interface WSClient : IWSClient, IWSClientEvents_Event
    {
    }

    [ComImport]
    [Guid("09C40F29-80E3-4B83-A5DC-FB61B57B6C85")]
    [CoClass(typeof(WSJobClientClass))]
    public interface WSJobClient : IWSJobClient
    {
    }

    [ComImport]
    [Guid("32612683-D5E0-440F-8661-C40D1BD27379")]
    [CoClass(typeof(WSRepositoryClientClass))]
    public interface WSRepositoryClient : IWSRepositoryClient
    {
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(IWSClientEvents), typeof(IWSClientEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IWSClientEvents_Event
    {
        event IWSClientEvents_LostConnectionEventHandler LostConnection;
    }
}
