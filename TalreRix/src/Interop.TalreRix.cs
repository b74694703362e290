/*
 * Bridges COM connection-point events to .NET delegates for two reporter event interfaces. For
 * each interface, a sink helper implements the COM event interface and passes each callback to the
 * one delegate stored in it. The callback does nothing when that delegate is null. The matching
 * event provider wraps a COM object that must implement IConnectionPointContainer. It looks up the
 * connection point lazily when the first handler is added, then gives every added handler its own
 * new sink, registers it with Advise and keeps it in a shared list. Removing a handler unadvises
 * the first sink holding an equal delegate; when that was the last sink, the connection point is
 * released so the next add looks it up again.
 */
namespace TalreRix
{
    #pragma warning disable 1591
    
    #region UserGroupReporterEvents_SinkHelper

    /// <summary>
    /// FHidden marks the type hidden in type-library browsers. ClassInterfaceType.None stops a
    /// class interface being generated, so COM sees the sink only through the
    /// UserGroupReporterEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class UserGroupReporterEvents_SinkHelper : UserGroupReporterEvents
    {
        /// <summary>
        /// The provider's add accessors set exactly one of these five delegate fields on each sink
        /// they create. The other callbacks on that sink therefore find a null delegate and return
        /// without doing anything.
        /// </summary>
        public TalreRix.UserGroupReporterEvents_OnStartEventHandler m_OnStartDelegate;
        public TalreRix.UserGroupReporterEvents_OnEndEventHandler m_OnEndDelegate;
        public TalreRix.UserGroupReporterEvents_OnSetHeaderEventHandler m_OnSetHeaderDelegate;
        public TalreRix.UserGroupReporterEvents_OnUserEventHandler m_OnUserDelegate;
        public TalreRix.UserGroupReporterEvents_OnGroupEventHandler m_OnGroupDelegate;
        /// <summary>
        /// The cookie returned by IConnectionPoint.Advise for this sink. The provider passes it
        /// back to Unadvise to disconnect just this sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The COM source calls this; a change the handler makes to ActionParam flows back to the
        /// source through the ref parameter.
        /// </summary>
        public void OnStart(object DocRef, object pDocSpec, ref TalreRix.ReporterAction ActionParam)
        {
            // The field is copied to a local before the null test, so the delegate that is invoked
            // is the one that was tested, even if the field is reassigned between the test and the
            // call.
            var handler = m_OnStartDelegate;
            if (handler == null) return;
            handler(DocRef, pDocSpec, ref ActionParam);
        }

        /// <summary>
        /// Unlike the other callbacks, this one has no ActionParam, so the handler can send nothing
        /// back to the source.
        /// </summary>
        public void OnEnd(object DocRef, object pDocSpec)
        {
            var handler = m_OnEndDelegate;
            if (handler == null) return;
            handler(DocRef, pDocSpec);
        }

        /// <summary>
        /// Both bsHeader and ActionParam are passed by reference, so the handler may replace the
        /// header text as well as the action the source receives back.
        /// </summary>
        public void OnSetHeader(ref string bsHeader, object Config, object TableProps, ref TalreRix.ReporterAction ActionParam)
        {
            var handler = m_OnSetHeaderDelegate;
            if (handler == null) return;
            handler(ref bsHeader, Config, TableProps, ref ActionParam);
        }

        /// <summary>
        /// All fourteen arguments are passed on in order. ActionParam is the only one passed by
        /// reference, so it is the one value the handler can hand back to the source.
        /// </summary>
        public void OnUser(int iRow, string bsUserName, string bsGroupName, int iEquipRow, int iBalSpringsRows, object[] vPropBlocks, bool bCancelled, bool bHidden, object vSolution, string[] SolutionBombs, string[] bsAccountingBlock, object pGroup, object pUser, ref TalreRix.ReporterAction ActionParam)
        {
            var handler = m_OnUserDelegate;
            if (handler == null) return;
            handler(iRow, bsUserName, bsGroupName, iEquipRow, iBalSpringsRows, vPropBlocks, bCancelled, bHidden, vSolution, SolutionBombs, bsAccountingBlock, pGroup, pUser, ref ActionParam);
        }

        /// <summary>
        /// Follows the same pattern as OnUser, with eleven arguments. Here bsAccountingBlock is a
        /// single string rather than a string array.
        /// </summary>
        public void OnGroup(int iGroup, string bsUserName, string bsGroupName, int iEquivPart, object[] vPropBlocks, string bsAccountingBlock, object vSolution, string[] SolutionBombs, object pGroup, object pSpecimen, ref TalreRix.ReporterAction ActionParam)
        {
            var handler = m_OnGroupDelegate;
            if (handler == null) return;
            handler(iGroup, bsUserName, bsGroupName, iEquivPart, vPropBlocks, bsAccountingBlock, vSolution, SolutionBombs, pGroup, pSpecimen, ref ActionParam);
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. The
        /// assignments match the field defaults: a new sink has no cookie and no handler until the
        /// provider fills them in around Advise.
        /// </summary>
        internal UserGroupReporterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStartDelegate = null;
            m_OnEndDelegate = null;
            m_OnSetHeaderDelegate = null;
            m_OnUserDelegate = null;
            m_OnGroupDelegate = null;
        }
    }
    #endregion

