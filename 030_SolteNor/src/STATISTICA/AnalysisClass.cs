namespace STATISTICA
{
    using System.Runtime.InteropServices;


    /// <summary>
    /// Creatable analysis coclass; events come through AnalysisEvents, and a handler must be
    /// attached through AnalysisEvents_Event.
    /// </summary>
    [GuidAttribute("C9E28003-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("STATISTICA.AnalysisEvents\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class AnalysisClass : _Analysis
                                , Analysis
                                , AnalysisEvents_Event
    {

        /// <summary>
        /// Returns an int from the COM call, not a status code checked here.
        /// </summary>
        [DispId(1610743814)]
        public virtual extern int Run();

        [DispId(1610743815)]
        public virtual extern void GoBack();

        // Explicit, because the class also carries the Activate event of AnalysisEvents_Event.
        [DispId(1610743824)]
        extern void _Analysis.Activate();

        /// <summary>
        /// Raises BeforeClose, where a handler can cancel, and then OnClose.
        /// </summary>
        [DispId(1610743833)]
        public virtual extern void Close(); 

        [DispId(1610743844)]
        public virtual extern void ClearSavedOutputs();

        [DispId(1610743808)]
        public virtual extern Application Application { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743810)]
        public virtual extern object Dialog { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743830)]
        public virtual extern bool Minimize { get; [param: In] set; }

        [DispId(1610743840)]
        public virtual extern AnalysisOption AnalysisOption { [return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern event AnalysisEvents_ActivateEventHandler Activate;
        public virtual extern event AnalysisEvents_DeactivateEventHandler Deactivate;
        public virtual extern event AnalysisEvents_BeforeCloseEventHandler BeforeClose;
        public virtual extern event AnalysisEvents_OnCloseEventHandler OnClose;
        public virtual extern event AnalysisEvents_BeforeStartEventHandler BeforeStart;
        public virtual extern event AnalysisEvents_BeforeOutputEventHandler BeforeOutput;
        public virtual extern event AnalysisEvents_EndEventHandler End;
    }
}
