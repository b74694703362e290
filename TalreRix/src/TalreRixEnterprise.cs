// Enterprise client interop (TalreRix) declarations that the copy tool (SYRANIX) uses. Guids are not
// confirmed. Parts marked partial add members to interfaces
// declared in the other files of this assembly.
namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("86C68F01-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ObjectManagerClass))]
    public partial interface ObjectManager
    {
        [DispId(1610743808)]
        BinaryDocuments BinaryDocuments { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        SPCFolder RootFolder { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        Dashboards Dashboards { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        Profiles Profiles { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        SystemOptions SystemOptions { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        ProductTraceabilityHelper ProductTraceabilityHelper { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        SPCFolder FindFolder([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743822)]
        Labels Labels { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743824)]
        Characteristics Characteristics { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743826)]
        HDFSServers HDFSServers { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743828)]
        Monitors Monitors { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743830)]
        DataEntry DataEntry { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743832)]
        Users Users { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743834)]
        Stations Stations { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743836)]
        StandardProfileSequences StandardProfileSequences { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743838)]
        Tasksets Tasksets { [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743840)]
        Icons Icons { [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743842), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_Param([In] string Name, [In] object Value);
        [DispId(1610743846)]
        ExternalDatabaseConnections ExternalDatabaseConnections { [DispId(1610743846), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743848), MethodImpl(MethodImplOptions.InternalCall)]
        void Reconnect([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743850)]
        object SPC { [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743852)]
        ApprovalTypes ApprovalTypes { [DispId(1610743852), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [StandInCoClass("TalreRix.ObjectManager")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class ObjectManagerClass : System.ContextBoundObject, ObjectManager
    {
        [DispId(1610743808)]
        public virtual extern BinaryDocuments BinaryDocuments { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        public virtual extern SPCFolder RootFolder { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        public virtual extern Dashboards Dashboards { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        public virtual extern Profiles Profiles { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        public virtual extern SystemOptions SystemOptions { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        public virtual extern ProductTraceabilityHelper ProductTraceabilityHelper { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SPCFolder FindFolder([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743822)]
        public virtual extern Labels Labels { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743824)]
        public virtual extern Characteristics Characteristics { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743826)]
        public virtual extern HDFSServers HDFSServers { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743828)]
        public virtual extern Monitors Monitors { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743830)]
        public virtual extern DataEntry DataEntry { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743832)]
        public virtual extern Users Users { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743834)]
        public virtual extern Stations Stations { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743836)]
        public virtual extern StandardProfileSequences StandardProfileSequences { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743838)]
        public virtual extern Tasksets Tasksets { [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743840)]
        public virtual extern Icons Icons { [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743842), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] public virtual extern void set_Param([In] string Name, [In] object Value);
        [DispId(1610743846)]
        public virtual extern ExternalDatabaseConnections ExternalDatabaseConnections { [DispId(1610743846), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743848), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reconnect([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743850)]
        public virtual extern object SPC { [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743852)]
        public virtual extern ApprovalTypes ApprovalTypes { [DispId(1610743852), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F02-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Monitors : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Monitor get_ItemByID([In] int ID);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] object get_ItemByRevision([In] int ID, [In] int Revision);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        Monitor AddEx([In] MonitorCreateInfo CreateInfo);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        Monitor Approve([In] int ID, [In] int Revision, [In] string Reason, [In] object ApprovalType, [In] bool BumpVersion = false, [In] int ApprovedLevel = 0);
    }

    [ComImport]
    [Guid("86C68F03-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Tasksets : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Taskset get_ItemByID([In] int ID);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Taskset get_ItemByRevision([In] int ID, [In] int Revision);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        Taskset AddEx([In] TasksetCreateInfo CreateInfo);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        Taskset Approve([In] int ID, [In] int Revision, [In] string Reason, [In] object ApprovalType, [In] bool BumpVersion = false, [In] int ApprovedLevel = 0);
    }

    [ComImport]
    [Guid("86C68F04-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Users : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] User get_Item([In] object Index);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] User get_ItemByID([In] int ID);
    }

    [ComImport]
    [Guid("86C68F05-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Stations : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        Station this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        Station AddEx([In] StationCreateInfo CreateInfo);
    }

    [ComImport]
    [Guid("86C68F06-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Dashboards : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Dashboard get_ItemByID([In] int ID);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Dashboard get_ItemByRevision([In] int ID, [In] int Revision);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        Dashboard AddEx([In] DashboardCreateInfo CreateInfo);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        Dashboard Approve([In] int ID, [In] int Revision, [In] string Reason, [In] object ApprovalType, [In] bool BumpVersion = false, [In] int ApprovedLevel = 0);
    }

    [ComImport]
    [Guid("86C68F07-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface HDFSServers : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        HDFSServer this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_HasName([In] string Name);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        HDFSServer AddEx([In] HDFSServerCreateInfo CreateInfo);
    }

    [ComImport]
    [Guid("86C68F08-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalDatabaseConnections : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        ExternalDatabaseConnection this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        ExternalDatabaseConnection AddEx([In] ExternalDatabaseConnectionCreateInfo CreateInfo);
    }

    [ComImport]
    [Guid("86C68F09-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Dashboard
    {
        [DispId(1610743808)]
        int ID { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        int Revision { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        int ApprovedRevision { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        bool HasApprovedRevision { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        RevisionHistory RevisionHistory { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        string Path { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820)]
        string Name { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743822)]
        bool AutoSave { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        string Description { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        bool InUse { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        bool KeepRowItemNameInSync { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        AccessControlList AccessControlList { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743834)]
        DashboardRows Rows { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743836)]
        string FullPath { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In, MarshalAs(UnmanagedType.Struct), Optional] object a0);
    }

    [ComImport]
    [Guid("86C68F0A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DashboardRows : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        DashboardRow Add();
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F0B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DashboardRow : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        DashboardRowItem AddObject([In] object Object);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        DashboardRowItem AddTask([In] Taskset Taskset, [In] object Task);
    }

    [ComImport]
    [Guid("86C68F0C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DashboardRowItem
    {
        [DispId(1610743808)]
        object Object { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        Taskset Taskset { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        object Task { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        DashboardRowItemType ObjectType { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F0D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface HDFSServer
    {
        [DispId(1610743808)]
        string url { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string UserName { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        bool UseKerberos { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string Description { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        SSLErrorAction SSLErrorAction { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        AccessControlList AccessControlList { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743822)]
        string Name { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743824)]
        int ID { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743826)]
        bool AutoSave { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F0E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface OutputMonitor
    {
        [DispId(1610743808)]
        int ID { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Description { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        bool AutoSave { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        OutputMonitorScheduleInfo ScheduleInfo { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        AccessControlList AccessControlList { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In] object UpdateInfo);
        [DispId(1610743820)]
        int Revision { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743822)]
        int ApprovedRevision { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743824)]
        bool HasApprovedRevision { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743826)]
        RevisionHistory RevisionHistory { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743828)]
        string Path { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743830)]
        OutputMonitorComponent Component { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743832)]
        string Name { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610743836)]
        string FullPath { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F0F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface OutputMonitorComponent : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object a0);
    }

    [ComImport]
    [Guid("86C68F10-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface OutputMonitorScheduleInfo
    {
        [DispId(1610743808)]
        string ScheduleString { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string RepeatString { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object StartDate { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object EndDate { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F11-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalDatabaseConnection
    {
        [DispId(1610743808)]
        string Name { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        int ID { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        string ConnectString { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        bool AutoSave { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        string Description { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object ForceRetrieveRowsetInfo { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        object QuoteCatalog { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        object QuoteColumn { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        object QuoteSchema { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        object QuoteTable { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        AccessControlList AccessControlList { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
    }

    [ComImport]
    [Guid("86C68F12-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DateTimeCriterion
    {
        [DispId(1610743808)]
        object Type { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object FixedFrom { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object FixedTo { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object RangeNumber { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object RangeUnit { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F13-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DynamicSpec
    {
    }

    [ComImport]
    [Guid("86C68F14-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalDateTimeCriteria : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(0)]
        DateTimeCriterion this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743808)]
        object AllQueries { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        int Count { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F15-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalMonitorCriteria
    {
        [DispId(1610743808)]
        int LabelCriteriaCount { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_StoreInDataFile([In] int Index, [In] bool Value);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_StoreInDataFile([In] int Index);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] LabelCriteria get_LabelCriteria([In] int Index);
    }

    [ComImport]
    [Guid("86C68F16-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardMonitorCriteria
    {
        [DispId(1610743808)]
        StationCriteria StationCriteria { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        LabelCriteria LabelCriteria { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        object StoreInDataFile { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object RetrieveOnlyThisStation { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object IncludeIncompleteSamples { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object SampleApprovalStatus { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        object SampleCompleteStatus { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        object StoreAsText { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F17-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface MonitorAutoUpdateProperties
    {
        [DispId(1610743808)]
        object AutoTransferEnabled { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object AutoTransferHowOften { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object AutoTransferHowOftenUnit { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object DisplayWarning { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object Enabled { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object LocalSVBFileName { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        object Recreate { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        object RunLocalSVBFile { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        object RunPrimarySVBFile { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        object RunSecondarySVB { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        object SecondarySVBText { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        object TransferOnlyCompleteSample { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743832)]
        CodeInfo SecondarySVBCodeInfo { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743834)]
        object RunSecondarySVBEmbeddedCode { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743836)]
        object RunSecondarySVBLinkedCode { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F18-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SVBProfile
    {
        [DispId(1610743808)]
        int Revision { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        int ApprovedRevision { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        bool HasApprovedRevision { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        RevisionHistory RevisionHistory { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        ProfileType Type { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        SVBProfileColumns Columns { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820)]
        CodeInfo SVBCodeInfo { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743822)]
        int ID { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743824)]
        string Path { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743826)]
        string Name { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743828)]
        bool AutoSave { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        string Description { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743832)]
        object CodeParameter { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)]
        void RetrieveColumns([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743836)]
        SetInfo SetInfo { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743838)]
        AccessControlList AccessControlList { [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610743842)]
        string FullPath { [DispId(1610743842), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }

    [ComImport]
    [Guid("86C68F19-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SVBProfileColumn
    {
        [DispId(1610743808)]
        int CharID { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        object TargetName { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object TargetType { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object AssociatedCharacteristics { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object AutoUpdate { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object Filterable { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        object FilterRequired { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        object FilterSequence { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        object SingleCriterionOnly { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        object SpecificationType { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        ProductTraceabilityRole ProductTraceabilityRole { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743832)]
        int Type { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F1A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SetInfo
    {
        [DispId(1610743808)]
        object CalcSigmaSampleCount { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object Enabled { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object StartingName { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F1B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfileCharacteristicOption
    {
        [DispId(1610743808)]
        bool ReasonableLimitEnabled { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object ReasonableHigh { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object ReasonableLow { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object NumberOfDecimal { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        Properties StaticSpec { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        DynamicSpec DynamicSpec { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F1C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Samples
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        Sample Next();
    }

    public partial interface Taskset
    {
        [DispId(1610744008)]
        int Revision { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        int ApprovedRevision { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        bool HasApprovedRevision { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014)]
        RevisionHistory RevisionHistory { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744016)]
        string FullPath { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        int ID { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744020)]
        string Path { [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744022)]
        string Name { [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744024)]
        object AutoSave { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744026)]
        string Description { [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744028)]
        bool InUse { [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744030)]
        AccessControlList AccessControlList { [DispId(1610744030), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744032), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610744034)]
        TasksetScheduleInfo ScheduleInfo { [DispId(1610744034), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744036)]
        TasksetOptions Options { [DispId(1610744036), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744038)]
        Tasks Tasks { [DispId(1610744038), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744040), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In, MarshalAs(UnmanagedType.Struct), Optional] object a0);
        [DispId(1610744042)]
        object DependentDashboards { [DispId(1610744042), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface ExternalProfile
    {
        [DispId(1610744008)]
        int Revision { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        int ApprovedRevision { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        bool HasApprovedRevision { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014)]
        RevisionHistory RevisionHistory { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744016)]
        ProfileType Type { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        object AutoSave { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744020)]
        string Description { [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744022)]
        string Connection { [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744024)]
        ExternalQueries ExternalQueries { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610744028)]
        string Path { [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744030)]
        ExternalDatabaseConnection ExternalDatabaseConnection { [DispId(1610744030), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744032), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610744034)]
        object DependentMonitors { [DispId(1610744034), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744036)]
        string FullPath { [DispId(1610744036), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744038)]
        DataSourceType DataSourceType { [DispId(1610744038), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744040)]
        object DataSource { [DispId(1610744040), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface ExternalQuery
    {
        [DispId(1610744008)]
        SourceStandardProfileInfo SourceStandardProfileInfo { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface SPCFolder
    {
        [DispId(1610744008)]
        string FullPath { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        string Path { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        UnitOperationInfo UnitOperationInfo { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] object get_List([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(1610744016)]
        SPCFolder FirstChild { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        SPCFolder Next { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)]
        SPCFolder NewFolderEx([In] string Name, [In] string AuditLogReason);
        [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)]
        object Find([In] string Name, [In] int Type);
        [DispId(1610744024)]
        string Name { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface StandardProfile
    {
        [DispId(1610744008)]
        int Revision { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        int ApprovedRevision { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        bool HasApprovedRevision { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014)]
        RevisionHistory RevisionHistory { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744016)]
        int ID { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        StandardProfileInputDescription InputDescription { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744020)]
        object ExternalDatabaseConnection { [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744022)]
        string Path { [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744024)]
        bool BlindDataEntry { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744026)]
        StandardProfileSequence Sequence { [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744028)]
        InputStations InputStations { [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744030)]
        EmailAddresses EmailRecipients { [DispId(1610744030), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744032)]
        SampleWideDataEntryOptions SampleWideDataEntryOptions { [DispId(1610744032), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744034)]
        StandardProfileCharacteristicOptions CharacteristicOptions { [DispId(1610744034), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744036)]
        string Name { [DispId(1610744036), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744038)]
        object AutoSave { [DispId(1610744038), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744038), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744040), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_Param([In] string Name, [In] object Value);
        [DispId(1610744042)]
        string Description { [DispId(1610744042), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744042), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744044)]
        object BlindDataEntryManualApproval { [DispId(1610744044), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744044), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744046)]
        object DataEntryMode { [DispId(1610744046), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744046), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744048)]
        object AllowSampleApproval { [DispId(1610744048), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744048), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744050)]
        object CompleteOnSave { [DispId(1610744050), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744050), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744052)]
        object ExplicitBlindDataEntrySampleID { [DispId(1610744052), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744052), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744054)]
        object UseSystemLevelEmailSender { [DispId(1610744054), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744054), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744056)]
        object EmailSender { [DispId(1610744056), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744056), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744058)]
        AccessControlList AccessControlList { [DispId(1610744058), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744060), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610744062)]
        StandardProfileConstraints Constraints { [DispId(1610744062), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744064)]
        string FullPath { [DispId(1610744064), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744066), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610744068)]
        object DependentMonitors { [DispId(1610744068), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface Monitor
    {
        [DispId(1610744008)]
        Properties Properties { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        int Revision { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        int ApprovedRevision { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014)]
        bool HasApprovedRevision { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744016)]
        RevisionHistory RevisionHistory { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        string ExtraData { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744020)]
        object Profile { [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744022)]
        string FullPath { [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744024)]
        int ID { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744026)]
        string Path { [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744026), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744028)]
        MonitorType Type { [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744028), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744030)]
        object AutoSave { [DispId(1610744030), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744030), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744032)]
        string Description { [DispId(1610744032), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744032), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744034)]
        object SVBText { [DispId(1610744034), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744034), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744036)]
        SVBMonitorSubType SVBMonitorSubType { [DispId(1610744036), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744036), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744038)]
        CodeInfo SVBCodeInfo { [DispId(1610744038), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744040)]
        object RScriptText { [DispId(1610744040), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744040), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744042)]
        MonitorAutoUpdateProperties AutoUpdateProperties { [DispId(1610744042), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744044)]
        AccessControlList AccessControlList { [DispId(1610744044), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744046), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Struct)] object a0);
        [DispId(1610744048)]
        object Criteria { [DispId(1610744048), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744050)]
        object DateTimeCriteria { [DispId(1610744050), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744052)]
        MonitorAdditionalVariables AdditionalVariables { [DispId(1610744052), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744054)]
        object DisplayFormats { [DispId(1610744054), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744056)]
        object Option { [DispId(1610744056), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744058), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Properties get_InitialSpecByCharID([In] int CharID);
        [DispId(1610744060), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Properties get_StaticSpecByCharID([In] int CharID);
        [DispId(1610744062), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Properties get_IQCOptionsByCharID([In] int CharID);
        [DispId(1610744064), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_StoreSpecInDataFile([In] int CharID, [In] bool Value);
        [DispId(1610744066), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_StoreSpecInDataFile([In] int CharID);
        [DispId(1610744068), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_OneSidedRChart([In] int CharID, [In] bool Value);
        [DispId(1610744070), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_OneSidedRChart([In] int CharID);
        [DispId(1610744072), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] void set_OneSidedXChart([In] int CharID, [In] bool Value);
        [DispId(1610744074), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_OneSidedXChart([In] int CharID);
        [DispId(1610744076), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] Properties get_InitialIQCPropertiesByCharID([In] int CharID);
        [DispId(1610744078), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] DynamicSpec get_DynamicSpecByCharID([In] int CharID);
        [DispId(1610744080), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610744082)]
        object DependentOutputMonitors { [DispId(1610744082), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744084)]
        object DependentTasksets { [DispId(1610744084), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface ExternalColumns
    {
        [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] ExternalColumn get_ItemByTargetName([In] string TargetName);
    }

    public partial interface Sample
    {
        [DispId(1610744008)]
        object CompleteStatus { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744010)]
        object ApprovalStatus { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744012)]
        string Approver { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744014)]
        object ApprovalComment { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744016)]
        int ID { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744018)]
        string LastChangedBy { [DispId(1610744018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744020)]
        bool Deleted { [DispId(1610744020), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744022)]
        StandardProfile Profile { [DispId(1610744022), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610744024)]
        SampleData Data { [DispId(1610744024), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface Characteristic
    {
    }

    public partial interface AccessControlItem
    {
        [DispId(1610744008)]
        bool IsGroup { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface ApprovalType
    {
        [DispId(1610744008)]
        string Name { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F1D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SystemOptions
    {
        [DispId(1610743808)]
        DataEntryOptions DataEntryOptions { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F1E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DataEntryOptions
    {
        [DispId(1610743808)]
        object DefaultDatabaseForStandardProfile { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F1F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface DataEntry
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        Samples SearchSamples([In] SampleSearchOptions Options);
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_SampleDeleted([In] int SampleID);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCGetData([In] int SampleID, [In] int ProfileID, [In] int Revision, out System.Array Data, out double SpcDate);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCSetData([In, Out] ref int SampleID, [In] int ProfileID, [In] int Revision, [In, Out] ref System.Array Data, [In, Out] ref double SpcDate);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SampleComments get_SampleComments([In] int SampleID, [In] bool IncludeHistory);
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSampleCommentAt([In] int SampleID, [In] User User, [In] string Action, [In] string Comment, [In] object CreationTime);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSampleComment([In] int SampleID, [In] User User, [In] string Action, [In] string Comment);
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        void CompleteSampleByUser([In] int SampleID, [In] SampleCompleteStatus Status, [In] User User);
        [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
        void CompleteSample([In] int SampleID, [In] SampleCompleteStatus Status);
        [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)]
        void ApproveSample([In] int SampleID, [In] SampleApprovalStatus Status, [In] string Comment, [In] User Approver);
    }

    [ComImport]
    [Guid("86C68F20-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(SampleSearchOptionsClass))]
    public partial interface SampleSearchOptions
    {
        [DispId(1610743808)]
        int User { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object Profile { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        bool IncludeApprovalAndCompleteData { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object FromDate { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        int MaxSample { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        bool UseSeparateConnection { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SampleSearchOptionsClass : System.ContextBoundObject, SampleSearchOptions
    {
        [DispId(1610743808)]
        public virtual extern int User { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern object Profile { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern bool IncludeApprovalAndCompleteData { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        public virtual extern object FromDate { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        public virtual extern int MaxSample { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        public virtual extern bool UseSeparateConnection { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F21-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleComments
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        SampleComment Next();
    }

    [ComImport]
    [Guid("86C68F22-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleComment
    {
        [DispId(1610743808)]
        User User { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Action { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        string Comment { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        object CreationTime { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F23-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleData
    {
        [DispId(1610743808)]
        SampleLabelDataList SampleLabelData { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        SamplePieces Pieces { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F24-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleLabelDataList
    {
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        SampleLabelDataItem this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F25-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleLabelDataItem
    {
        [DispId(1610743808)]
        Label Label { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Value { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F26-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SamplePieces
    {
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SamplePiece get_ItemByPieceNo([In] int PieceNo);
    }

    [ComImport]
    [Guid("86C68F27-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SamplePiece
    {
        [DispId(1610743808)]
        int DataCount { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SamplePieceDataType get_DataItemType([In] int Index);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] object get_DataItem([In] int Index);
    }

    public enum SamplePieceDataType
    {
        ssDataValue = 0,
        ssDataLabel = 1
    }

    public enum DataSourceType
    {
        OleDbDataSource = 0,
        AdoNetDataSource = 1
    }

    public enum SampleCompleteStatus
    {
        ssIncomplete = 0,
        ssCompleted = 1
    }

    public enum SampleApprovalStatus
    {
        ssApprovalStatusNone = 0,
        ssApprovalStatusApproved = 1,
        ssApprovalStatusRejected = 2
    }

    public enum ApprovedDocVersionNumber
    {
        spcLatestApprovedRevision = -100
    }

    public enum DashboardRowItemType
    {
        DashRI_Object = 0,
        robj_Dashboard = 0,
        DashRI_Task = 1
    }

    [ComImport]
    [Guid("86C68F28-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(DashboardCreateInfoClass))]
    public partial interface DashboardCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        string Folder { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class DashboardCreateInfoClass : System.ContextBoundObject, DashboardCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern string Folder { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F29-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(DashboardUpdateInfoClass))]
    public partial interface DashboardUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class DashboardUpdateInfoClass : System.ContextBoundObject, DashboardUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(MonitorCreateInfoClass))]
    public partial interface MonitorCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        bool OutputMonitor { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        MonitorType MonitorType { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string Name { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object Profile { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        string Folder { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class MonitorCreateInfoClass : System.ContextBoundObject, MonitorCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern bool OutputMonitor { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern MonitorType MonitorType { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        public virtual extern string Name { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        public virtual extern object Profile { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        public virtual extern string Folder { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(MonitorUpdateInfoClass))]
    public partial interface MonitorUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        bool BumpDocumentVersion { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class MonitorUpdateInfoClass : System.ContextBoundObject, MonitorUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern bool BumpDocumentVersion { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(TasksetCreateInfoClass))]
    public partial interface TasksetCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        string Folder { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class TasksetCreateInfoClass : System.ContextBoundObject, TasksetCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern string Folder { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(TasksetUpdateInfoClass))]
    public partial interface TasksetUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class TasksetUpdateInfoClass : System.ContextBoundObject, TasksetUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(StationCreateInfoClass))]
    public partial interface StationCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class StationCreateInfoClass : System.ContextBoundObject, StationCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F2F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(HDFSServerCreateInfoClass))]
    public partial interface HDFSServerCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        string url { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string UserName { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        bool UseKerberos { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class HDFSServerCreateInfoClass : System.ContextBoundObject, HDFSServerCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern string url { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        public virtual extern string UserName { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        public virtual extern bool UseKerberos { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F30-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(HDFSServerUpdateInfoClass))]
    public partial interface HDFSServerUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class HDFSServerUpdateInfoClass : System.ContextBoundObject, HDFSServerUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F31-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ExternalDatabaseConnectionCreateInfoClass))]
    public partial interface ExternalDatabaseConnectionCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        string ConnectionString { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class ExternalDatabaseConnectionCreateInfoClass : System.ContextBoundObject, ExternalDatabaseConnectionCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        public virtual extern string ConnectionString { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F32-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ExternalDatabaseConnectionUpdateInfoClass))]
    public partial interface ExternalDatabaseConnectionUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class ExternalDatabaseConnectionUpdateInfoClass : System.ContextBoundObject, ExternalDatabaseConnectionUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F33-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface OutputMonitorComponentItem
    {
        [DispId(1610743808)]
        int MonitorID { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F34-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface MonitorAdditionalVariables : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        MonitorAdditionalVariable Add([In] string ShortName, [In] string LongName);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F35-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface MonitorAdditionalVariable
    {
        [DispId(1610743808)]
        string ShortName { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string LongName { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        int CharID { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        bool IQCVariable { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object ChartType { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        Properties StaticSpec { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743820)]
        Properties IQCOptions { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743822)]
        Properties IQCProperties { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F36-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardMonitorDisplayFormats : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        string this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Get([In] int Index, out string Format, out string Description);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] string Format, [In] string Description);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllSpecific();
    }

    [ComImport]
    [Guid("86C68F37-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalMonitorDisplayFormats : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        string this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Get([In] int Index, out string ColumnName, out string Description, out string Format);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] string ColumnName, [In] string Description, [In] string Format);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllSpecific();
    }

    [ComImport]
    [Guid("86C68F38-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardMonitorOption
    {
        [DispId(1610743808)]
        string FileName { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string IQCChartHeader { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        bool IncludeIQCChartHeader { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string DataFileHeader { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        bool IncludeDataFileHeader { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        int MaxCases { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        int LockFlag { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        bool ShowDefiningDataDialog { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        bool ShowMultipleIQCProjectes { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        bool HideIQCDialog { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        int WeekStartDay { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        bool SuppressProgressBar { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743832)]
        int CacheSize { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743834)]
        int DataExtractionMode { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743836)]
        string UserDefinedSQL { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F39-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ExternalMonitorOption
    {
        [DispId(1610743808)]
        string FileName { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        string IQCChartHeader { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        bool IncludeIQCChartHeader { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string DataFileHeader { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        bool IncludeDataFileHeader { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        int MaxCases { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        int LockFlag { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        bool ShowDefiningDataDialog { [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743824)]
        bool ShowMultipleIQCProjectes { [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743826)]
        bool HideIQCDialog { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743828)]
        int WeekStartDay { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743830)]
        bool SuppressProgressBar { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743832)]
        int CacheSize { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743834)]
        int DataExtractionMode { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743836)]
        bool FormatTextColumnAsText { [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743836), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743838)]
        bool FormatVariantColumnAsText { [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743840)]
        bool OverrideColumnFormatting { [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743842)]
        bool ShowOLEDBParameterDialog { [DispId(1610743842), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743842), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743844)]
        bool ShowParameterDialog { [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743846)]
        bool ShowSQLCriteiraDialog { [DispId(1610743846), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743846), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743848)]
        bool ShowSubstParameterDialog { [DispId(1610743848), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743848), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743850)]
        bool SortDataByTimeStamp { [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F3A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfileInputDescription : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        StandardProfileInputItem this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileInputItem AddLabel([In] int LabelID, [In] bool IsAutoLabel);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileInputItem AddCharacteristic([In] int CharID);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileInputItem AddSeparator([In] string Name);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileInputItem FindLabelItem([In] string Name);
    }

    [ComImport]
    [Guid("86C68F3B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface EmailAddresses : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void AddExplicit([In] string Address);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void AddUser([In] User User);
    }

    [ComImport]
    [Guid("86C68F3C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SampleWideDataEntryOptions
    {
        [DispId(1610743808)]
        object AllowEditingHistoricalData { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object CharacteristicsOnColumn { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object DecimalPlaces { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        object MoveWithinPieceOnEnter { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        object PersistLabelsToNewSample { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object ShowLabelInSeparateWindow { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743820)]
        object ShowReasonableLimits { [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F3D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfileCharacteristicOptions : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] StandardProfileCharacteristicOption get_ItemByID([In] int CharID);
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileCharacteristicOption Add([In] Characteristic Characteristic);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F3E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfileConstraints : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        StandardProfileConstraint this[[In] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        StandardProfileConstraint Add([In] string Name, [In] string Formula, [In] bool Required);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F3F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfileConstraint
    {
        [DispId(1610743808)]
        string Name { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Formula { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        bool Required { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F40-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SourceStandardProfileInfo
    {
        [DispId(1610743808)]
        object Profile { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F41-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface UnitOperationInfo
    {
        [DispId(1610743808)]
        bool AutoSave { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        bool Enabled { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        object Icon { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In] object UpdateInfo);
        [DispId(1610743816)]
        UnitOperationParticipants Participants { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport]
    [Guid("86C68F42-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface UnitOperationParticipants : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] bool get_Contain([In] object Item);
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] object Item);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] object Item);
    }

    [ComImport]
    [Guid("86C68F43-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SVBProfileColumns : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SVBProfileColumn get_Item([In] object Index);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] SVBProfileColumn get_ItemByName([In] string Name);
    }

    [ComImport]
    [Guid("86C68F44-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface TasksetScheduleInfo
    {
        [DispId(1610743808)]
        object StartDate { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        object EndDate { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        string RepeatString { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        string ScheduleString { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F45-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface TasksetOptions
    {
        [DispId(1610743808)]
        string AdminEmailAddress { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        TasksetAlarmSearchLimit AlarmSearchLimit { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        bool AlwaysExecuteActions { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        int DefaultTaskTimeOut_Hour { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743816)]
        int DefaultTaskTimeOut_Minute { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743818)]
        object TaskErrorExecutionAction { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F46-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface TasksetAlarmSearchLimit
    {
        [DispId(1610743808)]
        int Days { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        bool Enabled { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        int Months { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743814)]
        int Years { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [Guid("86C68F47-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Tasks : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        Task Add([In] Monitor Monitor);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F48-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Task
    {
        [DispId(1610743808)]
        string Name { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743810)]
        TaskAlarmRules AlarmRules { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        Monitor Monitor { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743814)]
        Taskset Parent { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743816)]
        bool Enabled { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    public partial interface LabelCreateInfo
    {
        [DispId(1610744008)]
        string AuditLogReason { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744010)]
        string Name { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744012)]
        LabelType Type { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744014)]
        LabelListType ListType { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744016)]
        string Folder { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class LabelCreateInfoClass : System.ContextBoundObject, LabelCreateInfo
    {
        [DispId(1610744008)]
        public virtual extern string AuditLogReason { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744010)]
        public virtual extern string Name { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744012)]
        public virtual extern LabelType Type { [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744012), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744014)]
        public virtual extern LabelListType ListType { [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744014), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744016)]
        public virtual extern string Folder { [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744016), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    public partial interface LabelUpdateInfo
    {
        [DispId(1610744008)]
        string AuditLogReason { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [StandInCoClass()]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class LabelUpdateInfoClass : System.ContextBoundObject, LabelUpdateInfo
    {
        [DispId(1610744008)]
        public virtual extern string AuditLogReason { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    public partial interface ExternalQueries
    {
        [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)]
        ExternalQuery Add([In] string Name);
        [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    public partial interface ExternalQuery
    {
        [DispId(1610744008)]
        string SQL { [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610744010)]
        SetInfo SetInfo { [DispId(1610744010), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial interface ExternalColumns
    {
        [DispId(1610744008), MethodImpl(MethodImplOptions.InternalCall)]
        ExternalColumn Add([In] string Name, [In] int Type);
    }

    [ComImport]
    [Guid("86C68F49-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface TaskAlarmRules : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        TaskAlarmRule Add([In] string QueryName, [In] string ColumnName, [In] string Condition);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport]
    [Guid("86C68F4A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface TaskAlarmRule
    {
        [DispId(1610743808)]
        string QueryName { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string ColumnName { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743812)]
        string Condition { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

}
