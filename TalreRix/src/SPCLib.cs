// SPCLib, the session half of the enterprise client (logon, session, audit log), compiled into the
// TalreRix interop assembly because ObjectManager.Reconnect takes its CssSPC. Guids are not confirmed.
namespace SPCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public enum InteractiveLogonFlags
    {
        INTERACTIVE_LOGON_FLAG_NONE = 0,
        INTERACTIVE_LOGON_FLAG_USE_DIALOG = 1,
        ILF_TRY_INTEGRATED_LOGON = 2
    }

    [ComImport]
    [Guid("86C6A001-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ICssSPC
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCInteractiveLogon([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In, MarshalAs(UnmanagedType.BStr)] string Reserved, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] InteractiveLogonFlags Flags);
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCReconnect([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int Session);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        int SPCGetSession();
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        int SPCGetUserID();
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)] string SPCGetConnectionString();
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCOption3([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int Option);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        int SPCNewSample([In] double Time, [In] int DataEntrySetupID);
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCAddLabel([In] int SampleID, [In] int PieceID, [In] int LabelID, [In] int Flags, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
        void AddLogEntry([In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.BStr)] string Reason, [In, MarshalAs(UnmanagedType.BStr)] string ObjectType, [In, MarshalAs(UnmanagedType.BStr)] string ObjectID, [In, MarshalAs(UnmanagedType.BStr)] string Text1, [In, MarshalAs(UnmanagedType.BStr)] string Text2, [In, MarshalAs(UnmanagedType.BStr)] string Text3, [In, MarshalAs(UnmanagedType.BStr)] string Text4, [In] int ProfileID, [In] int SampleID, [In, MarshalAs(UnmanagedType.BStr)] string ObjectName);
        [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] int get_LogSettingFlag([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCGetData([In] int SampleID, [In] int DataEntrySetupID, out System.Array Data, out double SpcDate);
        [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)]
        void SPCSetData([In, Out] ref int SampleID, [In] int DataEntrySetupID, [In, Out] ref System.Array Data, [In, Out] ref double SpcDate);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ImpersonateUser([In, MarshalAs(UnmanagedType.BStr)] string UserName);
        [DispId(1610743851), MethodImpl(MethodImplOptions.InternalCall)]
        void RevertToSelf([In, MarshalAs(UnmanagedType.BStr)] string Token);
    }

    [ComImport]
    [Guid("86C6A002-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(CssSPCClass))]
    public interface CssSPC : ICssSPC
    {
    }

    [TalreRix.StandInCoClass("SPCLib.CssSPC")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CssSPCClass : System.ContextBoundObject, ICssSPC, CssSPC
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCInteractiveLogon([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In, MarshalAs(UnmanagedType.BStr)] string Reserved, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] InteractiveLogonFlags Flags);
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCReconnect([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int Session);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SPCGetSession();
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SPCGetUserID();
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)] public virtual extern string SPCGetConnectionString();
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCOption3([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int Option);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SPCNewSample([In] double Time, [In] int DataEntrySetupID);
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCAddLabel([In] int SampleID, [In] int PieceID, [In] int LabelID, [In] int Flags, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddLogEntry([In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.BStr)] string Reason, [In, MarshalAs(UnmanagedType.BStr)] string ObjectType, [In, MarshalAs(UnmanagedType.BStr)] string ObjectID, [In, MarshalAs(UnmanagedType.BStr)] string Text1, [In, MarshalAs(UnmanagedType.BStr)] string Text2, [In, MarshalAs(UnmanagedType.BStr)] string Text3, [In, MarshalAs(UnmanagedType.BStr)] string Text4, [In] int ProfileID, [In] int SampleID, [In, MarshalAs(UnmanagedType.BStr)] string ObjectName);
        [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName] public virtual extern int get_LogSettingFlag([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCGetData([In] int SampleID, [In] int DataEntrySetupID, out System.Array Data, out double SpcDate);
        [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SPCSetData([In, Out] ref int SampleID, [In] int DataEntrySetupID, [In, Out] ref System.Array Data, [In, Out] ref double SpcDate);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743850), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ImpersonateUser([In, MarshalAs(UnmanagedType.BStr)] string UserName);
        [DispId(1610743851), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RevertToSelf([In, MarshalAs(UnmanagedType.BStr)] string Token);
    }

}
