/*
 * Adapts .NET-style event subscription to a COM connection point on the object passed to the
 * constructor, which must expose IConnectionPointContainer. Each add_ method takes the instance
 * lock and, on first use, runs Init to find one connection point and create the helper list. It
 * then advises a new SpreadsheetEvents_SinkHelper that carries only that event's delegate and
 * keeps the returned cookie. Each remove_ method unadvises the first helper whose delegate for
 * that event equals the handler. When that helper was the last one, it releases the connection
 * point and nulls both fields, so the next add starts over through Init. All events share these
 * fields, and the add_ and remove_ methods touch them only under Monitor on this instance.
 */
namespace StaSpreadsheetLib
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;
	using System.Threading;

	///The EventProvider object implements the appropriate COM connection point interface
	///and notifies the client of events.
    internal sealed partial class SpreadsheetEvents_EventProvider : SpreadsheetEvents_Event, IDisposable
    {
        // IConnectionPointContainer interface of the client.
        private IConnectionPointContainer m_ConnectionPointContainer;
        // ArrayList of SinkHelper objects - used to generate
        // events to multiple clients.
        private ArrayList m_aEventSinkHelpers;
		// IConnectionPoint interface of the source
        private IConnectionPoint m_ConnectionPoint;

        // Initialize the IConnectionPoint.
        private void Init()
        {
            // Init is called only by the add_ methods, while they hold the lock and only when
            // m_ConnectionPoint is null, so it never replaces a connection point that is still in
            // use.
            IConnectionPoint pConnectionPoint = null;
			Guid tmp_EventInterfaceGuid;
			// The Guid(byte[]) constructor requires exactly 16 bytes. These bytes identify the
			// outgoing event interface whose connection point the container is asked for, and the
			// sinks later passed to Advise are registered against that interface.
			byte[] guidBytes = new byte[16]{7,160,226,201,69,61,212,17,159,244,0,192,79,160,213,64};
			tmp_EventInterfaceGuid = new Guid(guidBytes);
			// If the container has no connection point for this identifier, the call raises an
			// exception before either field below is assigned. The provider stays uninitialized,
			// the calling add_ method releases its lock in finally, and the next add tries Init
			// again.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_EventInterfaceGuid, out pConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
            // The helper list is created here together with the connection point and cleared
            // together with it in the remove_ methods. A new list here cannot drop live helpers,
            // because Init runs only while the connection point is null.
            m_aEventSinkHelpers = new ArrayList();
        }
        #region _ISpreadsheetEvents Members

        /// <summary>
        /// Subscribes handler to the Open event by registering a new sink with the connection
        /// point. Every call creates its own helper, so adding the same handler twice gives two
        /// separate registrations, and each one needs its own remove_Open call.
        /// </summary>
        public void add_Open(SpreadsheetEvents_OpenEventHandler handler)
        {
            // Locking the instance makes the null check, Init, Advise and the list append one
            // step. Two threads subscribing at once cannot both run Init or interleave writes to
            // the list, and the remove_ methods take the same lock.
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                // Starts at zero and is overwritten by Advise through the out parameter.
                int cookie = 0;
                // Advise registers the helper as a sink on the connection point and returns the
                // cookie that identifies this one registration. If it throws, the helper is never
                // stored and finally still releases the lock.
                m_ConnectionPoint.Advise(helper,out cookie);
                // The cookie is the only handle Unadvise accepts, so it is kept on the helper for
                // the matching remove_Open call.
                helper.m_dwCookie = cookie;
                // Only the Open delegate is set on this helper and its other event delegates stay
                // unset. That is how each remove_ method tells its own helpers apart from those of
                // other events in the same list.
                helper.m_OpenDelegate = handler;
                // The helper joins the list only after Advise succeeded, so every listed helper
                // holds a cookie from a completed registration.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Runs whether or not Init or Advise threw, so a failed subscription never leaves
                // the instance locked.
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Unsubscribes by searching the shared list for a helper whose Open delegate equals
        /// handler. A handler that was never added, or a call made before any add, changes nothing
        /// and raises nothing.
        /// </summary>
        public void remove_Open(SpreadsheetEvents_OpenEventHandler handler)
        {
            // Uses the same instance lock as the add_ methods, so the list and the connection
            // point cannot change between the search and the removal.
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once. This holds because the loop breaks right after RemoveAt,
                    // before any index shifted by the removal could be visited.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Every list entry is a SpreadsheetEvents_SinkHelper, since only the add_
                        // methods append to the list.
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips helpers registered for other events. With the list
                        // [Activate helper, Open helper], removing an Open handler skips index 0,
                        // whose Open delegate is null, and matches at index 1. Delegate.Equals
                        // compares target and method, so a newly created delegate for the same
                        // method on the same object still matches.
                        if ((helper.m_OpenDelegate != null) && (helper.m_OpenDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // count holds the size before RemoveAt, so 1 means the list is now
                            // empty. With a single Open subscription, count is 1 and the
                            // connection point is released. With one Open and one Activate
                            // subscription, count is 2 and the Activate helper keeps the
                            // connection point alive.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
                                m_ConnectionPoint = null;
                                // Clearing both fields returns the provider to its freshly
                                // constructed state, so the next add_ call for any event runs Init
                                // again and looks up the connection point anew.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed. If the same handler was
                            // added twice, a second remove_Open call is needed for the other
                            // registration.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Mirrors add_Open but stores the handler in m_ActivateDelegate, so Activate subscriptions
        /// share the one connection point and helper list with every other event.
        /// </summary>
        public void add_Activate(SpreadsheetEvents_ActivateEventHandler handler)
        {
            // The lock also keeps Init to one run per cycle: a second thread waits here and then
            // finds m_ConnectionPoint already set.
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // For a first subscription on a fresh provider, the order is: lock, Init finds the
                // connection point and creates an empty list, Advise registers the helper, and the
                // list grows to one entry.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Mirrors remove_Open for Activate handlers. Matching uses m_ActivateDelegate only, so a
        /// handler object that is also subscribed to other events keeps those subscriptions.
        /// </summary>
        public void remove_Activate(SpreadsheetEvents_ActivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_ActivateDelegate != null) && (helper.m_ActivateDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // With three helpers for Open, Activate and Deactivate, removing the
                            // Activate handler sees count 3. It unadvises that cookie and leaves
                            // the connection point in place for the remaining two helpers.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a Deactivate handler through a new helper whose only set delegate is
        /// m_DeactivateDelegate. A null handler is stored as given, and because remove_Deactivate
        /// skips null delegates, such a helper is never matched by it.
        /// </summary>
        public void add_Deactivate(SpreadsheetEvents_DeactivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DeactivateDelegate = handler;
                // Helpers of all events collect in this one list, so its Count is the number of
                // live subscriptions across every event, not just Deactivate.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one Deactivate subscription. A null list means either no add has run yet or the
        /// last subscription of any event was removed; the call then returns without touching the
        /// connection point.
        /// </summary>
        public void remove_Deactivate(SpreadsheetEvents_DeactivateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_DeactivateDelegate != null) && (helper.m_DeactivateDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // The last-helper test uses the total count across all events. The
                            // connection point is released only when removing this Deactivate
                            // helper empties the whole list.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a SelectionChange subscription through the same sequence as the other add_ methods:
        /// lazy Init, Advise, then append. The handler is stored in m_SelectionChangeDelegate.
        /// </summary>
        public void add_SelectionChange(SpreadsheetEvents_SelectionChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // Each Advise call returns its own cookie. Two SelectionChange subscriptions in a
                // row produce two helpers with different cookies, so Unadvise detaches exactly one
                // of them.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectionChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Searches front to back, so among equal SelectionChange handlers the earliest
        /// registration is removed first.
        /// </summary>
        public void remove_SelectionChange(SpreadsheetEvents_SelectionChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_SelectionChangeDelegate != null) && (helper.m_SelectionChangeDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // A SelectionChange helper at index 2 in a list of 4 gives count 4.
                            // The helper is unadvised and the three remaining helpers keep the
                            // connection point.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same subscription sequence as add_Open, storing the handler in
        /// m_BeforeDoubleClickDelegate. This class only registers and unregisters sinks and never
        /// invokes the handler itself.
        /// </summary>
        public void add_BeforeDoubleClick(SpreadsheetEvents_BeforeDoubleClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails right after Init has run, the connection point and the empty
                // list stay set. The next add then reuses them instead of calling Init again.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Unadvises and drops the first helper whose m_BeforeDoubleClickDelegate equals handler.
        /// Helpers of other events stay in the list in their existing relative order.
        /// </summary>
        public void remove_BeforeDoubleClick(SpreadsheetEvents_BeforeDoubleClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeDoubleClickDelegate != null) && (helper.m_BeforeDoubleClickDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeRightClick handler in its own helper, stored in
        /// m_BeforeRightClickDelegate.
        /// </summary>
        public void add_BeforeRightClick(SpreadsheetEvents_BeforeRightClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // This adds a COM registration instead of combining delegates into a multicast
                // delegate, so each subscribed handler lives in its own helper with its own
                // cookie.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforeRightClick registration under the instance lock, following the same
        /// search, unadvise and release steps as remove_Open.
        /// </summary>
        public void remove_BeforeRightClick(SpreadsheetEvents_BeforeRightClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeRightClickDelegate != null) && (helper.m_BeforeRightClickDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Marshal.ReleaseComObject decrements the reference count of the
                            // runtime callable wrapper. The field is nulled right after, so
                            // nothing in this class uses the released wrapper again.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a DataChanged handler, stored in m_DataChangedDelegate, on the shared
        /// connection point.
        /// </summary>
        public void add_DataChanged(SpreadsheetEvents_DataChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // The helper itself is the object handed to the COM side as the sink; this
                // provider keeps it reachable through the list for as long as the registration
                // lasts.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DataChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes the first DataChanged registration whose delegate equals handler. Passing a
        /// handler that was subscribed to a different event, such as BeforeDataChange, does not
        /// match here.
        /// </summary>
        public void remove_DataChanged(SpreadsheetEvents_DataChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_DataChangedDelegate != null) && (helper.m_DataChangedDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Removing the only remaining DataChanged helper when no other events
                            // are subscribed sees count 1 and tears down the connection point. If
                            // one BeforeDataChange helper is still listed, count is 2 and nothing
                            // is released.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a StructureChanged handler, stored in m_StructureChangedDelegate. The lazy
        /// Init here is shared, so whichever event is subscribed first triggers the lookup.
        /// </summary>
        public void add_StructureChanged(SpreadsheetEvents_StructureChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // The cookie from this call is valid only for this connection point. After the
                // last helper is removed and Init runs again, helpers receive cookies from the
                // newly found connection point.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StructureChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one StructureChanged registration and releases the connection point if the list
        /// becomes empty.
        /// </summary>
        public void remove_StructureChanged(SpreadsheetEvents_StructureChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_StructureChangedDelegate != null) && (helper.m_StructureChangedDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Example: one StructureChanged helper plus one Open helper give count
                            // 2. Removing the StructureChanged handler leaves the Open helper at
                            // index 0 and keeps the connection point.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeClose handler, stored in m_BeforeCloseDelegate.
        /// </summary>
        public void add_BeforeClose(SpreadsheetEvents_BeforeCloseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // The lock is held while Advise runs, so a concurrent remove_ call on this
                // instance waits until the new helper is fully registered and listed.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforeClose registration by delegate equality on m_BeforeCloseDelegate.
        /// </summary>
        public void remove_BeforeClose(SpreadsheetEvents_BeforeCloseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeCloseDelegate != null) && (helper.m_BeforeCloseDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // After release, m_aEventSinkHelpers is null, so later remove_ calls
                            // for any event skip the search entirely until an add_ call runs Init
                            // again.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeSave handler, stored in m_BeforeSaveDelegate.
        /// </summary>
        public void add_BeforeSave(SpreadsheetEvents_BeforeSaveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // A failure from Advise propagates to the caller of add_BeforeSave; the list is
                // unchanged and no cookie is kept.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeSaveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforeSave registration. Unadvise runs after RemoveAt, so if Unadvise
        /// throws, the helper is already gone from the list while the finally block still releases
        /// the lock.
        /// </summary>
        public void remove_BeforeSave(SpreadsheetEvents_BeforeSaveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeSaveDelegate != null) && (helper.m_BeforeSaveDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // count equals 1 only when this BeforeSave helper was the sole
                            // subscription of any event.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforePrint handler, stored in m_BeforePrintDelegate.
        /// </summary>
        public void add_BeforePrint(SpreadsheetEvents_BeforePrintEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // Each BeforePrint subscription costs one connection on the COM side, since
                // helpers are never shared between handlers.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforePrintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforePrint registration, following the same search, unadvise and release
        /// steps as remove_Open.
        /// </summary>
        public void remove_BeforePrint(SpreadsheetEvents_BeforePrintEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforePrintDelegate != null) && (helper.m_BeforePrintDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Three BeforePrint subscriptions of the same handler need three
                            // remove_BeforePrint calls. Only the last one sees count 1, provided
                            // no other events remain subscribed.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OnClose handler, stored in m_OnCloseDelegate.
        /// </summary>
        public void add_OnClose(SpreadsheetEvents_OnCloseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // The helper's cookie is filled in only after Advise returns. Any sink callback
                // delivered during Advise reaches a helper whose OnClose delegate is not yet set.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one OnClose registration. OnClose and BeforeClose use separate delegate fields,
        /// so removing one never detaches the other.
        /// </summary>
        public void remove_OnClose(SpreadsheetEvents_OnCloseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnCloseDelegate != null) && (helper.m_OnCloseDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // When this OnClose helper was the last, the connection point is
                            // released and both shared fields reset.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeAddToWorkbook handler, stored in m_BeforeAddToWorkbookDelegate.
        /// </summary>
        public void add_BeforeAddToWorkbook(SpreadsheetEvents_BeforeAddToWorkbookEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // Same registration step as the other add_ methods. Init has already guaranteed
                // that m_ConnectionPoint is set before this call.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeAddToWorkbookDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes the first helper whose m_BeforeAddToWorkbookDelegate equals handler.
        /// </summary>
        public void remove_BeforeAddToWorkbook(SpreadsheetEvents_BeforeAddToWorkbookEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeAddToWorkbookDelegate != null) && (helper.m_BeforeAddToWorkbookDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Example: with helpers [BeforeAddToWorkbook, OnClose], count is 2 and
                            // removing BeforeAddToWorkbook leaves the OnClose helper at index 0
                            // with the connection point intact.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OnQueryRunComplete handler, stored in m_OnQueryRunCompleteDelegate.
        /// </summary>
        public void add_OnQueryRunComplete(SpreadsheetEvents_OnQueryRunCompleteEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // Registering a completion handler and an error handler for query runs creates two
                // independent helpers and two cookies on the same connection point.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnQueryRunCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one OnQueryRunComplete registration. OnQueryRunError helpers are skipped because
        /// their completion delegate is null.
        /// </summary>
        public void remove_OnQueryRunComplete(SpreadsheetEvents_OnQueryRunCompleteEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnQueryRunCompleteDelegate != null) && (helper.m_OnQueryRunCompleteDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Releasing happens only when this completion helper was the last
                            // subscription of every event.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OnQueryRunError handler, stored in m_OnQueryRunErrorDelegate.
        /// </summary>
        public void add_OnQueryRunError(SpreadsheetEvents_OnQueryRunErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // Advise is made against whichever connection point Init found most recently; all
                // current helpers share it.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnQueryRunErrorDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one OnQueryRunError registration, following the same search, unadvise and
        /// release steps as remove_Open.
        /// </summary>
        public void remove_OnQueryRunError(SpreadsheetEvents_OnQueryRunErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnQueryRunErrorDelegate != null) && (helper.m_OnQueryRunErrorDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // With one OnQueryRunError helper and one OnQueryRunComplete helper,
                            // count is 2 and removing the error handler keeps the connection point
                            // alive for the completion handler.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeDataChange handler, stored in m_BeforeDataChangeDelegate.
        /// </summary>
        public void add_BeforeDataChange(SpreadsheetEvents_BeforeDataChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // The returned cookie ties this helper to its registration so
                // remove_BeforeDataChange can end it without affecting the DataChanged helpers.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeDataChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforeDataChange registration; with a null list or no match, the method
        /// returns without effect.
        /// </summary>
        public void remove_BeforeDataChange(SpreadsheetEvents_BeforeDataChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeDataChangeDelegate != null) && (helper.m_BeforeDataChangeDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // A list holding only this BeforeDataChange helper gives count 1, so
                            // the connection point is released and the provider resets.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a BeforeStructureChange handler, stored in m_BeforeStructureChangeDelegate.
        /// </summary>
        public void add_BeforeStructureChange(SpreadsheetEvents_BeforeStructureChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // If the connection point is null, initialize it.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new SinkHelper and add it to the list.
                SpreadsheetEvents_SinkHelper helper = new SpreadsheetEvents_SinkHelper();
                int cookie = 0;
                // As in every add_ method, the helper is advised before it is listed, so a failure
                // here never leaves an unregistered helper in the list.
                m_ConnectionPoint.Advise(helper,out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeStructureChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            ;
        }

        /// <summary>
        /// Removes one BeforeStructureChange registration and, if the list empties, releases the
        /// connection point.
        /// </summary>
        public void remove_BeforeStructureChange(SpreadsheetEvents_BeforeStructureChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Validate the arraylist.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SpreadsheetEvents_SinkHelper helper = (SpreadsheetEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_BeforeStructureChangeDelegate != null) && (helper.m_BeforeStructureChangeDelegate.Equals(handler)))
                        {                            
                            // Remove it from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise the corresponding sink.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // With helpers [StructureChanged, BeforeStructureChange], count is 2
                            // and only the BeforeStructureChange helper is unadvised. Matching
                            // uses m_BeforeStructureChangeDelegate, so the StructureChanged helper
                            // is skipped.
                            if (count == 1)
                            {
                                // Release the COM object.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                // The array is now empty.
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
                Monitor.Exit(this);
            }
        }

        #endregion

        // Initialize an EventProvider with the client's IConnectionPointContainer.

        public SpreadsheetEvents_EventProvider(Object xlObject)
        {
            // The cast throws InvalidCastException when xlObject does not implement
            // IConnectionPointContainer. No connection point is looked up here; that waits for the
            // first add_ call.
            m_ConnectionPointContainer = (IConnectionPointContainer)xlObject;
        }

        // Free the resources held by the EventProvider.

        public void Dispose()
        {
            // C# code cannot call Finalize directly, so it is looked up through reflection and
            // invoked on this instance. The call runs this instance's finalization now instead of
            // waiting for the garbage collector.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // After the explicit call, this stops the garbage collector from running the finalizer
            // a second time for this instance.
            GC.SuppressFinalize(this);
        }
    }
}
