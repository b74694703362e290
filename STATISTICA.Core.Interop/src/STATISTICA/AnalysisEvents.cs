/*
 * Declares the dispinterface that the analysis object calls back on, with DispIds 1 to 7, and one
 * delegate per method with the same parameters, which the events of AnalysisClass use. Dispatch
 * goes by DispId, so those numbers must stay as they are, while member order does not matter.
 */
namespace STATISTICA {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("C9E2A04D-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FHidden|TypeLibTypeFlags.FDispatchable)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImportAttribute()]
    public interface AnalysisEvents
    {
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void Activate();

        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void Deactivate();

        /// <summary>
        /// Cancel is marshalled both ways, so a value the handler sets goes back to the analysis.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnClose();

        /// <summary>
        /// FHidden only hides BeforeStart, like End, from type-library browsers; handlers attach to
        /// it as they do to the others.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [PreserveSig()]
        void BeforeStart();

        /// <summary>
        /// Output arrives as IDispatch, so its members are reached late-bound; Response is out and
        /// must be set by the handler.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void BeforeOutput([In, MarshalAs(UnmanagedType.IDispatch)] object Output, out AnalysisOutputResponse Response);

        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [PreserveSig()]
        void End();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates from being exposed to COM; they serve as the .NET
    /// event types.
    /// </summary>
    [ComVisible(false)]
    public delegate void AnalysisEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void AnalysisEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void AnalysisEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void AnalysisEvents_OnCloseEventHandler();

    [ComVisible(false)]
    public delegate void AnalysisEvents_BeforeStartEventHandler();

    [ComVisible(false)]
    public delegate void AnalysisEvents_BeforeOutputEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Output, out AnalysisOutputResponse Response);

    [ComVisible(false)]
    public delegate void AnalysisEvents_EndEventHandler();
}
