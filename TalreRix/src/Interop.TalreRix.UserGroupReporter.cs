/*
 * Declares the managed bindings for a COM user and group reporter. The reporter class can be
 * created from .NET, takes items through AddUser and AddGroup, builds output through MakeReport,
 * and raises five callbacks defined by a dispatch-only source interface. Managed code receives
 * those callbacks as .NET events, typed by the delegates at the end of the file, whose parameters
 * match the source interface one for one. Most callbacks pass Report and Spreadsheet dispatch
 * objects plus a by-reference ReporterAction that a handler may overwrite. User and
 * UserAndGroupOptions are dual interfaces that describe an account and account-wide password and
 * email lookup settings.
 */
namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because this is a pure dispinterface, the COM side reaches each handler through
    /// IDispatch::Invoke using the DispId (1 to 5), not the declaration order. These DispIds must
    /// stay equal to the DispIds on the matching events of UserGroupReporterClass, or callbacks
    /// will reach the wrong handler or none.
    /// </summary>
    [ComImport, Guid("86C68D8B-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface UserGroupReporterEvents
    {
        /// <summary>
        /// Action is in/out, so a value the handler assigns is marshaled back to the caller when
        /// the callback returns; leaving it untouched hands back the value that came in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void OnStart([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void OnEnd([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet);
        /// <summary>
        /// Header is an in/out BSTR, so a handler can replace the header text by assigning a new
        /// string, and that string is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OnSetHeader([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Header, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
        /// <summary>
        /// Groups arrives as a SAFEARRAY of VT_DISPATCH unpacked into object[], and the two module
        /// lists as SAFEARRAYs of BSTR unpacked into string[]. Email is a VARIANT, so its runtime
        /// type is not fixed: an empty VARIANT becomes null and VT_NULL becomes DBNull.Value, so
        /// check the type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void OnUser([In] int UserID, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string FullName, [In] int ExplicitPerm, [In] int EffectivePerm, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] object[] Groups, [In] bool AccountDisabled, [In] bool IntegratedAccount, [In, MarshalAs(UnmanagedType.Struct)] object Email, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] ExplicitModules, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] EffectiveModules, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
        /// <summary>
        /// Parameters are marshaled the same way as in OnUser: Users is an array of dispatch
        /// objects and LastSyncedTime is a VARIANT whose type must be checked before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void OnGroup([In] int GroupID, [In, MarshalAs(UnmanagedType.BStr)] string GroupName, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] int GroupPerm, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] object[] Users, [In, MarshalAs(UnmanagedType.BStr)] string DomainGroup, [In, MarshalAs(UnmanagedType.Struct)] object LastSyncedTime, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] ExplicitModules, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    }
    /// <summary>
    /// For a dual interface imported with ComImport, early-bound calls go through vtable slots
    /// taken from declaration order, so members must not be reordered or removed. DispIds step by
    /// two after each property that has a setter and by one otherwise, for example FullName
    /// 1610743810 (get and set), ID 1610743812 (get only), then Permissions 1610743813.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86C68CBE-F2D2-11D4-9AD8-00B0D0759467")]
    public interface User
    {
        /// <summary>
        /// DispId 0 makes Name the default member, so a late-bound caller that reads the object
        /// itself as a value gets the name.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// ID has no setter, so it can only be read from managed code.
        /// </summary>
        [DispId(1610743812)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743812)] get; }
        [DispId(1610743813)]
        Permissions Permissions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743813)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743814)]
        UserGroups MemberOf { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743814)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743815)]
        bool Integrated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743815)] get; }
        [DispId(1610743816)]
        bool ReadOnly { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743816)] get; }
        [DispId(1610743817)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743817)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743817)] [param: In] set; }
        [DispId(1610743819)]
        bool MustChangePassword { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743819)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743819)] [param: In] set; }
        [DispId(1610743821)]
        bool MustChangePasswordLock { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743821)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743821)] [param: In] set; }
        [DispId(1610743823)]
        bool AutoSave { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743823)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743823)] [param: In] set; }
        [DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove();
        [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        [DispId(1610743827), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// IndexerName makes COM see this indexer as a parameterized property called Param, keyed
        /// by a string. C# callers write user["key"], and the values travel as VARIANTs.
        /// </summary>
        [IndexerName("Param"), DispId(1610743828)]
        object this[[In, MarshalAs(UnmanagedType.BStr)] string Name] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743828)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743828)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveEx([In, MarshalAs(UnmanagedType.Interface)] UserUpdateInfo UpdateInfo);
        [DispId(1610743831), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveEx([In, MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        [DispId(1610743832)]
        string AuditLogReasonForAutoSave { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743832)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743832)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns an interface pointer wrapped as a runtime callable wrapper, not a copied value.
        /// </summary>
        [DispId(1610743834)]
        AnalysisModules AnalysisModules { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743834)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743835)]
        string EmailAddress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743835)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743835)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743837)]
        EmailAddressSource EmailAddressSource { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743837)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743837)] [param: In] set; }
        [DispId(1610743839)]
        Permission EffectivePermissions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743839)] get; }
    }
    /// <summary>
    /// Dual like User, so declaration order again fixes the vtable layout. Its DispIds start at
    /// 1610743808 with no DispId 0, so unlike User it has no default member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86C68D10-F2D2-11D4-9AD8-00B0D0759467")]
    public interface UserAndGroupOptions
    {
        [DispId(1610743808)]
        int MaxFailedLoginAttemp { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808)] [param: In] set; }
        [DispId(1610743810)]
        int PasswordExpireCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810)] [param: In] set; }
        [DispId(1610743812)]
        PasswordMode PasswordMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743812)] [param: In] set; }
        /// <summary>
        /// The parameterless Save and SaveEx (which takes a SystemOptionUpdateInfo) are separate
        /// vtable slots and DispIds, so both must stay declared in this order.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveEx([In, MarshalAs(UnmanagedType.Interface)] SystemOptionUpdateInfo UpdateInfo);
        [DispId(1610743816)]
        string EmailAddressLDAPPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743816)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743818)]
        string EmailAddressLDAPAttribute { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743818)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743818)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743820)]
        string EmailAddressLDAPQuery { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743820)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743820)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
    /// <summary>
    /// FCanCreate together with ComImport lets new UserGroupReporterClass() create the COM object
    /// from this Guid. ComSourceInterfaces lists the outgoing interface by name, with entries
    /// separated by a null character and the list ended by a double null. ClassInterfaceType.None
    /// means no class interface is generated, so calls go through the interfaces the class
    /// implements.
    /// </summary>
    [ComImport, Guid("6AC905C1-F2D2-11D4-9AD8-00B0D0759467"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("TalreRix.UserGroupReporterEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UserGroupReporterClass : _UserGroupReporter, UserGroupReporter, UserGroupReporterEvents_Event
    {
        /// <summary>
        /// User is passed as a VARIANT, so the compiler accepts any object; the COM side decides
        /// which types it takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808)]
        public virtual extern  void AddUser([In, MarshalAs(UnmanagedType.Struct)] object User);
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void AddGroup([In, MarshalAs(UnmanagedType.Struct)] object Group);
        /// <summary>
        /// Application goes out as an IDispatch pointer, and the result comes back as a VARIANT
        /// whose runtime type must be checked before use.
        /// </summary>
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern  object MakeReport([In, MarshalAs(UnmanagedType.IDispatch)] object Application);
        /// <summary>
        /// Subscribing with += attaches a handler for the source interface call with DispId 1; each
        /// event's DispId here must equal the one on the matching UserGroupReporterEvents method.
        /// </summary>
        [DispId(1)]
        public extern  event UserGroupReporterEvents_OnStartEventHandler OnStart;
        [DispId(2)]
        public extern  event UserGroupReporterEvents_OnEndEventHandler OnEnd;
        [DispId(3)]
        public extern  event UserGroupReporterEvents_OnSetHeaderEventHandler OnSetHeader;
        /// <summary>
        /// Raised with DispId 4 and typed by UserGroupReporterEvents_OnUserEventHandler, so each
        /// handler gets the same arguments as the OnUser source method.
        /// </summary>
        [DispId(4)]
        public extern  event UserGroupReporterEvents_OnUserEventHandler OnUser;
        /// <summary>
        /// Raised with DispId 5 and typed by UserGroupReporterEvents_OnGroupEventHandler, matching
        /// the OnGroup source method.
        /// </summary>
        [DispId(5)]
        public extern  event UserGroupReporterEvents_OnGroupEventHandler OnGroup;
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of what COM sees; they exist only to type the
    /// managed events. Each one must list the same parameters, in the same order and with the same
    /// marshaling, as its source interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void UserGroupReporterEvents_OnEndEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet);
    /// <summary>
    /// Mirrors OnGroup. Because Action is ref, the value left in it when the handler returns is
    /// what the reporter sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void UserGroupReporterEvents_OnGroupEventHandler([In] int GroupID, [In, MarshalAs(UnmanagedType.BStr)] string GroupName, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] int GroupPerm, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH), In] object[] Users, [In, MarshalAs(UnmanagedType.BStr)] string DomainGroup, [MarshalAs(UnmanagedType.Struct), In] object LastSyncedTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR), In] string[] ExplicitModules, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [MarshalAs(UnmanagedType.IDispatch), In] object Spreadsheet, [In, Out] ref ReporterAction Action);
    /// <summary>
    /// Both Header and Action are ref, so a handler can change the header text and the action in
    /// one call.
    /// </summary>
    [ComVisible(false)]
    public delegate void UserGroupReporterEvents_OnSetHeaderEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Header, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    /// <summary>
    /// The only callback parameter a handler can change here is Action; Report and Spreadsheet are
    /// input-only dispatch objects.
    /// </summary>
    [ComVisible(false)]
    public delegate void UserGroupReporterEvents_OnStartEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    /// <summary>
    /// Has fourteen parameters in the same order as OnUser on the source interface. Action is last
    /// and by reference, so an assignment to it flows back to the reporter.
    /// </summary>
    [ComVisible(false)]
    public delegate void UserGroupReporterEvents_OnUserEventHandler([In] int UserID, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string FullName, [In] int ExplicitPerm, [In] int EffectivePerm, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH), In] object[] Groups, [In] bool AccountDisabled, [In] bool IntegratedAccount, [In, MarshalAs(UnmanagedType.Struct)] object Email, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] ExplicitModules, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] EffectiveModules, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
}
