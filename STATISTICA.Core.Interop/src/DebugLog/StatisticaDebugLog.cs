/*
 * Bridges a native debug-log event source to .NET handlers over COM connection points. The
 * provider holds the source weakly and looks up its connection point lazily when the first handler
 * is added. For each handler it advises a fresh sink helper, whose OnLogEntry forwards the five
 * event arguments to that handler. Removing a handler unadvises its sink by the stored cookie, and
 * removing the last one releases the connection point so a later add starts over. Add and remove
 * lock on the provider, so they never interleave.
 */
namespace DebugLog
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Sink object passed to Advise, one instance per registered handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDbgLogEvents_SinkHelper : _IDbgLogEvents
    {
        /// <summary>
        /// Cookie returned by Advise, needed later by Unadvise for this sink.
        /// </summary>
        public int m_dwCookie;
        public _IDbgLogEvents_OnLogEntryEventHandler m_OnLogEntryDelegate;

        // METHOD: OnLogEntry
        public void OnLogEntry(int A_1, int A_2, double A_3, int A_4, string A_5)
        {
            // The delegate is assigned only after Advise returns, so an event arriving in between
            // finds null and is dropped.
            if (m_OnLogEntryDelegate != null)
            {
                ((_IDbgLogEvents_OnLogEntryEventHandler)m_OnLogEntryDelegate)(A_1, A_2, A_3, A_4, A_5);
            }
        }

        internal _IDbgLogEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnLogEntryDelegate = null;
        }
    }

    internal sealed partial class _IDbgLogEvents_EventProvider : _IDbgLogEvents_Event, IDisposable
    {
        // Fields
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Weak reference, so the provider does not keep the source alive. Init reads Target, so
        /// the source must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        public _IDbgLogEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }

        // Methods
        private void Init()
        {
            IConnectionPoint ptr;
            // This IID is passed to FindConnectionPoint to select the outgoing event interface.
            Guid guid = new Guid(new byte[] {
                0xef,0x69,0xf7,0xfa,0x4d,0xa9,0xf9,0x40,0x8c,0x24,
                0xab,0x59,0xa9,0x05,0x5c,0x13
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ptr);
            m_ConnectionPoint = (IConnectionPoint)ptr;
            // A fresh sink list is created with each new connection point, so Init sets both
            // fields together.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnLogEntry(_IDbgLogEvents_OnLogEntryEventHandler A_1)
        {
            int pdwCookie;
            _IDbgLogEvents_SinkHelper sink;
            bool lockTaken = false;
            try
            {
                // Locking on this serializes add and remove, which both read and replace
                // m_ConnectionPoint and m_aEventSinkHelpers.
                Monitor.Enter(this, ref lockTaken);
                // Null means no handler is currently registered, so the connection point is looked
                // up again.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                sink = new _IDbgLogEvents_SinkHelper();
                m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_OnLogEntryDelegate = A_1;
                m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Teardown is handed to ReleaseConnection, and SuppressFinalize then tells the runtime not
        /// to run a finalizer on this object.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            System.GC.SuppressFinalize(this);
        }

        public void remove_OnLogEntry(_IDbgLogEvents_OnLogEntryEventHandler A_1)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is registered, so removal does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IDbgLogEvents_SinkHelper sink = (_IDbgLogEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the first sink whose delegate equals A_1 is removed, so a handler
                        // added twice needs two removals. If nothing matches, nothing changes.
                        if (sink.m_OnLogEntryDelegate != null && ((Delegate)sink.m_OnLogEntryDelegate).Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // count was taken before RemoveAt, so 1 means the list is now empty.
                            // With two handlers, the first removal keeps the connection, and the
                            // second releases it and clears both fields so the next add runs Init
                            // again.
                            if (count <= 1)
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
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
    }
}
