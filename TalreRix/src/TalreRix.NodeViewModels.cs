// Enterprise client interop (TalreRix) declarations that the DataMiner node view models (SBDASupport,
// HDFSSupport, EnterpriseSupport) use. Guids and DispIds are not confirmed.
// Parts marked partial add members to interfaces declared in the other files of this assembly.
namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ObjectManager
    {
        [DispId(1610743960)]
        SBDAServers SBDAServers { [DispId(1610743960), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class ObjectManagerClass
    {
        [DispId(1610743960)]
        public virtual extern SBDAServers SBDAServers { [DispId(1610743960), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SystemOptions
    {
        [DispId(1610743960)]
        SDMSIntegration SDMSIntegration { [DispId(1610743960), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SPCFolder
    {
        [DispId(1610744060), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SPCFolder get_Child([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    public partial interface HDFSServers
    {
        [DispId(1610743860), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] HDFSServer get_ItemByID([In] int ID);
    }

    /// <summary>
    /// Implemented by the server objects that keep a password (HDFS and big-data analysis servers):
    /// gives the password back, decrypted with the key the ObjectManager's PasswordKey parameter holds.
    /// </summary>
    [ComImport]
    [Guid("86C68FE2-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPasswordHelper
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        void ExtractPassword([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.BStr)] out string Password);
    }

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

    /// <summary>
    /// A big-data analysis server known to the enterprise database.
    /// </summary>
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
        /// <summary>
        /// Pings the server; Piped is true when it answers through the servlet, and the text says what
        /// happened.
        /// </summary>
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        string Test([MarshalAs(UnmanagedType.Struct)] out object Piped);
    }
}
