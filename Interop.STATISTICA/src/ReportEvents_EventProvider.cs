/*
 * Connects .NET event subscriptions to a COM object's connection point for the report event
 * interface. Each add_ method lazily calls Init to find the connection point on the container
 * given to the constructor, then creates a new ReportEvents_SinkHelper, registers it with Advise,
 * stores the returned cookie and the handler in it, and keeps it in one list shared by every event
 * kind. Each remove_ method finds the first helper holding an equal delegate for its own event and
 * unadvises it. When that helper was the last one of any kind, the method fully releases the
 * connection point and drops the list, so the next add starts over. All of these methods lock on
 * the instance, so adds and removes run one at a time.
 */
namespace STATISTICA {


    using System;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
  


    // support for the COM connection point protocol for events

    #pragma warning disable 1591       

    internal sealed partial class ReportEvents_EventProvider : STATISTICA.ReportEvents_Event, IDisposable {

        // m_ConnectionPointContainer and m_ConnectionPoint structure this class's relationship to its COM
        // client.

        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one ReportEvents_SinkHelper per successful add across every event kind, in add
        /// order. It is null before the first add and again after the last helper is removed, which
        /// is how the remove_ methods tell that nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Obtained lazily by Init and reset to null once the last sink is unadvised; a null value
        /// here is the signal for the next add_ call to run Init again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point and creates an empty helper list. It is reached only from
        /// add_ methods, under the lock, and only when m_ConnectionPoint is null. The two fields
        /// are always set and cleared together, so it never replaces a list that still holds
        /// helpers.
        /// </summary>
        private void Init()         {
              
            IConnectionPoint cpoint = null;
            // This GUID is the interface identifier handed to FindConnectionPoint; the container
            // returns the connection point for that outgoing interface.
            Guid mGuid = new Guid("c9e2a017-3d45-11d4-9ff4-00c04fa0d540");
 
            // If the constructor was given null, the container field is null and this call throws
            // a NullReferenceException before either field is assigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref mGuid, out cpoint);
            // Stored so that every later Advise and Unadvise, for all event kinds, goes through
            // this one connection point.
            m_ConnectionPoint = (IConnectionPoint)cpoint;
      
            // A new empty list is created together with the connection point, so both fields
            // become non-null in the same step.
            m_aEventSinkHelpers = new ArrayList();
        }

