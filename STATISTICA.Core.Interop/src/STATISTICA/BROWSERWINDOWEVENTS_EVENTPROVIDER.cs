/*
 * Bridges .NET event subscriptions for browser window events to a COM connection point. The
 * constructor keeps the container weakly, and the first add of any event runs Init to find the
 * connection point and start a sink list. Each add advises a new sink helper for one handler and
 * records its cookie. Each remove unadvises the first matching sink and, when it was the last one
 * of any kind, releases the connection point and resets state so a later add initializes again.
 * Every add and remove locks the instance and shares one list and one connection point.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;


    // Class BrowserWindowEvents_EventProvider implements the .NET event accessors for Event

    internal sealed partial class BrowserWindowEvents_EventProvider : BrowserWindowEvents_Event, IDisposable
    {

        /// <summary>
        /// Held only weakly, so this provider does not keep the COM object alive; Init reads Target
        /// and needs the object to still be reachable then.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, for all event kinds together; because they share this
        /// list, the connection stays advised until the last sink of any kind is removed. Null
        /// before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not initialized; each add tests this field to decide whether Init must run
        /// first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;


        /// <summary>
        /// Runs only under the lock from an add method when m_ConnectionPoint is null; it asks the
        /// container for the connection point of the source interface named by the GUID below and
        /// starts a fresh, empty sink list.
        /// </summary>
        void Init()
        {
            IConnectionPoint tempConnectionPoint = null;

            // Identifies the source interface whose connection point is requested; it must name
            // the interface the sink helpers implement for Advise to accept them.
            Guid tmpGuid = new Guid(new byte[] { 0x08, 0x7c, 0x70, 0xd3, 0x31, 0xc6, 0x6e, 0x42, 0xa4, 0x61, 0xfe, 0xa9, 0x5c, 0x10, 0xdc, 0x25 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call makes a separate COM connection, so adding the same handler twice yields two
        /// sinks and two cookies.
        /// </summary>
        public void add_Open(BrowserWindowEvents_OpenEventHandler A_1)
        {
            // Locking on the instance serializes every add and remove, keeping the list, the
            // connection point and the lazy Init consistent across threads.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                // Advise returns the cookie that identifies this sink's connection; it is kept on
                // the sink because remove_Open needs it for Unadvise.
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                // Only the Open slot is filled; remove_Open matches on this slot alone.
                tmpSink.m_OpenDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Removes at most one sink, the first whose Open delegate equals the handler; a handler
        /// added twice must be removed twice, and an unknown handler or a call before any add does
        /// nothing.
        /// </summary>
        public void remove_Open(BrowserWindowEvents_OpenEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Taken before removal, so cnt is the number of sinks of all kinds at the
                    // moment of the call.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same object and method matches the one that was added.
                        if (tmpSink.m_OpenDelegate != null && tmpSink.m_OpenDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this sink's connection using the cookie saved by add_Open.
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // cnt == 1 means this sink was the only one left of any kind; for
                            // example, with one Open and one Activate handler, removing Open sees
                            // cnt 2 and keeps the connection, and removing Activate afterwards
                            // sees cnt 1 and tears it down.
                            if (cnt == 1)
                            {
                                // Releasing the connection point and nulling both fields returns
                                // the provider to its uninitialized state, so the next add of any
                                // event runs Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The loop bound was fixed before RemoveAt, so continuing would index
                            // past the shortened list; stopping after the first match also keeps
                            // duplicates registered.
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same sequence as add_Open; the new sink joins the shared list, so it also delays
        /// releasing the connection for the other event kinds.
        /// </summary>
        public void add_Activate(BrowserWindowEvents_ActivateEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_ActivateDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Only sinks whose Activate slot is set can match; sinks added for other events have it
        /// null and are skipped.
        /// </summary>
        public void remove_Activate(BrowserWindowEvents_ActivateEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_ActivateDelegate != null && tmpSink.m_ActivateDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Whether the connection is released depends on all sinks, not only
                            // Activate ones, since cnt counts the whole list.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Init can run from here too, so whichever event is subscribed first creates the
        /// connection point.
        /// </summary>
        public void add_Deactivate(BrowserWindowEvents_DeactivateEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_DeactivateDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// An empty or never-initialized list leaves this call with no effect.
        /// </summary>
        public void remove_Deactivate(BrowserWindowEvents_DeactivateEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_DeactivateDelegate != null && tmpSink.m_DeactivateDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The handler is stored on its own sink, so removing another event's handler never
        /// disturbs it.
        /// </summary>
        public void add_BeforeRightClick(BrowserWindowEvents_BeforeRightClickEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_BeforeRightClickDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Searches from the start of the list, so among equal handlers the earliest added is the
        /// one removed.
        /// </summary>
        public void remove_BeforeRightClick(BrowserWindowEvents_BeforeRightClickEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_BeforeRightClickDelegate != null && tmpSink.m_BeforeRightClickDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Follows the same lazy Init, Advise, store-cookie and add-to-list order as the other add
        /// methods.
        /// </summary>
        public void add_BeforeClose(BrowserWindowEvents_BeforeCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_BeforeCloseDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Unadvise happens only when a match is found; a handler that was never added leaves the
        /// connection untouched.
        /// </summary>
        public void remove_BeforeClose(BrowserWindowEvents_BeforeCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_BeforeCloseDelegate != null && tmpSink.m_BeforeCloseDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A new sink is made per call even when a connection point already exists; only the lookup
        /// is shared.
        /// </summary>
        public void add_BeforeSave(BrowserWindowEvents_BeforeSaveEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_BeforeSaveDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// After the last sink goes, the list is null, and the null check above makes further
        /// removes return quietly.
        /// </summary>
        public void remove_BeforeSave(BrowserWindowEvents_BeforeSaveEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_BeforeSaveDelegate != null && tmpSink.m_BeforeSaveDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Subscribes one BeforePrint handler with its own cookie.
        /// </summary>
        public void add_BeforePrint(BrowserWindowEvents_BeforePrintEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_BeforePrintDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Same single-match removal as the others, keyed on the BeforePrint slot.
        /// </summary>
        public void remove_BeforePrint(BrowserWindowEvents_BeforePrintEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_BeforePrintDelegate != null && tmpSink.m_BeforePrintDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Subscribes one OnClose handler; the cookie stored on the sink is what remove_OnClose
        /// later passes to Unadvise.
        /// </summary>
        public void add_OnClose(BrowserWindowEvents_OnCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                BrowserWindowEvents_SinkHelper tmpSink = new BrowserWindowEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_OnCloseDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// The last remove of any kind releases the connection point here as well.
        /// </summary>
        public void remove_OnClose(BrowserWindowEvents_OnCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        BrowserWindowEvents_SinkHelper tmpSink = ((BrowserWindowEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_OnCloseDelegate != null && tmpSink.m_OnCloseDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The cast throws InvalidCastException when A_1 is not an IConnectionPointContainer; no
        /// connection point is looked up yet, that waits for the first add.
        /// </summary>
        public BrowserWindowEvents_EventProvider(Object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1,false);
        }


        /// <summary>
        /// Tears down the connection through ReleaseConnection, then tells the garbage collector no
        /// finalization is needed for this instance.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }
}
