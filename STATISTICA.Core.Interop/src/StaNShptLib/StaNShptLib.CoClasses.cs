namespace StaNShptLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("3BA03214-9530-4099-99D4-5FD7962D2088")]
    [CoClass(typeof(ClientClass))]
    public interface Client : IClient
    {
    }

    [ComImport]
    [Guid("0A21C224-5BA3-4FA0-B699-42A0CABD6FFA")]
    [CoClass(typeof(HdfsClientClass))]
    public interface HdfsClient : IHdfsClient
    {
    }

    [ComImport]
    [Guid("0A21C224-5BA3-4FA0-B699-42A0CABD6FFA")]
    [CoClass(typeof(HdfsClientWinHttpClass))]
    public interface HdfsClientWinHttp : IHdfsClient
    {
    }
}
