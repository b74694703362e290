/*
 * Exposes a COM object's outgoing event interface as ordinary .NET events by subscribing to one
 * connection point that every event shares. The constructor keeps only a weak reference to the
 * source object's IConnectionPointContainer. The first handler added to any event calls Init,
 * which looks up the connection point and creates the list of sink helpers. Each add then advises
 * a new sink helper that holds one delegate and its cookie. Each remove unadvises the first
 * matching sink, and removing the last sink releases the connection point so a later add repeats
 * Init. All of this state is guarded by locking on the provider instance.
 */
namespace STAQuality
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Handles advising and unadvising connection points
    /// </summary>
    internal sealed partial class IQCEvents_EventProvider : IQCEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak reference to the source object's connection point container, set once by the
        /// constructor and read only by Init, so the provider never keeps the source alive by
        /// itself.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per successful add, across every event, each an IQCEvents_SinkHelper with
        /// exactly one delegate field set; null until Init runs and null again after the last sink
        /// is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point shared by all events; a null value means not connected, which makes
        /// each add call Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Resolves the connection point from the container and starts an empty sink list; callers
        /// invoke it under the lock and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Interface ID passed to FindConnectionPoint to select which outgoing interface to
            // connect to; the byte order matches the Guid(byte[]) constructor, so keep these bytes
            // exactly as they are.
            Guid tmp2 = new Guid(new byte[] { 0x61, 0xA0, 0xE2, 0xC9, 0x45, 0x3D, 0xD4, 0x11, 0x9F, 0xF4, 0x00, 0xC0, 0x4F, 0xA0, 0xD5, 0x40 });
            // Resolves the weak reference at the moment of the first subscription; the cast goes
            // through the COM interface query for IConnectionPointContainer.
            IConnectionPointContainer tmpCPC = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            
            // The Guid is passed by ref only because the COM signature requires it; the connection
            // point comes back through the out parameter.
            tmpCPC.FindConnectionPoint(ref tmp2, out tmp); 
            // Stored only after the lookup returns, so if FindConnectionPoint throws the field
            // stays null and the next add tries Init again.
            m_ConnectionPoint = tmp;
            // A new list on each Init, since the remove path sets the list to null when it
            // releases the connection point.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Advise event sink
        /// </summary>
        public event IQCEvents_SampleOutOfControlEventHandler SampleOutOfControl
        {
            // Subscribes one handler: each call creates and advises its own sink, so adding the
            // same delegate twice yields two sinks, two cookies and two callbacks.
            add
            {
                // Same lock object as every other accessor here, so Init, Advise and the list
                // updates of different events never interleave.
                lock (this)
                {
                    // Lazy connection: only the first subscription after construction, or after
                    // the last removal, reaches Init.
                    if (m_ConnectionPoint == null)
                        Init();
                    // A fresh sink helper per subscription; the helper, not this provider, is what
                    // the source calls back.
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    // Registers the sink with the source; the returned cookie is the only handle
                    // that Unadvise accepts later for this sink.
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    // The cookie is stored on the sink so the remove path can find it when it
                    // locates the sink by delegate.
                    tmpSink.m_dwCookie = dwCookie;
                    // Only this event's delegate field is set; the other fields stay null, which
                    // the remove loops of other events rely on to skip this sink.
                    tmpSink.m_SampleOutOfControlDelegate = value;
                    // Added only after Advise succeeded, so if Advise throws, no entry is created
                    // for a sink that was never registered.
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Unsubscribes one handler by finding the first sink whose delegate for this event
                // equals the value, then unadvising it.
                lock (this)
                {
                    // The list is null if nothing has subscribed yet or the last sink was already
                    // removed; removing a handler then does nothing.
                    if (m_aEventSinkHelpers == null)
                        return;
                    // The count is read before the loop because the list shrinks on a match; the
                    // loop breaks right after that, so the stale count is never used to index.
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips sinks created for other events; Equals on delegates
                        // compares target and method, so a newly built delegate for the same
                        // method on the same object still matches.
                        if (tmpSink.m_SampleOutOfControlDelegate != null && tmpSink.m_SampleOutOfControlDelegate.Equals(value))
                        {
                            // The entry is removed before Unadvise, so if Unadvise throws, the
                            // sink is already out of the list and a retry will not find it again.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // The count taken before removal decides whether this was the last
                            // sink of any event, e.g. with sinks for SampleOutOfControl and
                            // OnUpdate, removing the first sees nCount 2 and keeps the connection,
                            // and removing the second sees nCount 1 and releases it.
                            if (nCount <= 1)
                            {
                                // Drops the runtime's reference to the connection point COM object
                                // once no sink uses it.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list as well as the connection point returns the
                                // provider to its first-use state, which the null check at the top
                                // of remove and the lazy Init in add both depend on.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed; if the same delegate was
                            // added twice, the second subscription stays until a second remove.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Advise event sink
        /// </summary>
        public event IQCEvents_SampleOutsideWarningLimitsEventHandler SampleOutsideWarningLimits
        {
            // Same scheme as SampleOutOfControl: a new sink with its own cookie for each add,
            // stored in the shared list.
            add
            {
                lock (this)
                {
                    // Shares the single connection point, so a handler here keeps the connection
                    // open for all other events too.
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    // Only this event's field is set, keeping this sink invisible to the remove
                    // loops of the other events.
                    tmpSink.m_SampleOutsideWarningLimitsDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Searches the shared list, which may also hold sinks for other events, for the
                // first sink carrying this delegate.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Sinks advised for other events have a null field here and are skipped by
                        // the null check.
                        if (tmpSink.m_SampleOutsideWarningLimitsDelegate != null && tmpSink.m_SampleOutsideWarningLimitsDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Releases the connection only if this sink was the last entry across
                            // all events, not just the last one for this event.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_RunsViolationEventHandler RunsViolation
        {
            // Adds a RunsViolation handler through its own advised sink; the cookie is recorded
            // before the sink is listed.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    // The delegate is stored after Advise returns, the same order every add
                    // accessor here follows.
                    tmpSink.m_RunsViolationDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Takes the same lock as the add accessors, so a removal cannot run during Init or
                // Advise.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality, not reference identity, decides the match.
                        if (tmpSink.m_RunsViolationDelegate != null && tmpSink.m_RunsViolationDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // With nCount 1 the list becomes empty, so the connection point is
                            // released and both fields are reset to null.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_ObsOutsideSpecsEventHandler ObsOutsideSpecs
        {
            // Subscribes an ObsOutsideSpecs handler; duplicate adds yield separate sinks.
            add
            {
                lock (this)
                {
                    // The first add of any event after a full release reconnects here.
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_ObsOutsideSpecsDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removes the first ObsOutsideSpecs sink whose delegate equals the value; nothing
                // happens if none matches.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_ObsOutsideSpecsDelegate != null && tmpSink.m_ObsOutsideSpecsDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // The shared connection survives as long as any sink of any event
                            // remains in the list.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_OnUpdateEventHandler OnUpdate
        {
            // Subscribes an OnUpdate handler with its own sink and cookie.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_OnUpdateDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removing a handler that was never added scans the list and changes nothing.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_OnUpdateDelegate != null && tmpSink.m_OnUpdateDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Last remaining sink triggers the release and the reset to the
                            // first-use state.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_BeginAlarmCheckingEventHandler BeginAlarmChecking
        {
            // Subscribes a BeginAlarmChecking handler; the sink helper is what the source calls
            // back.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_BeginAlarmCheckingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Finds and unadvises the first sink carrying this delegate.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_BeginAlarmCheckingDelegate != null && tmpSink.m_BeginAlarmCheckingDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // A nonzero remaining count keeps the connection point for the other
                            // sinks.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_EndAlarmCheckingEventHandler EndAlarmChecking
        {
            // Subscribes an EndAlarmChecking handler with a dedicated sink.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_EndAlarmCheckingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removal for EndAlarmChecking, matching only sinks whose EndAlarmChecking field
                // is set.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_EndAlarmCheckingDelegate != null && tmpSink.m_EndAlarmCheckingDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Releases and nulls both fields only when this was the single
                            // remaining sink.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_StartInteractiveBrushingEventHandler StartInteractiveBrushing
        {
            // Subscribes a StartInteractiveBrushing handler; Init runs first if not connected.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_StartInteractiveBrushingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removal scans in list order, so the oldest matching subscription is the one
                // removed.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_StartInteractiveBrushingDelegate != null && tmpSink.m_StartInteractiveBrushingDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Same last-sink test as every other remove accessor here.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_EndInteractiveBrushingEventHandler EndInteractiveBrushing
        {
            // Subscribes an EndInteractiveBrushing handler with its own cookie.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_EndInteractiveBrushingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removes the first EndInteractiveBrushing sink equal to the value.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_EndInteractiveBrushingDelegate != null && tmpSink.m_EndInteractiveBrushingDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Release happens only when no other sink of any event remains.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_BeforePopupDisplayEventHandler BeforePopupDisplay
        {
            // Subscribes a BeforePopupDisplay handler through a dedicated sink.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_BeforePopupDisplayDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removal for BeforePopupDisplay; a null list means there is nothing to remove.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_BeforePopupDisplayDelegate != null && tmpSink.m_BeforePopupDisplayDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Releasing here lets the next add of any event reconnect via Init.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_BeforePromptEventHandler BeforePrompt
        {
            // Subscribes a BeforePrompt handler; repeated adds produce repeated callbacks.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_BeforePromptDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removes only the first BeforePrompt sink that matches.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_BeforePromptDelegate != null && tmpSink.m_BeforePromptDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // The last sink's removal releases the shared connection point.
                            if (nCount <= 1)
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
        /// Advise event sink
        /// </summary>
        public event IQCEvents_BeforeWriteEventHandler BeforeWrite
        {
            // Subscribes a BeforeWrite handler with its own advised sink.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IQCEvents_SinkHelper tmpSink = new IQCEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(tmpSink, out dwCookie);
                    tmpSink.m_dwCookie = dwCookie;
                    tmpSink.m_BeforeWriteDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSink);
                }
            }
            /// <summary>
            /// Unadvise event sink
            /// </summary>
            remove
            {
                // Removes the first BeforeWrite sink whose delegate equals the value.
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int nCount = m_aEventSinkHelpers.Count;
                
                    for (int i = 0; i < nCount; i++)
                    {
                        IQCEvents_SinkHelper tmpSink = (IQCEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmpSink.m_BeforeWriteDelegate != null && tmpSink.m_BeforeWriteDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                            // Same release rule: a count of 1 before removal means the list is now
                            // empty.
                            if (nCount <= 1)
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
        /// Takes the event source object; no connection is made until the first handler is added.
        /// </summary>
        public IQCEvents_EventProvider(object A_1)
        {
            // The cast throws at once if the object does not expose IConnectionPointContainer; the
            // reference is weak and does not track resurrection.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }
        /// <summary>
        /// Ends the provider's use of the connection by delegating to ReleaseConnection, which is
        /// declared elsewhere in this partial class.
        /// </summary>
        public void Dispose()
        {
            // Called directly rather than through any event's remove accessor, so it acts
            // regardless of how many sinks are in the list.
            ReleaseConnection();
            // Finalization is suppressed after the release, since the connection has already been
            // dealt with.
            System.GC.SuppressFinalize(this);
        }
    }
}
