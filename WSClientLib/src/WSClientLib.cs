/*
 * Declares the managed COM interop surface of a web-service client: dispatch interfaces for login,
 * job submission and repository operations, their enums and record structs, and a coclass whose
 * members are all extern calls into the COM object. A LostConnection subscription made through the
 * event provider finds, on the first add, the connection point in the container it holds weakly.
 * It then advises one sink helper per delegate. The COM source calls LostConnection on a sink,
 * which invokes that sink's stored delegate. Removing a delegate unadvises its sink's cookie, and
 * removing the last one releases the connection point so a later add starts over.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;


namespace WSClientLib
{
    // Summary:
    //     Connects the dispatch interface for the function call connection point.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IWSClientEvents_SinkHelper : IWSClientEvents
    {
        // Summary:
        //     The connected function call delegate.
        public IWSClientEvents_LostConnectionEventHandler m_LostConnectionDelegate;

        // Summary:
        //     The connection cookie.
        public int m_dwCookie;

        /// <summary>
        /// The COM source calls this through the events interface. It forwards to the one delegate
        /// this sink holds. If the source fires between Advise and the add accessor storing the
        /// delegate, the field is still null and the call does nothing.
        /// </summary>
        public void LostConnection()
        {
            if (m_LostConnectionDelegate != null)
            {
                m_LostConnectionDelegate();
            }
        }

        /// <summary>
        /// Internal, so sinks are created only inside this assembly. The add accessor fills both
        /// fields after Advise returns.
        /// </summary>
        internal IWSClientEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_LostConnectionDelegate = null;
        }
    }

    // Summary:
    //     Provides the other event methods that the event provider class must contain.
    internal sealed partial class IWSClientEvents_EventProvider : IWSClientEvents_Event, IDisposable
    {
        // Summary:
        //     Maintains the link between the coclass and its source interface connection
        //     point container.
        private WeakReference m_wkConnectionPointContainer;

        // Summary:
        //     Maintains all event connections.
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        // Summary:
        //     Represents the connection point over which an outbound interface is exposed
        //     to its clients.
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Summary:
        //     Locates the connection point between the coclass and its source interface.
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // The interface ID of the outgoing interface whose connection point is looked up,
            // given as raw bytes.
            global::System.Guid InterfaceID = new Guid(new byte[16]
            {
                160,
                75,
                151,
                62,
                179,
                140,
                232,
                64,
                133,
                171,
                234,
                207,
                4,
                2,
                75,
                89
            });

            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceID, out ppCP);
            // Precondition: the container must still be alive when Init runs, because the weak
            // reference is dereferenced here with no fallback.
            m_ConnectionPoint = ppCP;
            // A new list is created each time Init runs. That happens on the first add, and again
            // after the last remove has reset both fields to null.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        // Summary:
        //     Adds an event-handling function to the specified source event.
        //
        // Parameters:
        //   handler:
        //     The delegate for the event-handling function that you want to add.
        public event IWSClientEvents_LostConnectionEventHandler LostConnection
        {
            // Each added delegate gets its own sink and its own Advise cookie. Adding the same
            // delegate twice creates two connections, and it is then invoked twice per event.
            add
            {
                bool lockTaken = false;
                try
                {
                    // The lock on the provider instance keeps Init, Advise and list updates from
                    // concurrent add and remove calls from interleaving. lockTaken makes the
                    // finally block exit only a lock that was actually entered.
                    Monitor.Enter(this, ref lockTaken);
                    // m_ConnectionPoint is null both before the first add and after the last
                    // remove released it. Either case triggers a fresh lookup.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    IWSClientEvents_SinkHelper sinkHelper = new IWSClientEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Advise throws, control leaves before the sink is added to the list, so
                    // the list records only sinks that were advised.
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    // The cookie is the only handle remove has for Unadvise, so it travels with
                    // the sink.
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_LostConnectionDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            // Summary:
            //     Removes an event-handling function from a specified source event.
            //
            // Parameters:
            //   handler:
            //     The delegate for the event-handling function that you want to remove.
            //
            // Remarks:
            //     When you no longer need to receive events, you must call remove_event for
            //     each event to disconnect the event sink from the event source.
            remove
            {
                bool lockTaken = false;
                try
                {
                    // Takes the same lock as add, so a removal never sees a half-registered sink.
                    Monitor.Enter(this, ref lockTaken);
                    // The list is null before any add and after the last sink was removed;
                    // removing in that state does nothing.
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }

                    // count is read once before the scan. It bounds the loop and later tells
                    // whether the removed sink was the last one.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IWSClientEvents_SinkHelper sinkHelper = (IWSClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Sinks are matched by delegate equality, and only the first match is
                            // removed, so a delegate added twice needs two removes. Example: with
                            // sinks holding [A, B, A], removing A takes index 0 and leaves [B, A].
                            if (sinkHelper.m_LostConnectionDelegate != null && sinkHelper.m_LostConnectionDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so count <= 1 means the list
                                // is now empty. Example: one sink, count 1, so after removal the
                                // connection point is released and both fields become null, and
                                // the next add calls Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            // A sink that does not match advances the index. When the index
                            // reaches count the loop ends with nothing changed, so removing a
                            // delegate that was never added is silent.
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        // Summary:
        //     Initializes a new instance of EventProvider using the specified connection
        //     point container and the interface identifier of the sink dispatch interface.
        //
        // Parameters:
        //   container:
        //     The connection point container for the coclass hosting this interface.
        public IWSClientEvents_EventProvider(object container)
        {
            // The container is held weakly so the provider does not keep the COM object alive. The
            // cast checks up front that the argument implements IConnectionPointContainer and
            // throws InvalidCastException if it does not.
            m_wkConnectionPointContainer = new WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            // Uses reflection to look up the non-public instance method named Finalize on the
            // runtime type and invoke it with no arguments. GC.SuppressFinalize then stops the
            // collector from calling it later.
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Dual interface for a client session: login variants that return strings, logout and status,
    /// per-session job and repository clients, and connection settings as read/write properties.
    /// Late-bound callers reach members by DispId, so each DispId must match the server's.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("5F3EB602-EF38-474B-B1F2-1EC2A64D190E")]
    public interface IWSClient
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Login([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string IntegratedLogin();

        /// <summary>
        /// options is passed as a plain int. The default 0 equals
        /// InteractiveLoginFlag.loginDefault.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string InteractiveLogin([In][ComAliasName("WSClientLib.InteractiveLoginFlags")] int options = 0);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Logout();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsLoggedIn();

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TaskStatusDialog([In][MarshalAs(UnmanagedType.IDispatch)] object pStatisticaAppDisp, [In] bool bAutoRefresh);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableBasicAuth([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// inParams may be omitted. The result is a dictionary object returned as an interface
        /// pointer.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Dictionary LiveScore([In][MarshalAs(UnmanagedType.BStr)] string ScriptName, [In][Optional][MarshalAs(UnmanagedType.Interface)] _Dictionary inParams);

        // The job client of this session; called by ProductTraceabilityLib. The DispId is not confirmed.
        [DispId(21)]
        WSJobClient JobClient { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(21)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(22)]
        WSRepositoryClient RepositoryClient { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(22)] get; }

        /// <summary>
        /// HostName, HostPort, SitePath and IISExtensionPath are read/write. Each getter and setter
        /// shares its property's DispId, as a COM property get/put pair does.
        /// </summary>
        [DispId(23)]
        string HostName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(23)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(23)] set; }

        /// <summary>
        /// ushort limits the port to 0 through 65535, an unsigned 16-bit value on the COM side.
        /// </summary>
        [DispId(24)]
        ushort HostPort { [MethodImpl(MethodImplOptions.InternalCall)][DispId(24)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(24)] set; }

        [DispId(25)]
        string SitePath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(25)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(25)] set; }

        [DispId(26)]
        string IISExtensionPath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(26)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(26)] set; }
    }
    /// <summary>
    /// A pure dispatch source interface. The server calls LostConnection through IDispatch with
    /// DispId 1, and IWSClientEvents_SinkHelper implements it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3E974BA0-8CB3-40E8-85AB-EACF04024B59")]
    public interface IWSClientEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LostConnection();
    }
    /// <summary>
    /// Not visible to COM. It is used only on the managed side, as the type of the LostConnection
    /// event.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWSClientEvents_LostConnectionEventHandler();
    /// <summary>
    /// Job operations keyed by a job ID string. A batch submit returns that ID, which status,
    /// results and delete calls then take.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("09C40F29-80E3-4B83-A5DC-FB61B57B6C85")]
    public interface IWSJobClient
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SubmitBatchJob([In][MarshalAs(UnmanagedType.BStr)] string ScriptURI, [In][Optional][MarshalAs(UnmanagedType.Interface)] _Dictionary ScriptParameters, [In][MarshalAs(UnmanagedType.BStr)] string UserTag = "");

        /// <summary>
        /// ResultsPage comes back as a VARIANT marshalled to object, alongside the returned result
        /// dictionary.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Dictionary SubmitJob([In][MarshalAs(UnmanagedType.BStr)] string ScriptURI, [In][Optional][MarshalAs(UnmanagedType.Interface)] _Dictionary ScriptParameters, [MarshalAs(UnmanagedType.Struct)][Optional] out object ResultsPage);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("WSClientLib.JobStatus")]
        JobStatus CheckJobStatus([In][MarshalAs(UnmanagedType.BStr)] string JobID);

        /// <summary>
        /// Both the argument and the result are VARIANTs, so the caller must check the runtime type
        /// of the returned object before using it.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CheckJobsStatus([In][MarshalAs(UnmanagedType.Struct)] object JobIDs);

        /// <summary>
        /// Returns a SAFEARRAY of VT_RECORD elements marshalled as JobInfo, so JobInfo's field
        /// order, types and packing must match the server's record layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(JobInfo))]
        Array GetJobList([In] bool ForAllUsers = false);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Dictionary GetJobResults([In][MarshalAs(UnmanagedType.BStr)] string JobID, [Optional][MarshalAs(UnmanagedType.Struct)] out object ResultsPage);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteJob([In][MarshalAs(UnmanagedType.BStr)] string JobID);
    }
    /// <summary>
    /// Repository operations addressed by path or URI strings. The two put methods default to
    /// different ReplaceMode values: rmFail for PutFile and rmGenerateUnique for PutObject.
    /// </summary>
    [ComImport]
    [Guid("32612683-D5E0-440F-8661-C40D1BD27379")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IWSRepositoryClient
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PutFile([In][MarshalAs(UnmanagedType.Struct)] object WhereFromLocalFilePath, [In][MarshalAs(UnmanagedType.BStr)] string WhereToRepositoryDirOrFileURI, [In][ComAliasName("WSClientLib.ReplaceMode")] ReplaceMode RMode = ReplaceMode.rmFail);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFile([In][MarshalAs(UnmanagedType.BStr)] string WhereFromRepositoryFilePath, [MarshalAs(UnmanagedType.Struct)][In] object WhereToLocalFileOrDirPath, [In] bool bOverwriteLocalFile = false);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PutObject([In][MarshalAs(UnmanagedType.Struct)] object StaObject, [In][MarshalAs(UnmanagedType.BStr)] string WhereToRepositoryDirOrFileURI, [In][ComAliasName("WSClientLib.ReplaceMode")] ReplaceMode RMode = ReplaceMode.rmGenerateUnique);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetObject([In][MarshalAs(UnmanagedType.BStr)] string WhereFromRepositoryObjectPath, [In][MarshalAs(UnmanagedType.IDispatch)] object pStatisticaApplication, [In] bool bVisible = false);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.BStr)] string RepositoryPath);

        /// <summary>
        /// lQueryFlags is an int so QueryNamespaceFlag values can be combined before the call. Its
        /// default of 0 equals queryDefault.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string QueryNamespace([In][MarshalAs(UnmanagedType.BStr)] string sURIFilter = "/*.*", [In][ComAliasName("WSClientLib.QueryNamespaceFlags")] int lQueryFlags = 0);

        /// <summary>
        /// destinationName_IfApplicable defaults to the one-character string "0".
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Manage([In][ComAliasName("WSClientLib.ManageAction")] ManageAction action, [In][MarshalAs(UnmanagedType.BStr)] string uri_FileOrDir, [In][MarshalAs(UnmanagedType.BStr)] string destinationName_IfApplicable = "0");
    }
    /// <summary>
    /// Implicit values 0, 1 and 2. The enum is not marked as flags, and the login parameter takes
    /// it as an int.
    /// </summary>
    public enum InteractiveLoginFlag
    {
        loginDefault,
        loginTryIntegrated,
        loginSingleAttempt
    }
    /// <summary>
    /// Sequential layout with 8-byte packing describes the record that GetJobList marshals. Adding,
    /// removing, reordering or retyping fields breaks that marshalling.
    /// </summary>
    [Guid("81EC25E6-A31F-44BE-8118-00C156964DA1")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct JobInfo
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag_Category;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag_Description;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag_Details;
        [MarshalAs(UnmanagedType.BStr)]
        public string ScriptName;
        [MarshalAs(UnmanagedType.BStr)]
        public string TimeStarted;
        [MarshalAs(UnmanagedType.BStr)]
        public string UserID;
        [MarshalAs(UnmanagedType.BStr)]
        public string UserName;
        /// <summary>
        /// Marshalled as the enum's underlying int.
        /// </summary>
        [ComAliasName("WSClientLib.JobStatus")]
        public JobStatus Status;
        [MarshalAs(UnmanagedType.BStr)]
        public string StatusString;
        [MarshalAs(UnmanagedType.BStr)]
        public string ScriptErrorString;
        [MarshalAs(UnmanagedType.BStr)]
        public string ScriptErrorXML;
        public int TimeRunning;
        /// <summary>
        /// A 32-bit float; the alias names the COM single type.
        /// </summary>
        [ComAliasName("WSClientLib.single")]
        public float TimeOnCPU;
        [MarshalAs(UnmanagedType.BStr)]
        public string Progress_State;
        public short Progress_PercentComplete;
        [MarshalAs(UnmanagedType.BStr)]
        public string StartDateTimeUTC;
    }
    /// <summary>
    /// Values run from 0 for jobPending to 13 for jobJSNone. The three eJS names reuse 3, 12 and 8,
    /// so they compare equal to jobCompleted, jobScriptError and jobDeleted, and ToString may print
    /// either name for those values.
    /// </summary>
    public enum JobStatus
    {
        jobPending,
        jobQueued,
        jobRunning,
        jobCompleted,
        jobCanceled,
        jobTimedOut,
        jobCancelPending,
        jobRunPending,
        jobDeleted,
        jobAborted,
        jobReleaseForced,
        jobResulted,
        jobScriptError,
        jobJSNone,
        // the names of another version that the Data Miner Recipe uses
        eJSCompleted = jobCompleted,
        eJSCriticalError = jobScriptError,
        eJSSavedAndDeleted = jobDeleted
    }
    /// <summary>
    /// Starts at 1, so actionDelete is 2 and actionRename is 3, and 0 names no action.
    /// </summary>
    public enum ManageAction
    {
        actionCreate = 1,
        actionDelete,
        actionRename
    }
    /// <summary>
    /// Each member is a distinct power of two so members can be ORed together. Example:
    /// queryDirsOnly | querySortDate is 1 | 1024 = 1025, which is then passed as QueryNamespace's
    /// int.
    /// </summary>
    public enum QueryNamespaceFlag
    {
        queryDefault = 0,
        queryDirsOnly = 1,
        queryIncludeEmptyDirs = 2,
        queryAllSpreadsheets = 4,
        queryAllSessions = 8,
        queryAllUsers = 16,
        queryIncludeTemp = 32,
        queryIncludeJobs = 64,
        queryIncludeSystem = 128,
        querySimplePages = 256,
        queryNoEmptyMyDirectory = 512,
        querySortDate = 1024
    }
    /// <summary>
    /// Implicit values 0, 1 and 2, used as the defaults of the repository put methods.
    /// </summary>
    public enum ReplaceMode
    {
        rmFail,
        rmReplace,
        rmGenerateUnique
    }
    /// <summary>
    /// Seven shorts with 2-byte packing give a 14-byte struct with no padding.
    /// </summary>
    [Guid("0B0EDE15-CB1E-459F-8BC2-226CE80909A6")]
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct UserPermissions
    {
        public short Admin;
        public short Batch;
        public short DownloadFiles;
        public short UploadData;
        public short UploadScripts;
        public short Portal;
        public short PortalInteractive;
    }
    /// <summary>
    /// Coclass for a COM-creatable object: new asks the runtime to create the COM object with this
    /// GUID. Every member is extern and dispatched to that object. ComSourceInterfaces names
    /// IWSClientEvents as the event source that LostConnection subscriptions connect to.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("359988E7-3708-40E7-8F57-9C5A7B76B2C7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WSClientLib.IWSClientEvents\0\0")]
    public class WSClientClass : IWSClient, WSClient, IWSClientEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Login([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string IntegratedLogin();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string InteractiveLogin([In][ComAliasName("WSClientLib.InteractiveLoginFlags")] int options = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Logout();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool IsLoggedIn();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void TaskStatusDialog([In][MarshalAs(UnmanagedType.IDispatch)] object pStatisticaAppDisp, [In] bool bAutoRefresh);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void EnableBasicAuth([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _Dictionary LiveScore([In][MarshalAs(UnmanagedType.BStr)] string ScriptName, [In][Optional][MarshalAs(UnmanagedType.Interface)] _Dictionary inParams);

        /// <summary>
        /// The session's job client, returned as an interface pointer. This property is get-only,
        /// so it cannot be replaced from managed code.
        /// </summary>
        [DispId(21)]
        public virtual extern WSJobClient JobClient { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Declared extern like the other members. Its handlers connect through the IWSClientEvents
        /// source named on the class.
        /// </summary>
        public virtual extern event IWSClientEvents_LostConnectionEventHandler LostConnection;
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(22)]
        public virtual extern WSRepositoryClient RepositoryClient { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(22)] get; }
        [DispId(23)]
        public virtual extern string HostName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(23)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(23)] set; }
        /// <summary>
        /// The same unsigned 16-bit port as in IWSClient, read and written through DispId 24.
        /// </summary>
        [DispId(24)]
        public virtual extern ushort HostPort { [MethodImpl(MethodImplOptions.InternalCall)][DispId(24)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(24)] set; }
        [DispId(25)]
        public virtual extern string SitePath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(25)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(25)] set; }
        [DispId(26)]
        public virtual extern string IISExtensionPath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(26)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(26)] set; }
    }
}
