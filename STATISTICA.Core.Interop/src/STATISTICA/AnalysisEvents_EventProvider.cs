/*
 * Connects .NET event handlers for seven analysis events to a COM connection point on a container
 * object. Each add_ accessor lazily finds the connection point through Init, wraps the handler in
 * its own sink helper and advises it, keeping the returned cookie. Each remove_ accessor finds the
 * first sink holding an equal delegate, unadvises it by cookie, and tears down the connection
 * point when the last sink goes. The connection point and the sink list are shared state: both are
 * null until the first add and are set back to null together after the last removal, and every
 * accessor locks the instance while using them.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace STATISTICA
{
    internal sealed partial class AnalysisEvents_EventProvider : AnalysisEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held weakly so that this provider doesn't keep the COM container alive; Init needs the
        /// target still alive, because a collected target makes the cast null and the
        /// FindConnectionPoint call throws.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add, in the order added. It is null before the first add
        /// and again after the last removal, and remove_ accessors treat null as "nothing to
        /// remove".
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet connected; every add_ accessor tests this field to decide whether
        /// Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Casting to IConnectionPointContainer here makes a container without that interface fail
        /// at construction, not at the first subscription.
        /// </summary>
        public AnalysisEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container), false);
        }
        
        /// <summary>
        /// Runs only from add_ accessors under the lock, and it resets the sink list. That is
        /// harmless only because it runs while the connection point is null, which the removal code
        /// keeps in step with a null list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The interface ID of the event source whose connection point is requested; it must
            // match the interface the sink helper implements, or FindConnectionPoint finds nothing
            // to connect.
            System.Guid eventsGuid = new System.Guid(new byte[16] { 77, 160, 226, 201, 69, 61, 212, 17, 159, 244, 0, 192, 79, 160, 213, 64 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each subscription gets a separate sink and cookie, even for a handler already added, so
        /// adding the same delegate twice means two callbacks per event and needs two removals.
        /// </summary>
        public void add_Activate(AnalysisEvents_ActivateEventHandler handler)
        {
            // Locking the instance serializes connection setup and list changes with every other
            // accessor of this provider.
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                // Advise happens before the sink is recorded; if it throws, the list stays
                // unchanged and no cookie is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the Activate field is set, so this sink forwards just that event, and only
                // remove_Activate can match it.
                sinkHelper.m_ActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Removes at most one subscription: the first sink, in list order, whose Activate delegate
        /// equals the handler. A handler that was never added leaves everything as it was.
        /// </summary>
        public void remove_Activate(AnalysisEvents_ActivateEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                // An empty list means no sinks to scan; the do-while below needs at least one
                // element.
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    // Delegate equality compares target and method, so a new delegate made from
                    // the same method and instance still matches. A null handler never matches,
                    // because a sink with a null field is skipped.
                    if (sinkHelper.m_ActivateDelegate!= null && (sinkHelper.m_ActivateDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        // count is the size taken before RemoveAt, so a value above 1 means other
                        // sinks remain and the connection point is kept. Example: with sinks [A,
                        // B, C] and B removed, count is 3, the loop matches at index 1, and the
                        // list becomes [A, C].
                        if (count > 1)
                            break;
                        // Reached only when the list held one sink; releasing the connection point
                        // and nulling both fields makes the next add_ accessor call Init again.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Same scheme as add_Activate, with the sink carrying only a Deactivate delegate.
        /// </summary>
        public void add_Deactivate(AnalysisEvents_DeactivateEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Matches on the Deactivate field alone; sinks created for other events are passed over
        /// even when they hold the same delegate.
        /// </summary>
        public void remove_Deactivate(AnalysisEvents_DeactivateEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_DeactivateDelegate!= null && (sinkHelper.m_DeactivateDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        // Other sinks, for any event, still use this connection point, so it stays
                        // open.
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Adds a BeforeClose sink; the first add_ accessor on this provider, whichever event it is
        /// for, also sets up the connection shared by all seven events.
        /// </summary>
        public void add_BeforeClose(AnalysisEvents_BeforeCloseEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Removes the first BeforeClose sink equal to the handler and, if that empties the list,
        /// releases the shared connection point.
        /// </summary>
        public void remove_BeforeClose(AnalysisEvents_BeforeCloseEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_BeforeCloseDelegate!= null && (sinkHelper.m_BeforeCloseDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Registers an OnClose sink under its own cookie so it can be unadvised on its own.
        /// </summary>
        public void add_OnClose(AnalysisEvents_OnCloseEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Scan and cleanup follow remove_Activate, keyed on the OnClose delegate.
        /// </summary>
        public void remove_OnClose(AnalysisEvents_OnCloseEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_OnCloseDelegate!= null && (sinkHelper.m_OnCloseDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Registers a BeforeStart sink; Advise must succeed before the cookie and delegate are
        /// stored on it.
        /// </summary>
        public void add_BeforeStart(AnalysisEvents_BeforeStartEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BeforeStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Example: with one BeforeStart sink, count is 1, the match at index 0 unadvises it, and
        /// the connection point is released with the list set to null.
        /// </summary>
        public void remove_BeforeStart(AnalysisEvents_BeforeStartEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_BeforeStartDelegate!= null && (sinkHelper.m_BeforeStartDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Registers a BeforeOutput sink on the shared connection point.
        /// </summary>
        public void add_BeforeOutput(AnalysisEvents_BeforeOutputEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BeforeOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Removes one BeforeOutput subscription; if the same handler was added twice, one sink
        /// stays advised.
        /// </summary>
        public void remove_BeforeOutput(AnalysisEvents_BeforeOutputEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_BeforeOutputDelegate!= null && (sinkHelper.m_BeforeOutputDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Registers an End sink, the last of the seven accessor pairs.
        /// </summary>
        public void add_End(AnalysisEvents_EndEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                STATISTICA.AnalysisEvents_SinkHelper sinkHelper = new STATISTICA.AnalysisEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EndDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            } // end Lock (this)
        }
        
        /// <summary>
        /// Removing the last sink for any event closes the shared connection, after which a new
        /// add_ accessor reconnects through Init.
        /// </summary>
        public void remove_End(AnalysisEvents_EndEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                    return;
                do {
                    STATISTICA.AnalysisEvents_SinkHelper sinkHelper = ((STATISTICA.AnalysisEvents_SinkHelper)(this.m_aEventSinkHelpers[(int)(index)]));
                    if (sinkHelper.m_EndDelegate!= null && (sinkHelper.m_EndDelegate.Equals(handler) == true))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise((int)(sinkHelper.m_dwCookie));
                        if (count > 1)
                            break;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }while((++index) < count);
            } // end Lock (this)
        }
        /// <summary>
        /// Runs the instance's own non-public Finalize, looked up by reflection with DeclaredOnly,
        /// then calls SuppressFinalize so the garbage collector doesn't run that finalizer a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