        // Events contract.
        public void add_Open(ReportEvents_OpenEventHandler handler)
        {
            // Locking on the instance serializes this with every other add_ and remove_ method, so
            // Init, Advise and the list update happen as one step for callers that share this
            // provider.
            lock (this)
            {
                // Null means either that nothing has been added yet or that the last helper was
                // removed and the connection point released; in both cases Init rebuilds both
                // fields.
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                // Each subscription gets its own sink helper, even for the same handler. Adding
                // one delegate twice makes two COM registrations with two cookies, and both stay
                // until it is removed twice.
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                // Advise hands the helper to the COM source as an event sink and returns a cookie
                // for this registration; that cookie is the only way to cancel it later with
                // Unadvise. If Advise throws, the helper never reaches the list.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the Open delegate field is filled in, and remove_Open later finds this
                // helper by that field alone.
                helper.m_OpenDelegate = handler;
                // Added last, after Advise succeeded, so every list entry carries a cookie from a
                // completed registration.
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one earlier add_Open whose delegate equals the given handler; a handler that was
        /// never added leaves everything unchanged.
        /// </summary>
        public void remove_Open(ReportEvents_OpenEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is subscribed at all, so the method returns at once
                // without touching COM.
                if (m_aEventSinkHelpers == null)
                    return;

                // Count is read before any removal and includes helpers of every event kind, not
                // just Open ones. The loop exits as soon as it removes one entry, so it never
                // reads past the shortened list.
                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    // Delegate equality compares target and method, so a different delegate
                    // instance wrapping the same method on the same object still matches. The null
                    // test skips helpers created for other events. Only the first match is
                    // removed.
                    if (helper.m_OpenDelegate != null && helper.m_OpenDelegate.Equals(handler))
                    {
                        // The list entry is removed first, then the registration is cancelled with
                        // the cookie stored at add time.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count was measured before RemoveAt, so count > 1 means at least one
                        // helper of some event kind is still registered and the connection point
                        // must stay. Example: helpers [Open A, Activate B] give count 2; removing
                        // A stops here and B stays advised.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        // The loop above calls FinalReleaseComObject until the runtime wrapper's
                        // reference count reaches zero. Clearing the field then makes the next
                        // add_ call see null and run Init. Example: a list of count 1 holding only
                        // Open A reaches this point when A is removed.
                        m_ConnectionPoint = null;
                        // The list is dropped as well, so later remove_ calls return early at the
                        // null check until a new add.
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Same subscribe sequence as add_Open, but the handler goes into the helper's Activate
        /// field. Because the list is shared, an Activate subscription also keeps the connection
        /// point alive for the other events.
        /// </summary>
        public void add_Activate(ReportEvents_ActivateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                // This registers another, separate sink on the same connection point used by every
                // other subscription; no helper is shared between event kinds.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Matches only on the Activate field, so a delegate that was added for another event is
        /// not removed here even if it is the same method.
        /// </summary>
        public void remove_Activate(ReportEvents_ActivateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_ActivateDelegate != null && helper.m_ActivateDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with helpers [Open A, Activate B], removing B finds it at index
                        // 1 with count 2, so the method stops here and Open A keeps its
                        // registration.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        public void add_Deactivate(ReportEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                // Any event kind can trigger Init. A Deactivate add after every helper was removed
                // reconnects exactly as an Open add would.
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Takes out a single registration per call. If the same Deactivate handler was added
        /// twice, the earlier helper goes first and the later one stays advised until a second
        /// call.
        /// </summary>
        public void remove_Deactivate(ReportEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_DeactivateDelegate != null && helper.m_DeactivateDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Stopping after the first match keeps each call to one Unadvise, even
                        // when several helpers hold equal Deactivate delegates.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        public void add_SelectionChanged(ReportEvents_SelectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                // This runs inside the lock, so a remove on another thread cannot release the
                // connection point between the null check above and this Advise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Walks the shared list in add order and removes the earliest helper whose
        /// SelectionChanged delegate equals the handler.
        /// </summary>
        public void remove_SelectionChanged(ReportEvents_SelectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    // Helpers for other events sit in the same list; this field test is what tells
                    // them apart.
                    if (helper.m_SelectionChangedDelegate != null && helper.m_SelectionChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        // Reaching this line needs count to have been exactly 1, meaning the
                        // helper just removed was the only subscription of any kind.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes a BeforeRightClick handler through its own new helper and cookie, creating
        /// the connection point first if none is held.
        /// </summary>
        public void add_BeforeRightClick(ReportEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        public void remove_BeforeRightClick(ReportEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                // Removing before any add, or after everything was removed, returns here with no
                // COM call.
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_BeforeRightClickDelegate != null && helper.m_BeforeRightClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // One or more other helpers, of this or any event kind, still hold
                        // cookies, so the connection point is kept.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes a BeforeClose handler; the new helper and its cookie join the same list as
        /// every other event's helpers.
        /// </summary>
        public void add_BeforeClose(ReportEvents_BeforeCloseEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels the earliest BeforeClose registration holding an equal delegate; a missing
        /// handler leaves the list and the connection point as they were.
        /// </summary>
        public void remove_BeforeClose(ReportEvents_BeforeCloseEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_BeforeCloseDelegate != null && helper.m_BeforeCloseDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        // After this line both fields are null, the same state as before the first
                        // subscription.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes a BeforeSave handler; the cookie is stored on the helper so remove_BeforeSave
        /// can later pass it to Unadvise.
        /// </summary>
        public void add_BeforeSave(ReportEvents_BeforeSaveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeSaveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one BeforeSave registration; the connection point is released only if it held
        /// the last helper in the shared list.
        /// </summary>
        public void remove_BeforeSave(ReportEvents_BeforeSaveEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_BeforeSaveDelegate != null && helper.m_BeforeSaveDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: helpers [BeforeSave A, BeforeSave B] give count 2; removing A
                        // stops here, and removing B next sees count 1 and releases.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes a BeforePrint handler through a new helper; repeated adds of one delegate
        /// create separate registrations.
        /// </summary>
        public void add_BeforePrint(ReportEvents_BeforePrintEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforePrintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels the first BeforePrint helper with an equal delegate, then frees the connection
        /// point if no helper of any kind remains.
        /// </summary>
        public void remove_BeforePrint(ReportEvents_BeforePrintEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_BeforePrintDelegate != null && helper.m_BeforePrintDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Checked against the count from before RemoveAt, so the value 1 means the
                        // list is now empty.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes an OnClose handler; if Advise throws, nothing has been added to the list,
        /// though Init may already have run.
        /// </summary>
        public void add_OnClose(ReportEvents_OnCloseEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one OnClose registration; helpers for other events are stepped over by the field
        /// test inside the loop.
        /// </summary>
        public void remove_OnClose(ReportEvents_OnCloseEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_OnCloseDelegate != null && helper.m_OnCloseDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        // Once released, the old connection point is not used again; a later add
                        // asks the container for it afresh through Init.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes a BeforeAddToWorkbook handler with its own helper and cookie under the
        /// instance lock.
        /// </summary>
        public void add_BeforeAddToWorkbook(ReportEvents_BeforeAddToWorkbookEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeAddToWorkbookDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels the earliest matching BeforeAddToWorkbook registration and, when it was the last
        /// helper of any kind, releases the connection point.
        /// </summary>
        public void remove_BeforeAddToWorkbook(ReportEvents_BeforeAddToWorkbookEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_BeforeAddToWorkbookDelegate != null && helper.m_BeforeAddToWorkbookDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // When other helpers remain, the connection point is left intact for them.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes an EnterpriseLoad handler; the helper's EnterpriseLoad field is the one
        /// remove_EnterpriseLoad matches on.
        /// </summary>
        public void add_EnterpriseLoad(ReportEvents_EnterpriseLoadEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EnterpriseLoadDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one EnterpriseLoad registration; removing a handler that was added only for
        /// another event changes nothing.
        /// </summary>
        public void remove_EnterpriseLoad(ReportEvents_EnterpriseLoadEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_EnterpriseLoadDelegate != null && helper.m_EnterpriseLoadDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // As in the other remove_ methods, a count above 1 means some subscription
                        // survives this removal.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes an EnterpriseAfterInsert handler by advising a new sink helper and recording
        /// its cookie.
        /// </summary>
        public void add_EnterpriseAfterInsert(ReportEvents_EnterpriseAfterInsertEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EnterpriseAfterInsertDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels the first EnterpriseAfterInsert helper holding an equal delegate, unadvising it
        /// by its stored cookie.
        /// </summary>
        public void remove_EnterpriseAfterInsert(ReportEvents_EnterpriseAfterInsertEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_EnterpriseAfterInsertDelegate != null && helper.m_EnterpriseAfterInsertDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        // Clearing the field here is what makes the next add of any event call
                        // Init instead of reusing the released object.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes an EnterpriseBeforeOutput handler; like every add_, it creates the connection
        /// point on first use.
        /// </summary>
        public void add_EnterpriseBeforeOutput(ReportEvents_EnterpriseBeforeOutputEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EnterpriseBeforeOutputDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one EnterpriseBeforeOutput registration and tears down the connection when no
        /// helpers are left.
        /// </summary>
        public void remove_EnterpriseBeforeOutput(ReportEvents_EnterpriseBeforeOutputEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_EnterpriseBeforeOutputDelegate != null && helper.m_EnterpriseBeforeOutputDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The break here keeps the connection point for the helpers still in the
                        // list.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Subscribes an EnterpriseAfterOutput handler through a new helper and its own cookie.
        /// </summary>
        public void add_EnterpriseAfterOutput(ReportEvents_EnterpriseAfterOutputEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                int cookie;
                ReportEvents_SinkHelper helper = new ReportEvents_SinkHelper();

          
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EnterpriseAfterOutputDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }           
        }
        /// <summary>
        /// Cancels one EnterpriseAfterOutput registration, following the same find, unadvise and
        /// release-on-last steps as the other remove_ methods.
        /// </summary>
        public void remove_EnterpriseAfterOutput(ReportEvents_EnterpriseAfterOutputEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                
                for (int index = 0; index < count; index++)
                {
                    ReportEvents_SinkHelper helper = (ReportEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    
                    if (helper.m_EnterpriseAfterOutputDelegate != null && helper.m_EnterpriseAfterOutputDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With count of 1 the list is now empty, so the code below fully releases
                        // the connection point and clears both fields.
                        if (count > 1)
                            break;
                        // Else release the connection point and remove it since we're done.
                        while (Marshal.FinalReleaseComObject(m_ConnectionPoint) > 0) ;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }

            }
        }

        // IConnectionPoint glue.
        public ReportEvents_EventProvider(Object container)
        {
            // Only stores the container; no COM call happens until the first add_ method runs
            // Init. The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer, while null passes the cast and fails later in Init.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs this class's Finalize method directly, then tells the garbage collector not to run
        /// the finalizer for this instance, so that work happens once and at a known time.
        /// </summary>
        public void Dispose()
        {     
            Finalize();
            // This comes after Finalize, so if Finalize throws, finalization is not suppressed and
            // the finalizer can still run later.
            GC.SuppressFinalize(this);
        }
    }

    #pragma warning restore 1591
}