    #region UserGroupReporterEvents_EventProvider

    internal sealed partial class UserGroupReporterEvents_EventProvider : UserGroupReporterEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held weakly, so the provider does not by itself keep the COM container alive. Init reads
        /// Target each time it has to look up the connection point.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by all five events, with one UserGroupReporterEvents_SinkHelper per added
        /// handler, kept in the order the handlers were added. It is null before the first add and
        /// again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. The add accessors test it to decide whether to call Init, and
        /// the remove accessors set it back to null when the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the container's connection point for the event interface named by iid and starts
        /// an empty sink list. The add accessors call it under the lock whenever m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp=null;
            // The interface id passed to FindConnectionPoint. Under COM rules, the sinks later
            // passed to Advise must support the interface it names, which the sink helper does.
            System.Guid iid = new System.Guid( 0x86c68d8b, 0xf2d2, 0x11d4,0x9a, 0xd8, 0x00, 0xb0, 0xd0, 0x75, 0x94, 0x67 );
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid,out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
            // A new, empty list is paired with the connection point just found.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add makes its own sink and calls Advise again. Adding the same handler twice
        /// therefore gives two sinks and two calls per source event, and each remove undoes one of
        /// them.
        /// </summary>
        public event TalreRix.UserGroupReporterEvents_OnStartEventHandler OnStart
        {
            add
            {
                // Locking on the provider stops Init, Advise and list updates from interleaving
                // when threads add or remove handlers of any of the five events.
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    // A new sink is made for each handler, and only m_OnStartDelegate is set on
                    // it.
                    TalreRix.UserGroupReporterEvents_SinkHelper EvSink = new TalreRix.UserGroupReporterEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the sink never reaches the list. A callback arriving
                    // before the delegate is stored below finds it null and returns.
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnStartDelegate = value;
                    // Keeping the sink in the list holds it alive together with the cookie that
                    // the remove accessor needs.
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            // Finds the first sink whose OnStart delegate equals value, using delegate equality,
            // and disconnects it. A handler that was never added, or was added only to another
            // event, matches nothing and leaves all state unchanged.
            remove
            {
                lock(this)
                {
                    // A null list means nothing is connected: either nothing was added yet or the
                    // last sink was already removed.
                    if (m_aEventSinkHelpers == null)
                        return;
                    // cnt is the count before removal and covers sinks for all five events,
                    // because they share one list.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.UserGroupReporterEvents_SinkHelper sinkHelper = (TalreRix.UserGroupReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Sinks created for other events have a null OnStart delegate and are
                        // skipped.
                        if (sinkHelper.m_OnStartDelegate == null ||  sinkHelper.m_OnStartDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Example: add OnStart, then OnEnd, giving two sinks. Removing OnStart
                        // sees cnt 2, unadvises and keeps the connection. Removing OnEnd then sees
                        // cnt 1, unadvises, releases the connection point and nulls both fields,
                        // so the next add calls Init again.
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops at the first match, so each remove disconnects at most one sink.
                        // The index needs no adjustment after RemoveAt because the loop ends here.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as OnStart, but stores the handler in m_OnEndDelegate and matches on
        /// that field.
        /// </summary>
        public event TalreRix.UserGroupReporterEvents_OnEndEventHandler OnEnd
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.UserGroupReporterEvents_SinkHelper EvSink = new TalreRix.UserGroupReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnEndDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    // Counts sinks of every event type, not only OnEnd sinks, so the connection is
                    // kept while any handler of any event remains.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.UserGroupReporterEvents_SinkHelper sinkHelper = (TalreRix.UserGroupReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnEndDelegate == null ||  sinkHelper.m_OnEndDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as OnStart, with m_OnSetHeaderDelegate as the stored and matched
        /// field.
        /// </summary>
        public event TalreRix.UserGroupReporterEvents_OnSetHeaderEventHandler OnSetHeader
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.UserGroupReporterEvents_SinkHelper EvSink = new TalreRix.UserGroupReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnSetHeaderDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.UserGroupReporterEvents_SinkHelper sinkHelper = (TalreRix.UserGroupReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnSetHeaderDelegate == null ||  sinkHelper.m_OnSetHeaderDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // The release happens only when this sink was the last one in the shared
                        // list.
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as OnStart, with m_OnUserDelegate as the stored and matched field.
        /// </summary>
        public event TalreRix.UserGroupReporterEvents_OnUserEventHandler OnUser
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.UserGroupReporterEvents_SinkHelper EvSink = new TalreRix.UserGroupReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnUserDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.UserGroupReporterEvents_SinkHelper sinkHelper = (TalreRix.UserGroupReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Delegate inequality compares target and method, so a handler built again
                        // from the same instance and method still matches.
                        if (sinkHelper.m_OnUserDelegate == null ||  sinkHelper.m_OnUserDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as OnStart, with m_OnGroupDelegate as the stored and matched field.
        /// </summary>
        public event TalreRix.UserGroupReporterEvents_OnGroupEventHandler OnGroup
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.UserGroupReporterEvents_SinkHelper EvSink = new TalreRix.UserGroupReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnGroupDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.UserGroupReporterEvents_SinkHelper sinkHelper = (TalreRix.UserGroupReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnGroupDelegate == null ||  sinkHelper.m_OnGroupDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Example: with a single OnGroup handler, cnt is 1. Removing it unadvises
                        // the sink and drops the connection point entirely.
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only casts and wraps the container. A non-null container that does not implement
        /// IConnectionPointContainer fails this cast at construction, and no connection point is
        /// looked up until a handler is added.
        /// </summary>
        public UserGroupReporterEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Hands teardown to ReleaseConnection, then suppresses finalization for this provider.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region ObjectReporterEvents_SinkHelper

    /// <summary>
    /// Same attributes as the user-group sink: hidden from type-library browsers and exposed to COM
    /// only through ObjectReporterEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ObjectReporterEvents_SinkHelper : ObjectReporterEvents
    {
        /// <summary>
        /// The provider sets one of these four delegate fields on each sink it creates; the rest
        /// stay null.
        /// </summary>
        public TalreRix.ObjectReporterEvents_OnStartEventHandler m_OnStartDelegate;
        public TalreRix.ObjectReporterEvents_OnEndEventHandler m_OnEndDelegate;
        public TalreRix.ObjectReporterEvents_OnSetHeaderEventHandler m_OnSetHeaderDelegate;
        public TalreRix.ObjectReporterEvents_OnObjectEventHandler m_OnObjectDelegate;
        /// <summary>
        /// The Advise cookie for this sink, later passed to Unadvise by the provider.
        /// </summary>
        public int m_dwCookie;

        public void OnStart(object DocRef, object pDocSpec, ref TalreRix.ReporterAction ActionParam)
        {
            // Copied to a local so the null test and the call use the same delegate.
            var handler = m_OnStartDelegate;
            if (handler == null) return;
            handler(DocRef, pDocSpec, ref ActionParam);
        }

        public void OnEnd(object DocRef, object pDocSpec)
        {
            var handler = m_OnEndDelegate;
            if (handler == null) return;
            handler(DocRef, pDocSpec);
        }

        /// <summary>
        /// The handler may rewrite bsHeader and ActionParam, and both travel back to the source by
        /// reference.
        /// </summary>
        public void OnSetHeader(ref string bsHeader, object Config, object TableProps, ref TalreRix.ReporterAction ActionParam)
        {
            var handler = m_OnSetHeaderDelegate;
            if (handler == null) return;
            handler(ref bsHeader, Config, TableProps, ref ActionParam);
        }

        /// <summary>
        /// All eleven arguments are passed on in order; ActionParam is the only one the handler can
        /// hand back.
        /// </summary>
        public void OnObject(object vObject, int Row, int Col, object vAccBlock, int iTotalRows, int iTotalCols, object[] vPropBlocks, object[] OtherData, object DocRef, object SpecimenRef, ref TalreRix.ReporterAction ActionParam)
        {
            var handler = m_OnObjectDelegate;
            if (handler == null) return;
            handler(vObject, Row, Col, vAccBlock, iTotalRows, iTotalCols, vPropBlocks, OtherData, DocRef, SpecimenRef, ref ActionParam);
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. The cookie and handler start empty and
        /// are filled in by the provider's add accessors.
        /// </summary>
        internal ObjectReporterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStartDelegate = null;
            m_OnEndDelegate = null;
            m_OnSetHeaderDelegate = null;
            m_OnObjectDelegate = null;
        }
    }

    #endregion

    #region ObjectReporterEvents_EventProvider

    internal sealed partial class ObjectReporterEvents_EventProvider : ObjectReporterEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the container alive; read only when Init runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One ObjectReporterEvents_SinkHelper per added handler across all four events. Null
        /// before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for this interface's iid and pairs it with an empty sink
        /// list. Runs only from an add accessor when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp=null;
            // The interface id of the connection point requested, which differs from the one used
            // by the user-group provider.
            System.Guid iid = new System.Guid( 0x86c68d8c, 0xf2d2, 0x11d4,0x9a, 0xd8, 0x00, 0xb0, 0xd0, 0x75, 0x94, 0x67 );
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid,out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add creates a separate sink and a separate Advise registration, just as in the
        /// user-group provider.
        /// </summary>
        public event TalreRix.ObjectReporterEvents_OnStartEventHandler OnStart
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.ObjectReporterEvents_SinkHelper EvSink = new TalreRix.ObjectReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnStartDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    // The count covers sinks from all four events, so the connection survives
                    // while any handler remains.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.ObjectReporterEvents_SinkHelper sinkHelper = (TalreRix.ObjectReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnStartDelegate == null ||  sinkHelper.m_OnStartDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public event TalreRix.ObjectReporterEvents_OnEndEventHandler OnEnd
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.ObjectReporterEvents_SinkHelper EvSink = new TalreRix.ObjectReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnEndDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.ObjectReporterEvents_SinkHelper sinkHelper = (TalreRix.ObjectReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnEndDelegate == null ||  sinkHelper.m_OnEndDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public event TalreRix.ObjectReporterEvents_OnSetHeaderEventHandler OnSetHeader
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.ObjectReporterEvents_SinkHelper EvSink = new TalreRix.ObjectReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnSetHeaderDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.ObjectReporterEvents_SinkHelper sinkHelper = (TalreRix.ObjectReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnSetHeaderDelegate == null ||  sinkHelper.m_OnSetHeaderDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnStart pattern, with m_OnObjectDelegate as the stored and matched field.
        /// </summary>
        public event TalreRix.ObjectReporterEvents_OnObjectEventHandler OnObject
        {
            add
            {
                lock(this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    TalreRix.ObjectReporterEvents_SinkHelper EvSink = new TalreRix.ObjectReporterEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(EvSink, out cookie);
                    EvSink.m_dwCookie = cookie;
                    EvSink.m_OnObjectDelegate = value;
                    m_aEventSinkHelpers.Add(EvSink);
                }
            }

            remove
            {
                lock(this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index=0;index<cnt;index++)
                    {
                        TalreRix.ObjectReporterEvents_SinkHelper sinkHelper = (TalreRix.ObjectReporterEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnObjectDelegate == null ||  sinkHelper.m_OnObjectDelegate != value)
                            continue;
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // When the removed sink was the only one, the connection point is released
                        // and both fields are nulled, so a later add runs Init again.
                        if (cnt <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast fails at construction for a container without IConnectionPointContainer. No
        /// lookup happens until the first add.
        /// </summary>
        public ObjectReporterEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Calls ReleaseConnection, then suppresses finalization for this provider.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion  
}
