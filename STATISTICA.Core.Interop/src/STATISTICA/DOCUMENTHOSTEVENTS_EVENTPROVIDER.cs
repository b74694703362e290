/*
 * Connects .NET handlers for two document host close events to a COM connection point. The
 * constructor stores the container weakly, and the first add runs Init to find the connection
 * point and create the sink list. Each add advises a new sink for a single handler and keeps its
 * cookie. Each remove unadvises the first matching sink and releases the connection point once the
 * last sink of either kind is gone. Both event kinds share the list and connection under a lock on
 * the instance.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;


    // Class DocumentHostEvents_EventProvider implements the .NET event accessors for Event

    internal sealed partial class DocumentHostEvents_EventProvider : DocumentHostEvents_Event, IDisposable
    {

        /// <summary>
        /// Weak, so the provider does not extend the COM object's lifetime; it must still be alive
        /// when Init runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds sinks of both event kinds, so the connection outlives either kind alone until the
        /// list empties.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;


        void Init()
        {
            IConnectionPoint tempConnectionPoint = null;

            // A different interface identifier from the browser window provider's, so this
            // provider connects to its own source interface.
            Guid tmpGuid = new Guid(new byte[] { 0xa4, 0xb3, 0x20, 0xf5, 0x80, 0x6e, 0xda, 0x11, 0xb4, 0x1d, 0x00, 0x11, 0x11, 0x71, 0x34, 0x2d });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adding the same handler twice creates two sinks, each needing its own remove.
        /// </summary>
        public void add_OnClose(DocumentHostEvents_OnCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                DocumentHostEvents_SinkHelper tmpSink = new DocumentHostEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_OnCloseDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        /// <summary>
        /// Matches only the OnClose slot and removes the first equal handler; with nothing added
        /// the list is null and the call does nothing.
        /// </summary>
        public void remove_OnClose(DocumentHostEvents_OnCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        DocumentHostEvents_SinkHelper tmpSink = ((DocumentHostEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (tmpSink.m_OnCloseDelegate != null && tmpSink.m_OnCloseDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // cnt counts both kinds: with one OnClose and one BeforeClose sink,
                            // the first removal sees 2 and keeps the connection, the second sees 1
                            // and releases it.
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
        /// Runs Init when no connection exists, so either event may be subscribed first.
        /// </summary>
        public void add_BeforeClose(DocumentHostEvents_BeforeCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                DocumentHostEvents_SinkHelper tmpSink = new DocumentHostEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                tmpSink.m_dwCookie = dwCookie;

                tmpSink.m_BeforeCloseDelegate = (A_1);

                m_aEventSinkHelpers.Add(tmpSink);
            }
        }

        public void remove_BeforeClose(DocumentHostEvents_BeforeCloseEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        DocumentHostEvents_SinkHelper tmpSink = ((DocumentHostEvents_SinkHelper)(m_aEventSinkHelpers[i]));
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
        /// Throws InvalidCastException when A_1 is not an IConnectionPointContainer; connecting
        /// waits for the first add.
        /// </summary>
        public DocumentHostEvents_EventProvider(Object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1,false);
        }


        /// <summary>
        /// Releases the connection, then suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }
}
