/*
 * Bridges COM connection-point events from a progress bar object to .NET delegates for three
 * events: init, close and cancel. The constructor only stores the connection-point container; the
 * first add call, under a lock on the instance, looks up the connection point. Each add subscribes
 * a new sink helper via Advise and keeps it in a list with its cookie. Each remove unsubscribes
 * the first matching helper, and once the last one goes it releases the connection point and
 * clears both fields, so a later add starts over.
 */
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace STATISTICA {

    internal sealed partial class ProgressBarEvents_EventProvider : ProgressBarEvents_Event, System.IDisposable {
        /// <summary>
        /// Set by the constructor's cast and queried only in Init for the event connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscription, each carrying its Advise cookie and a single delegate;
        /// null before the first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; the add methods test this to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the caller's lock, only when no connection point is held; finds the
        /// connection point for the event interface named by the GUID and starts an empty helper
        /// list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            System.Guid g = new System.Guid(new byte[] { 89, 160, 226, 201, 69, 61, 212, 17, 159, 244, 0, 192, 79, 160, 213, 64 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates its own helper and Advise, so adding the same handler twice makes two
        /// subscriptions that need two removals.
        /// </summary>
        public void add_OnInit(ProgressBarEvents_OnInitEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                ProgressBarEvents_SinkHelper helper = new ProgressBarEvents_SinkHelper();
                int cookie;
                // The helper is the sink object; the returned cookie is what Unadvise later needs
                // to drop this one subscription.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnInitDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Scans for the first helper whose init delegate equals the handler; helpers made for
        /// other events leave this field null and are skipped.
        /// </summary>
        public void remove_OnInit(ProgressBarEvents_OnInitEventHandler handler) {
            lock (this) {
                // Nothing was ever added, or the last subscription was already removed, so there
                // is nothing to undo.
                if (m_aEventSinkHelpers == null) {
                    return;
                }

                int size = m_aEventSinkHelpers.Count;
                for (int i = 0; i < size; i++) {
                    ProgressBarEvents_SinkHelper helper = (ProgressBarEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != helper.m_OnInitDelegate) && (helper.m_OnInitDelegate.Equals(handler))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // size is the count before RemoveAt, so 1 means the list is now empty.
                        // With two handlers, the first removal sees size 2 and keeps the
                        // connection; the second sees size 1 and releases it.
                        if (size <= 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after one match, so only one subscription is removed per call.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_OnInit, but the helper carries only the close delegate.
        /// </summary>
        public void add_OnClose(ProgressBarEvents_OnCloseEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                ProgressBarEvents_SinkHelper helper = new ProgressBarEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Mirrors remove_OnInit, matching on the close delegate.
        /// </summary>
        public void remove_OnClose(ProgressBarEvents_OnCloseEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers == null) {
                    return;
                }

                int size = m_aEventSinkHelpers.Count;
                for (int i = 0; i < size; i++) {
                    ProgressBarEvents_SinkHelper helper = (ProgressBarEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != helper.m_OnCloseDelegate) && (helper.m_OnCloseDelegate.Equals(handler))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (size <= 1) {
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
        /// Same pattern as add_OnInit, but the helper carries only the cancel delegate.
        /// </summary>
        public void add_OnCancel(ProgressBarEvents_OnCancelEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                ProgressBarEvents_SinkHelper helper = new ProgressBarEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCancelDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Mirrors remove_OnInit, matching on the cancel delegate.
        /// </summary>
        public void remove_OnCancel(ProgressBarEvents_OnCancelEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers == null) {
                    return;
                }

                int size = m_aEventSinkHelpers.Count;
                for (int i = 0; i < size; i++) {
                    ProgressBarEvents_SinkHelper helper = (ProgressBarEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != helper.m_OnCancelDelegate) && (helper.m_OnCancelDelegate.Equals(handler))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (size <= 1) {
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
        /// Makes no COM call; the connection point is looked up lazily on the first add.
        /// </summary>
        public ProgressBarEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose() {
            ReleaseConnection();
            // Tells the runtime not to run a finalizer for this instance after the explicit
            // release.
            System.GC.SuppressFinalize(this);
        }
    }
}
