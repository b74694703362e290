// Enterprise client interop (TalreRix, SPCLib) declarations that the Live Score deployment tool, the
// monitor deployment wizard and the session viewer use: the document revisions of monitors, the sessions, the SQL transaction, the user groups, the
// update prompt and the database id of a session. Guids and DispIds are not confirmed.
namespace TalreRix
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ObjectManager
    {
        [DispId(1610744700)]
        Documents Documents { [DispId(1610744700), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744702)]
        Sessions Sessions { [DispId(1610744702), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744704)]
        Transaction Transaction { [DispId(1610744704), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744706)]
        UserGroups UserGroups { [DispId(1610744706), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Asks for what a change of a document of the given kind needs (an audit reason where the
        /// server requires one); false when the user cancels. UpdateInfo is null when nothing is needed.
        /// </summary>
        [DispId(1610744708), MethodImpl(MethodImplOptions.InternalCall)]
        bool PromptForUpdateInfo([In] int hwnd, [In] FolderObjectType ObjectType, [MarshalAs(UnmanagedType.Struct)] out object UpdateInfo);
    }

    public partial class ObjectManagerClass
    {
        [DispId(1610744700)]
        public virtual extern Documents Documents { [DispId(1610744700), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744702)]
        public virtual extern Sessions Sessions { [DispId(1610744702), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744704)]
        public virtual extern Transaction Transaction { [DispId(1610744704), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744706)]
        public virtual extern UserGroups UserGroups { [DispId(1610744706), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744708), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PromptForUpdateInfo([In] int hwnd, [In] FolderObjectType ObjectType, [MarshalAs(UnmanagedType.Struct)] out object UpdateInfo);
    }

    public partial interface Monitor
    {
        [DispId(1610744720), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }

    public partial interface MonitorCreateInfo
    {
        /// <summary>The revision of the profile the monitor reads (a DocumentRevisionConstant or a number).</summary>
        [DispId(1610743820)]
        int ProfileDocumentRevision { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    public partial class MonitorCreateInfoClass
    {
        [DispId(1610743820)]
        public virtual extern int ProfileDocumentRevision { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>The revisions of the documents under document management, by kind.</summary>
    [ComImport]
    [Guid("86C68F60-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Documents
    {
        [DispId(1610743808)]
        MonitorDocuments Monitors { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F61-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface MonitorDocuments
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_Exist([In] int hwnd, [In] int MonitorID, [In] int Revision);
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Monitor get_ItemByRevision([In] int hwnd, [In] int MonitorID, [In] int Revision);
    }

    /// <summary>SQL on the enterprise database; rows come back as a Resultset.</summary>
    [ComImport]
    [Guid("86C68F62-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Transaction
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        Resultset Execute([In, MarshalAs(UnmanagedType.BStr)] string SQL);
    }

    public partial interface UserGroups : IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F63-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface UserGroup
    {
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        int ID { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The revision a document is taken at: its last revision or its latest approved one (-100, the
    /// number the callers also pass as such).
    /// </summary>
    public enum DocumentRevisionConstant
    {
        pp_rdocLastRevision = -1,
        pp_rdocLatestApprovedRevision = -100,
    }

    /// <summary>What an entry of an access list names: a user or a group of users.</summary>
    public enum SPC_UserType
    {
        etUser = 0,
        etUserGroup = 1,
    }
}

namespace SPCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ICssSPC
    {
        /// <summary>The id of the database the session is logged on to.</summary>
        [DispId(1610743904)]
        object DatabaseID { [DispId(1610743904), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    public partial class CssSPCClass
    {
        [DispId(1610743904)]
        public virtual extern object DatabaseID { [DispId(1610743904), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }
}
