namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interfaces of SendMailInfoClass, QueryEditorClass and ReportOptionInfoClass with
    /// the members those classes carry (same DispIds), and their coclass interfaces. The Guids of
    /// the three default interfaces are not confirmed.
    /// </summary>
    [ComImport]
    [Guid("86C68E19-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _SendMailInfo
    {
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        void AddRecipient([In, MarshalAs(UnmanagedType.Struct)] object Recipient);
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void AddAttachment([In, MarshalAs(UnmanagedType.Struct)] object Attachment);
        [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
        void AddCC([In, MarshalAs(UnmanagedType.Struct)] object CCaddress);
    }

    [ComImport]
    [Guid("86C68E19-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(SendMailInfoClass))]
    public interface SendMailInfo : _SendMailInfo
    {
    }

    [ComImport]
    [Guid("86C68E1A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _QueryEditor
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        bool Display([In] int hwnd);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport]
    [Guid("86C68E1A-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(QueryEditorClass))]
    public interface QueryEditor : _QueryEditor
    {
    }

    /// <summary>
    /// SMTPRecipients is a property whose setter takes its array by reference, so, as in
    /// ReportOptionInfoClass, it stands here as its get_/set_ pair.
    /// </summary>
    [ComImport]
    [Guid("86C68E1B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _ReportOptionInfo
    {
        [DispId(1610743808)]
        void Open([In, MarshalAs(UnmanagedType.Struct)] object Option, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] ReportLayout);
        [DispId(1610743824)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        string[] get_SMTPRecipients();
        [DispId(1610743824)]
        void set_SMTPRecipients([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] Recipients);
        [DispId(1610743838)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GenerateOutputFileName();
    }

    [ComImport]
    [Guid("86C68E1B-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(ReportOptionInfoClass))]
    public interface ReportOptionInfo : _ReportOptionInfo
    {
    }

    /// <summary>
    /// Coclass interface of UserGroupReporterClass: the default interface _UserGroupReporter plus
    /// the events of its source interface UserGroupReporterEvents.
    /// </summary>
    [ComImport]
    [Guid("86C68D8A-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(UserGroupReporterClass))]
    public interface UserGroupReporter : _UserGroupReporter, UserGroupReporterEvents_Event
    {
    }

    /// <summary>
    /// The events of UserGroupReporterEvents as .NET events; UserGroupReporterEvents_EventProvider
    /// connects each handler to the source through its own sink helper.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(UserGroupReporterEvents), typeof(UserGroupReporterEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface UserGroupReporterEvents_Event
    {
        event UserGroupReporterEvents_OnStartEventHandler OnStart;
        event UserGroupReporterEvents_OnEndEventHandler OnEnd;
        event UserGroupReporterEvents_OnSetHeaderEventHandler OnSetHeader;
        event UserGroupReporterEvents_OnUserEventHandler OnUser;
        event UserGroupReporterEvents_OnGroupEventHandler OnGroup;
    }

    /// <summary>
    /// Source interface of the object reporter, with the methods its sink helper
    /// (ObjectReporterEvents_SinkHelper) answers; the Guid is the IID that
    /// ObjectReporterEvents_EventProvider asks the connection point container for.
    /// </summary>
    [ComImport, Guid("86C68D8C-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ObjectReporterEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void OnStart([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void OnEnd([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OnSetHeader([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Header, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void OnObject([In, MarshalAs(UnmanagedType.Struct)] object vObject, [In] int Row, [In] int Col, [In, MarshalAs(UnmanagedType.Struct)] object vAccBlock, [In] int iTotalRows, [In] int iTotalCols, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] vPropBlocks, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] OtherData, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(ObjectReporterEvents), typeof(ObjectReporterEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ObjectReporterEvents_Event
    {
        event ObjectReporterEvents_OnStartEventHandler OnStart;
        event ObjectReporterEvents_OnEndEventHandler OnEnd;
        event ObjectReporterEvents_OnSetHeaderEventHandler OnSetHeader;
        event ObjectReporterEvents_OnObjectEventHandler OnObject;
    }

    [ComVisible(false)]
    public delegate void ObjectReporterEvents_OnStartEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    [ComVisible(false)]
    public delegate void ObjectReporterEvents_OnEndEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet);
    [ComVisible(false)]
    public delegate void ObjectReporterEvents_OnSetHeaderEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Header, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
    [ComVisible(false)]
    public delegate void ObjectReporterEvents_OnObjectEventHandler([In, MarshalAs(UnmanagedType.Struct)] object vObject, [In] int Row, [In] int Col, [In, MarshalAs(UnmanagedType.Struct)] object vAccBlock, [In] int iTotalRows, [In] int iTotalCols, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] vPropBlocks, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] OtherData, [In, MarshalAs(UnmanagedType.IDispatch)] object Report, [In, MarshalAs(UnmanagedType.IDispatch)] object Spreadsheet, [In, Out] ref ReporterAction Action);
}
