/*
 * Bridges COM connection-point events from a container object to .NET delegates, for two event
 * sources. Each provider holds the container only weakly and, on the first add_ call, looks up one
 * connection point by a fixed interface ID. Every add_ call then advises a new sink helper that
 * carries one delegate and its cookie, and appends it to a list. Each remove_ call finds the first
 * helper whose delegate for that event equals the handler and unadvises its cookie. Once the last
 * helper goes, it releases the connection point and drops the list, so a later add_ starts over.
 * All add_ and remove_ calls take a lock on the provider itself.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace STATISTICA
{
    internal sealed partial class DBTableEvents_EventProvider : DBTableEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the container alive. Target is read only in
        /// Init, so the container must still be reachable whenever a handler is added while no
        /// connection point is held.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add_ call, kept in add order and shared by every event
        /// type. It is null before the first add_ and again after the last helper is removed, and
        /// it is set and cleared together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found in Init, released when the list empties. The add_ methods
        /// test this field to decide whether to initialize, while the remove_ methods test the list
        /// instead.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Stores only a weak reference and makes no COM call. A provider whose container never
        /// gets a handler never opens a connection point.
        /// </summary>
        public DBTableEvents_EventProvider(object connectionPointContainer)
        {
            // The cast runs here, so an object that does not implement IConnectionPointContainer
            // fails with InvalidCastException at construction rather than at the first add_.
            // Passing false means the reference does not follow the target through finalization.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Called from each add_ method, under its lock, whenever m_ConnectionPoint is null. That
        /// is the case on the first add and again after a remove_ has released the connection
        /// point. It replaces both fields.
        /// </summary>
        void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes. The result is passed to
            // FindConnectionPoint as the IID of the outgoing interface whose connection point is
            // wanted.
            Guid eventsGuid = new Guid(new byte[] { 109, 160, 226, 201, 69, 61, 212, 17, 159, 244, 0, 192, 79, 160, 213, 64 });
            // The container must still be alive here. A collected target gives null, and the call
            // below then throws before either field has changed.
            object container = m_wkConnectionPointContainer.Target;
            ((IConnectionPointContainer)container).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Assigned only after FindConnectionPoint returns, so if the lookup throws, the
            // provider stays uninitialized and the next add_ tries Init again.
            m_ConnectionPoint = connectionPoint;
            // A new empty list pairs with the new connection point; the add_ methods append to it.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Detaches one BeforePrint handler. It scans the helpers in add order, stops at the first
        /// whose BeforePrint delegate equals handler, and unadvises that helper's cookie. A handler
        /// added twice needs two calls. A handler never added, or a call made when no list exists,
        /// changes nothing.
        /// </summary>
        public void remove_BeforePrint(DBTableEvents_BeforePrintEventHandler handler)
        {
            bool flag = false;
            try
            {
                // Monitor.Enter sets flag only once the lock is held, so the finally block exits
                // only a lock that was actually taken. Every add_ and remove_ locks the same
                // object, which keeps the list and the connection point in step.
                Monitor.Enter(this, ref flag);
                // A null list means no connection is open, so there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once before the loop. The loop ends with break right after its
                    // only RemoveAt, so it never reads an index past the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        // Guarded by 0 < count, this do-while visits indexes 0 through count-1
                        // exactly like a for loop.
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The stored delegate is null-checked first because a helper
                            // registered for another event may hold no BeforePrint delegate.
                            // Delegate.Equals compares target and method, so a newly built
                            // delegate for the same method and instance still matches the one
                            // stored by add_.
                            if (dBTableEvents_SinkHelper.m_BeforePrintDelegate != null && dBTableEvents_SinkHelper.m_BeforePrintDelegate.Equals(handler))
                            {
                                // The helper leaves the list before Unadvise is called. If
                                // Unadvise throws, the helper stays out of the list and the
                                // finally block still releases the lock.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Ends this sink's connection using the cookie that
                                // add_BeforePrint stored on the helper.
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so count <= 1 means the list
                                // is now empty. For example, with one helper count is 1. It is
                                // removed, the connection point is released and both fields become
                                // null, so the next add_ runs Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed per call.
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                // Runs even when Unadvise or ReleaseComObject throws, so the lock is never left
                // held.
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches a BeforePrint handler by advising a new sink helper that carries just this
        /// delegate. Adding the same handler again makes a second helper with its own cookie, which
        /// needs its own remove_ call.
        /// </summary>
        public void add_BeforePrint(DBTableEvents_BeforePrintEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                // Opens the connection on first use, or again after a remove_ released it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                // Advise registers the helper as a sink and returns its cookie. If it throws, the
                // list is unchanged, although a connection point that Init just opened stays held.
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                // Kept on the helper because the remove_ method passes it to Unadvise.
                dBTableEvents_SinkHelper.m_dwCookie = num;
                // Only this event's delegate is assigned here, and remove_BeforePrint matches
                // helpers by this field alone.
                dBTableEvents_SinkHelper.m_BeforePrintDelegate = handler;
                // Appended only after Advise has returned a cookie, so each listed helper has a
                // cookie to unadvise.
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same removal scheme as remove_BeforePrint, matched on the BeforeSave delegate. Because
        /// every event type shares one list, removing the last helper of any type closes the shared
        /// connection point.
        /// </summary>
        public void remove_BeforeSave(DBTableEvents_BeforeSaveEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_BeforeSaveDelegate != null && dBTableEvents_SinkHelper.m_BeforeSaveDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                // The count covers helpers of every event type. With one
                                // BeforeSave helper and one Open helper, count is 2, so the
                                // connection stays open after this removal.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Works like add_BeforePrint for BeforeSave. All events share one connection point, so
        /// Init is skipped when a handler for any event is already attached.
        /// </summary>
        public void add_BeforeSave(DBTableEvents_BeforeSaveEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                // Remove_BeforeSave later finds this helper through this field.
                dBTableEvents_SinkHelper.m_BeforeSaveDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches the first helper whose BeforeClose delegate equals handler. A null handler
        /// matches nothing, because a null stored delegate is skipped and Equals(null) on a
        /// delegate is false.
        /// </summary>
        public void remove_BeforeClose(DBTableEvents_BeforeCloseEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_BeforeCloseDelegate != null && dBTableEvents_SinkHelper.m_BeforeCloseDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches BeforeClose the same way. A null handler is still advised and listed, but no
        /// remove_ call can match it, so it stays until the connection is released some other way.
        /// </summary>
        public void add_BeforeClose(DBTableEvents_BeforeCloseEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                // Remove_BeforeClose looks only at this field.
                dBTableEvents_SinkHelper.m_BeforeCloseDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for OnClose. The scan is linear in the number of helpers across all events,
        /// since matching runs over the one shared list.
        /// </summary>
        public void remove_OnClose(DBTableEvents_OnCloseEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_OnCloseDelegate != null && dBTableEvents_SinkHelper.m_OnCloseDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // After this the provider looks exactly as it did after
                                    // construction, apart from the weak container reference, which
                                    // never changes.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches OnClose. The lock below is the same object lock used by every other add_ and
        /// remove_, so two adds for different events cannot both run Init.
        /// </summary>
        public void add_OnClose(DBTableEvents_OnCloseEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_OnCloseDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for OnQueryChanged, in the same order: first match, remove from list, unadvise,
        /// then release when empty.
        /// </summary>
        public void remove_OnQueryChanged(DBTableEvents_OnQueryChangedEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_OnQueryChangedDelegate != null && dBTableEvents_SinkHelper.m_OnQueryChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point. Nulling the field right after keeps later
                                    // calls from using the released wrapper.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches OnQueryChanged with its own sink helper and cookie, independent of helpers for
        /// other events.
        /// </summary>
        public void add_OnQueryChanged(DBTableEvents_OnQueryChangedEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_OnQueryChangedDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for BeforeRightClick. Helpers added for other events stay registered even if
        /// they wrap the same method.
        /// </summary>
        public void remove_BeforeRightClick(DBTableEvents_BeforeRightClickEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_BeforeRightClickDelegate != null && dBTableEvents_SinkHelper.m_BeforeRightClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches BeforeRightClick. The new helper's cookie comes from the same connection point
        /// that every other event's helpers use.
        /// </summary>
        public void add_BeforeRightClick(DBTableEvents_BeforeRightClickEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_BeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for BeforeDoubleClick. When several equal handlers are listed, the earliest
        /// added is unadvised first.
        /// </summary>
        public void remove_BeforeDoubleClick(DBTableEvents_BeforeDoubleClickEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_BeforeDoubleClickDelegate != null && dBTableEvents_SinkHelper.m_BeforeDoubleClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches BeforeDoubleClick. If Init throws, no helper is created and the provider stays
        /// without a connection point.
        /// </summary>
        public void add_BeforeDoubleClick(DBTableEvents_BeforeDoubleClickEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_BeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for Deactivate. A call when no handler of any kind is attached returns at the
        /// null-list check.
        /// </summary>
        public void remove_Deactivate(DBTableEvents_DeactivateEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_DeactivateDelegate != null && dBTableEvents_SinkHelper.m_DeactivateDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches Deactivate, appending its helper after any already listed.
        /// </summary>
        public void add_Deactivate(DBTableEvents_DeactivateEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_DeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for Activate. Its Activate and Deactivate helpers live in the same list but are
        /// matched by different fields.
        /// </summary>
        public void remove_Activate(DBTableEvents_ActivateEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_ActivateDelegate != null && dBTableEvents_SinkHelper.m_ActivateDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches Activate, with the same lazy Init and one-helper-per-call rule as the other
        /// add_ methods.
        /// </summary>
        public void add_Activate(DBTableEvents_ActivateEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for BeforeAddToWorkbook. If this was the only helper of any event, the shared
        /// connection point is released.
        /// </summary>
        public void remove_BeforeAddToWorkbook(DBTableEvents_BeforeAddToWorkbookEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_BeforeAddToWorkbookDelegate != null && dBTableEvents_SinkHelper.m_BeforeAddToWorkbookDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches BeforeAddToWorkbook. The handler is stored on the helper only after Advise has
        /// returned its cookie.
        /// </summary>
        public void add_BeforeAddToWorkbook(DBTableEvents_BeforeAddToWorkbookEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_BeforeAddToWorkbookDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for Open, matched on the Open delegate and otherwise identical to the other
        /// remove_ methods.
        /// </summary>
        public void remove_Open(DBTableEvents_OpenEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            DBTableEvents_SinkHelper dBTableEvents_SinkHelper = (DBTableEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (dBTableEvents_SinkHelper.m_OpenDelegate != null && dBTableEvents_SinkHelper.m_OpenDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(dBTableEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches Open. The caller does not need to call anything before this, because Init runs
        /// here if no connection point is held.
        /// </summary>
        public void add_Open(DBTableEvents_OpenEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                DBTableEvents_SinkHelper dBTableEvents_SinkHelper = new DBTableEvents_SinkHelper();
                m_ConnectionPoint.Advise(dBTableEvents_SinkHelper, out num);
                dBTableEvents_SinkHelper.m_dwCookie = num;
                dBTableEvents_SinkHelper.m_OpenDelegate = handler;
                m_aEventSinkHelpers.Add(dBTableEvents_SinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Hands teardown to ReleaseConnection, then calls GC.SuppressFinalize so the runtime will
        /// not run a finalizer for this provider.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class TextValuesManagerEvents_EventProvider : TextValuesManagerEvents_Event, IDisposable
    {
        /// <summary>
        /// Same three-part state as the DBTable provider. The weak container, the helper list and
        /// the connection point are set together in Init, and the last two are cleared together.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// As with the DBTable provider, the cast checks the container's interface at construction
        /// and no connection is opened yet.
        /// </summary>
        public TextValuesManagerEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Same lazy setup as the DBTable provider's Init, run under the add_ lock when no
        /// connection point is held.
        /// </summary>
        void Init()
        {
            IConnectionPoint connectionPoint = null;
            // A different IID from the DBTable provider's, so this provider asks its container for
            // a different connection point.
            Guid eventsGuid = new Guid(new byte[] { 115, 160, 226, 201, 69, 61, 212, 17, 159, 244, 0, 192, 79, 160, 213, 64 });
            object container = m_wkConnectionPointContainer.Target;
            ((IConnectionPointContainer)container).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Attaches OnMaximumAssociationsExceeded by advising a new sink helper and keeping its
        /// cookie for the matching remove_.
        /// </summary>
        public void add_OnMaximumAssociationsExceeded(TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                TextValuesManagerEvents_SinkHelper sinkHelper = new TextValuesManagerEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_OnMaximumAssociationsExceededDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches the first helper whose OnMaximumAssociationsExceeded delegate equals handler.
        /// Calls with no list, or with no match, change nothing.
        /// </summary>
        public void remove_OnMaximumAssociationsExceeded(TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // This for loop with continue and break behaves the same as the do-while form
                    // above. At most one helper is removed, and count is not used after the break.
                    for (int i = 0; i < count; i++)
                    {
                        TextValuesManagerEvents_SinkHelper sinkHelper = (TextValuesManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers added for OnPerVariableMaxExceeded have no delegate in this
                        // field here and are skipped by the null check.
                        if (sinkHelper.m_OnMaximumAssociationsExceededDelegate == null || !sinkHelper.m_OnMaximumAssociationsExceededDelegate.Equals(handler))
                        {
                            continue;
                        }
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count is the size before RemoveAt. With one helper of each event, count
                        // is 2, so removing one keeps the connection point open for the other.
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
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Attaches OnPerVariableMaxExceeded. It shares the list and connection point with
        /// OnMaximumAssociationsExceeded, so Init runs only when neither has a handler attached.
        /// </summary>
        public void add_OnPerVariableMaxExceeded(TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int num = default(int);
                TextValuesManagerEvents_SinkHelper sinkHelper = new TextValuesManagerEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_OnPerVariableMaxExceededDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removal for OnPerVariableMaxExceeded, with the same first-match and release-when-empty
        /// rules as its counterpart.
        /// </summary>
        public void remove_OnPerVariableMaxExceeded(TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler handler)
        {
            bool flag = false;
            try
            {
                Monitor.Enter(this, ref flag);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        TextValuesManagerEvents_SinkHelper sinkHelper = (TextValuesManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_OnPerVariableMaxExceededDelegate == null || !sinkHelper.m_OnPerVariableMaxExceededDelegate.Equals(handler))
                        {
                            continue;
                        }
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
            finally
            {
                if (flag)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Calls ReleaseConnection and then GC.SuppressFinalize, in the same order as the DBTable
        /// provider's Dispose.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }
}
