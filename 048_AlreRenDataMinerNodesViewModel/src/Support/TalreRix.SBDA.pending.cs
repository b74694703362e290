// TEMPORARY (helper Q): the enterprise client's big-data analysis server objects, which belong in
// 050 (TalreRix) and are on the list of names helper L is adding there. Declared here only so this
// project builds meanwhile; to be removed once 050 declares them (or moved there).
namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("86C68FE0-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SBDAServers : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SBDAServer get_ItemByID([In] int ID);
    }

    [ComImport]
    [Guid("86C68FE1-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SBDAServer
    {
        [DispId(1610743808)]
        int ID { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        string url { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        string UserName { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        SSLErrorAction SSLErrorAction { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        string Test([MarshalAs(UnmanagedType.Struct)] out object Piped);
    }
}
