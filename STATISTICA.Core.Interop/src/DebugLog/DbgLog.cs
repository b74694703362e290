namespace DebugLog
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("6E0ECE24-43AC-4C97-B038-8F14A523C806")]
    [CoClass(typeof(DbgLogClass))]
    public interface DbgLog : IDbgLog, _IDbgLogEvents_Event
    {
    }
}
