/*
 * Declares the COM analysis object, creatable by its class GUID. Its members forward to the native
 * analysis, and its seven events arrive through the AnalysisEvents source interface named in
 * ComSourceInterfaces. Option, weight, selection and output objects come back as interfaces, and
 * StatisticaModule reports which module the analysis is as an AnalysisIdentifier.
 */
namespace STATISTICA
{
    using System.Runtime.InteropServices;


    [GuidAttribute("C9E28003-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("STATISTICA.AnalysisEvents\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class AnalysisClass : _Analysis
                                , Analysis
                                , AnalysisEvents_Event
    {

        [DispId(1610743814)]
        public virtual extern int Run();

        [DispId(1610743815)]
        public virtual extern void GoBack();

        // Explicit, because the class also carries the Activate event of AnalysisEvents_Event.
        [DispId(1610743824)]
        extern void _Analysis.Activate();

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

        // The members the Stepwise Model Builder calls; see _Analysis.
        [DispId(1610743850)]
        public virtual extern object DataFile { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610743851)]
        public virtual extern bool Visible { get; [param: In] set; }

        [DispId(1610743852)]
        public virtual extern bool WarnOnDataChange { get; [param: In] set; }

        /// <summary>
        /// The host's int arrives as an AnalysisIdentifier. Any number converts, so a value with no
        /// name still comes through, and a value with several names, such as 3711, compares equal
        /// to each of its aliases.
        /// </summary>
        [DispId(1610743853)]
        public virtual extern AnalysisIdentifier StatisticaModule { get; }

        [DispId(1610743854)]
        public virtual extern int ExecuteNoRecording();

        // The members the Weight of Evidence solution calls; see _Analysis.
        [DispId(1610743860)]
        public virtual extern OutputOption OutputOption { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743861)]
        public virtual extern CaseWeight CaseWeight { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743862)]
        public virtual extern CaseWeightSource CaseWeightSource { get; [param: In] set; }

        // The members the Reporting Table calls; see _Analysis.
        [DispId(1610743870)]
        public virtual extern string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610743871)]
        public virtual extern string DocumentId { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610743872)]
        public virtual extern SelectionConditionSource SelectionConditionSource { get; [param: In] set; }

        [DispId(1610743874)]
        public virtual extern SelectionCondition SelectionCondition { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// docs is a VARIANT passed by value, so a caller may pass any value COM can hold; the
        /// result comes back as ApplicationOutput.
        /// </summary>
        [DispId(1610743875)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationOutput get_RouteOutput([In][MarshalAs(UnmanagedType.Struct)] object docs);

        /// <summary>
        /// Adding a handler with += connects a sink for AnalysisEvents, and each event matches the
        /// dispinterface method of the same name; the Activate method itself is callable only after
        /// a cast to _Analysis.
        /// </summary>
        public virtual extern event AnalysisEvents_ActivateEventHandler Activate;
        public virtual extern event AnalysisEvents_DeactivateEventHandler Deactivate;
        public virtual extern event AnalysisEvents_BeforeCloseEventHandler BeforeClose;
        public virtual extern event AnalysisEvents_OnCloseEventHandler OnClose;
        public virtual extern event AnalysisEvents_BeforeStartEventHandler BeforeStart;
        /// <summary>
        /// A BeforeOutput handler must assign Response, since it is an out parameter.
        /// </summary>
        public virtual extern event AnalysisEvents_BeforeOutputEventHandler BeforeOutput;
        public virtual extern event AnalysisEvents_EndEventHandler End;
    }
}
