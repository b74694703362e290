/*
 * Connects .NET delegates to a COM connection point by keeping one sink helper object per
 * subscribed handler. Each add_ method fetches the connection point through Init on first use,
 * advises a new helper on it, stores the returned cookie and the handler in that helper, and
 * appends the helper to a shared list. Each remove_ method scans that list for the first helper
 * whose field for its event equals the given handler, takes it out, and unadvises it by its
 * cookie. When the helper removed was the only one in the list, the connection point is released
 * and both shared fields are set back to null, so the next add_ call runs Init again. Every add_
 * and remove_ method locks on the instance, so these steps on the shared state do not interleave
 * across threads.
 */
using System;

namespace STATISTICA
{
    internal sealed partial class ApplicationEvents_EventProvider : STATISTICA.ApplicationEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared here, so Init can query it again after the
        /// connection point has been released and nulled.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per live subscription, whatever the event; it is null before the first add_
        /// call and again after the last helper is removed, and Init creates it afresh.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no connection is held. The add_ methods test this field to decide
        /// whether to call Init, while the remove_ methods test the list instead; the two are set
        /// together by Init and cleared together on the last removal.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add_ methods, while they hold the lock and only when
        /// m_ConnectionPoint is null. It looks up the connection point and creates an empty helper
        /// list, but advises nothing itself.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The 16-byte table goes to the Guid(byte[]) constructor, which needs exactly 16 bytes
            // or throws ArgumentException; the resulting id picks which connection point the
            // container hands back.
            Guid eventsGuid = new Guid(new byte[]{1,160,226,201,69,61,212,17,159,244,0,192,79,160,213,64});
            // A failure result from the container surfaces as an exception here, before either
            // field is assigned, so m_ConnectionPoint stays null and the calling add_ method
            // stores nothing; its finally block still releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Stored for use by the add_ and remove_ methods, which share this one connection
            // point across every event they handle.
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) connectionPoint;
            // A new empty list is made each time Init runs, which is only while m_ConnectionPoint
            // is null, the state in which the remove_ methods have already nulled the old list.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }


        // Adds a delegate for GraphSelectionChange.
        public void add_GraphSelectionChange(STATISTICA.ApplicationEvents_GraphSelectionChangeEventHandler handler)
        {
            // Locks on the instance itself, the monitor every add_ and remove_ method here takes,
            // so the null test, Init, Advise and the list append below happen as one step with
            // respect to other threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                // m_ConnectionPoint is null before the first subscription to any event and again
                // after the last helper is removed, so this is where the connection point is
                // fetched, or fetched anew.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                // Each subscription gets its own helper object. It is the sink handed to the
                // connection point and later the record that remove_GraphSelectionChange searches
                // for.
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink and returns a cookie naming this one
                // connection. If it throws, the helper is never stored, the list is unchanged and
                // finally still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept in the helper because Unadvise needs it later; it is the only
                // link back to this particular connection.
                sinkHelper.m_dwCookie = cookie;
                // Only the GraphSelectionChange field of this helper is set here, which is what
                // lets the remove method tell its helpers apart from helpers added for other
                // events in the same list.
                sinkHelper.m_GraphSelectionChangeDelegate = handler;
                // Appended only after a successful Advise, so the list holds only connected
                // helpers. Adding the same handler twice gives two entries with two different
                // cookies.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs whether Init, Advise or the append succeeded or threw, so a failed
                // subscription never leaves the monitor held.
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphSelectionChange.
        public void remove_GraphSelectionChange(STATISTICA.ApplicationEvents_GraphSelectionChangeEventHandler handler)
        {
            // Takes the same monitor as the add_ methods, so a scan here never sees a half-built
            // helper or a list that another thread is changing.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last helper anywhere was removed;
                // in that case this call does nothing and throws nothing, even for a handler that
                // was never added.
                if (null != this.m_aEventSinkHelpers)
                {
                    // The count is read once, before any change; it bounds the loop and, further
                    // down, tells whether the helper being removed is the only one left in the
                    // shared list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // With an empty list the do loop is skipped, since a do/while would otherwise
                    // read index 0 before testing its condition.
                    if (index < count)
                    {
                        do
                        {
                            // The ArrayList is untyped, so each entry is cast back to the helper
                            // type before its delegate fields can be read.
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers whose GraphSelectionChange field is null, such as those
                            // holding another event's handler, are passed over. Delegate Equals
                            // compares target and method, so a fresh delegate for the same method
                            // on the same object matches; a null handler never does.
                            if (((null != sinkHelper.m_GraphSelectionChangeDelegate) && sinkHelper.m_GraphSelectionChangeDelegate.Equals(handler)))
                            {
                                // RemoveAt shifts later entries down one place, which does no harm
                                // because the loop breaks right after this match.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise with the stored cookie ends only this helper's
                                // connection; other helpers advised on the same connection point
                                // keep receiving calls.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was taken before RemoveAt, so count <= 1 means the list
                                // held only this helper and is now empty. With
                                // GraphSelectionChange and MacroOpen both subscribed, count is 2
                                // here and the connection point stays.
                                if (count <= 1)
                                {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point once no helper is advised
                                    // on it.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    // Nulling both fields returns the object to its starting
                                    // state, so the next add_ call on any event runs Init again.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching helper is removed. If the same handler
                                // was added twice, two remove calls are needed to take both out.
                                break;
                            }
                            // No match at this index; after count steps without a match the loop
                            // ends and the method returns with nothing changed.
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphBeforeDoubleClick.
        public void add_GraphBeforeDoubleClick(STATISTICA.ApplicationEvents_GraphBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Testing the connection point rather than the list is enough, because Init sets
                // both fields and the remove_ methods clear both together.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler lives only in the helper's GraphBeforeDoubleClick field; this method
                // assigns no other delegate field of the helper.
                sinkHelper.m_GraphBeforeDoubleClickDelegate = handler;
                // From here on remove_GraphBeforeDoubleClick can find this helper; if Advise above
                // had thrown, this line would not run and no entry would exist.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphBeforeDoubleClick.
        public void remove_GraphBeforeDoubleClick(STATISTICA.ApplicationEvents_GraphBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Removing a GraphBeforeDoubleClick handler before any subscription exists returns
                // quietly, because the shared list is still null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper matches only if its GraphBeforeDoubleClick field is set and
                            // equal to the handler given, so helpers made by other add_ methods
                            // never match here.
                            if (((null != sinkHelper.m_GraphBeforeDoubleClickDelegate) && sinkHelper.m_GraphBeforeDoubleClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: helpers for GraphBeforeDoubleClick and GraphNew give
                                // count 2, so removing this one leaves the connection point open
                                // for the GraphNew helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Leaving at once keeps index and count valid, since the list just
                                // shrank by one.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphBeforeRightClick.
        public void add_GraphBeforeRightClick(STATISTICA.ApplicationEvents_GraphBeforeRightClickEventHandler handler)
        {
            // The lock is held across the COM calls below as well, so a concurrent remove_ cannot
            // release the connection point between the null test and Advise.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first GraphBeforeRightClick subscription on a fresh object lands here with
                // both shared fields null, and Init fills them before the helper is made.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The cookie comes back through the out parameter; the local starts at 0 only
                // because a value is required before the call.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GraphBeforeRightClickDelegate = handler;
                // The list grows by exactly one helper per successful call, so its Count equals
                // the number of live subscriptions over all events.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphBeforeRightClick.
        public void remove_GraphBeforeRightClick(STATISTICA.ApplicationEvents_GraphBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Guards against scanning a list that Init has not created yet or that the last
                // removal has nulled.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with three helpers and this handler's helper at index 2,
                            // count is 3, indexes 0 and 1 fail this test, and index 2 matches.
                            if (((null != sinkHelper.m_GraphBeforeRightClickDelegate) && sinkHelper.m_GraphBeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that three-helper example count is 3, so this branch is
                                // skipped and the connection point stays for the two helpers left.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The search stops at the first equal handler; any later duplicate
                                // keeps its own helper and connection.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphBeforeClose.
        public void add_GraphBeforeClose(STATISTICA.ApplicationEvents_GraphBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is reached only through this kind of check, so it never replaces a
                // connection point that is still in use.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Because the helper carries its own copy of the handler reference, removing it
                // later needs an equal delegate, not the same helper object.
                sinkHelper.m_GraphBeforeCloseDelegate = handler;
                // If this append throws after Advise succeeded, the connection exists but no entry
                // records it; finally still releases the lock.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphBeforeClose.
        public void remove_GraphBeforeClose(STATISTICA.ApplicationEvents_GraphBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list ends the method at once; there is nothing to unadvise and no
                // connection point to release.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Captured once; it is not refreshed after RemoveAt because the method exits
                    // right after the first removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers created by add_GraphBeforeClose have this field set
                            // here, so the scan matches only those.
                            if (((null != sinkHelper.m_GraphBeforeCloseDelegate) && sinkHelper.m_GraphBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The helper is already out of the list when Unadvise runs, so if
                                // Unadvise throws, the list no longer holds it while finally still
                                // releases the lock.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a single GraphBeforeClose helper in the list, count is 1,
                                // and after this removal nothing is advised on the connection
                                // point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphBeforeSave.
        public void add_GraphBeforeSave(STATISTICA.ApplicationEvents_GraphBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // On a re-subscription after everything was removed, this test sees the null left
                // by the last remove_ call and rebuilds the connection through Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphBeforeSave handler is stored after Advise has returned, while the lock
                // is still held.
                sinkHelper.m_GraphBeforeSaveDelegate = handler;
                // Each helper in the list holds one cookie, so Unadvise can later name this
                // connection alone.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphBeforeSave.
        public void remove_GraphBeforeSave(STATISTICA.ApplicationEvents_GraphBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns without effect when no subscription of any kind is active.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with helpers for GraphBeforeSave, MacroNew and ReportOpen, count is
                    // 3, so the loop tests at most indexes 0 to 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equals is called only when the field is not null, so helpers for
                            // other events never cause a null dereference here.
                            if (((null != sinkHelper.m_GraphBeforeSaveDelegate) && sinkHelper.m_GraphBeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that three-helper example count is 3, so the connection point
                                // is kept for MacroNew and ReportOpen.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Moves to the next helper only when this one did not match, so on a
                            // full miss the loop visits each of the count entries once.
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphBeforePrint.
        public void add_GraphBeforePrint(STATISTICA.ApplicationEvents_GraphBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Both shared fields are non-null or both are null here, so checking one of them
                // tells whether Init is needed.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A second subscription for GraphBeforePrint reuses the connection point fetched
                // by the first and adds another connection with its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper's GraphBeforePrint field is what remove_GraphBeforePrint compares
                // against, so the same delegate must be passed there to undo this call.
                sinkHelper.m_GraphBeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphBeforePrint.
        public void remove_GraphBeforePrint(STATISTICA.ApplicationEvents_GraphBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skips the whole search when no helper list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A delegate built from the same method and target as the one added
                            // compares equal here, so callers need not keep the original instance.
                            if (((null != sinkHelper.m_GraphBeforePrintDelegate) && sinkHelper.m_GraphBeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends exactly the connection opened by the matching
                                // add_GraphBeforePrint call, identified by its stored cookie.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Both fields end null together, keeping them in step for the
                                    // null test at the top of each add_ method.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnClose.
        public void add_GraphOnClose(STATISTICA.ApplicationEvents_GraphOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Re-entering Init is possible only after the connection point was released,
                // because only the last removal sets it back to null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                // The helper starts with none of its delegate fields set by this method apart from
                // the one assigned below.
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphOnClose handler sits in its own field, separate from fields used by
                // other events in the same helper type.
                sinkHelper.m_GraphOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnClose.
        public void remove_GraphOnClose(STATISTICA.ApplicationEvents_GraphOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove_GraphOnClose call on a fresh object finds the list null and does
                // nothing.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // Example: count 0 would mean an empty list; the test skips the do loop so
                    // index 0 is never read.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers made for other events have a null GraphOnClose field, so
                            // they fail the null test and are skipped.
                            if (((null != sinkHelper.m_GraphOnCloseDelegate) && sinkHelper.m_GraphOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With exactly one helper in the list, and that helper for
                                // GraphOnClose, count is 1 and this branch releases the connection
                                // point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnEODragSelect.
        public void add_GraphOnEODragSelect(STATISTICA.ApplicationEvents_GraphOnEODragSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first add_ on any event pays the cost of Init; later ones skip straight to
                // making the helper.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The new helper is advised before it is stored, so a failed Advise leaves no
                // dangling list entry.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphOnEODragSelect field is the one remove_GraphOnEODragSelect reads when
                // it looks for this subscription.
                sinkHelper.m_GraphOnEODragSelectDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnEODragSelect.
        public void remove_GraphOnEODragSelect(STATISTICA.ApplicationEvents_GraphOnEODragSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is removed and no COM call is made if the list was never built or has
                // been cleared.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: five helpers give count 5, so without a match the loop ends after
                    // indexes 0 to 4.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching on both the non-null field and Equals means only
                            // GraphOnEODragSelect subscriptions take part in this search.
                            if (((null != sinkHelper.m_GraphOnEODragSelectDelegate) && sinkHelper.m_GraphOnEODragSelectDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Called only once the list has just become empty, so no
                                    // helper is left that still needs the connection point.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only one helper is taken out per call, so the count snapshot
                                // still describes the list the loop started with.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnEODrag.
        public void add_GraphOnEODrag(STATISTICA.ApplicationEvents_GraphOnEODragEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Without Init here the Advise call below would be made on a null reference.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // On success the connection point will call into this helper until Unadvise is
                // called with the same cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored under the instance lock, so no remove_ call can scan the list while this
                // helper is half set up.
                sinkHelper.m_GraphOnEODragDelegate = handler;
                // Entries are kept in subscription order, and remove_GraphOnEODrag scans from
                // index 0, so the earliest equal handler is removed first.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnEODrag.
        public void remove_GraphOnEODrag(STATISTICA.ApplicationEvents_GraphOnEODragEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // An unknown or late remove_GraphOnEODrag call is harmless when no helpers are
                // recorded.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers whose GraphOnEODrag field is null, including those for other
                            // events, are skipped by the first part of this test.
                            if (((null != sinkHelper.m_GraphOnEODragDelegate) && sinkHelper.m_GraphOnEODragDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie passed here is the one Advise returned when this
                                // helper was added.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Releasing only on the last removal keeps the connection
                                    // point alive while helpers for any event remain.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnEODragEnd.
        public void add_GraphOnEODragEnd(STATISTICA.ApplicationEvents_GraphOnEODragEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Both the connection point and the helper list come from Init, so after this
                // block both are present for the lines below.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each GraphOnEODragEnd subscription opens a separate connection rather than
                // sharing one helper with earlier subscribers.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the GraphOnEODragEnd slot is filled; the helper's other delegate fields are
                // left as the helper type set them up.
                sinkHelper.m_GraphOnEODragEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnEODragEnd.
        public void remove_GraphOnEODragEnd(STATISTICA.ApplicationEvents_GraphOnEODragEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Quiet return when the list is null, before any subscription or after the last
                // one ended.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: helpers for GraphOnEODragEnd at indexes 1 and 3 in a list of 4 give
                    // count 4; the one at index 1 is found first and removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equals on the stored delegate compares it with the handler passed
                            // in, by target and method.
                            if (((null != sinkHelper.m_GraphOnEODragEndDelegate) && sinkHelper.m_GraphOnEODragEndDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that four-helper example count is 4, so the connection point
                                // stays and three helpers remain.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphCaseStatesChange.
        public void add_GraphCaseStatesChange(STATISTICA.ApplicationEvents_GraphCaseStatesChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown comes through here, so Init may run many
                // times over the object's life.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The cookie written here is the only thing remove_GraphCaseStatesChange later
                // passes back to Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphCaseStatesChange field is the field the matching remove method reads;
                // the other delegate fields play no part in that search.
                sinkHelper.m_GraphCaseStatesChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphCaseStatesChange.
        public void remove_GraphCaseStatesChange(STATISTICA.ApplicationEvents_GraphCaseStatesChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove_GraphCaseStatesChange call with no list present does nothing.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Read before any removal, so it still reflects the full list when the count
                    // <= 1 test runs below.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if GraphCaseStatesChange was added twice with the same
                            // handler, this test matches the earlier helper first.
                            if (((null != sinkHelper.m_GraphCaseStatesChangeDelegate) && sinkHelper.m_GraphCaseStatesChangeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends only the connection whose cookie this helper holds; the
                                // other duplicate stays advised.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One call removes one subscription, so the duplicate added in
                                // that example needs a second remove call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnToolTipDisplay.
        public void add_GraphOnToolTipDisplay(STATISTICA.ApplicationEvents_GraphOnToolTipDisplayEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Holding the lock here also keeps two first subscribers from both calling Init
                // and each fetching a connection point.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If the connection point rejects the helper, the exception leaves this method
                // after the lock is released and nothing is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphOnToolTipDisplay field is the only delegate this method puts into the
                // helper.
                sinkHelper.m_GraphOnToolTipDisplayDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnToolTipDisplay.
        public void remove_GraphOnToolTipDisplay(STATISTICA.ApplicationEvents_GraphOnToolTipDisplayEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscription has been recorded, so there is nothing to find.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty list skips the body, because the do/while would otherwise read an
                    // entry before checking bounds.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Skips helpers added for other events, whose GraphOnToolTipDisplay
                            // field is null, and compares the rest by delegate equality.
                            if (((null != sinkHelper.m_GraphOnToolTipDisplayDelegate) && sinkHelper.m_GraphOnToolTipDisplayDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: a lone GraphOnToolTipDisplay helper gives count 1, so
                                // removing it empties the list and the connection point is
                                // released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnPointSelect.
        public void add_GraphOnPointSelect(STATISTICA.ApplicationEvents_GraphOnPointSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After Init returns, the helper list exists, so the Add call below cannot be made
                // on a null list.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The connection point now holds a reference to this helper as a sink until it is
                // unadvised.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_GraphOnPointSelect compares the handler it is given against this field,
                // so the two calls must use equal delegates.
                sinkHelper.m_GraphOnPointSelectDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnPointSelect.
        public void remove_GraphOnPointSelect(STATISTICA.ApplicationEvents_GraphOnPointSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The method leaves everything unchanged when the helper list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: two helpers give count 2; a match at index 0 is removed and, since
                    // count is not <= 1, the remaining helper keeps the connection point in use.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers whose GraphOnPointSelect field is set take part, and
                            // the first equal one wins.
                            if (((null != sinkHelper.m_GraphOnPointSelectDelegate) && sinkHelper.m_GraphOnPointSelectDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The break keeps later GraphOnPointSelect helpers with the same
                                // handler in place.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnScaleChange.
        public void add_GraphOnScaleChange(STATISTICA.ApplicationEvents_GraphOnScaleChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Before the first subscription the connection point is null, so the first
                // add_GraphOnScaleChange runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each call here adds one connection to the same connection point, whichever event
                // it is for.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GraphOnScaleChangeDelegate = handler;
                // The list now counts this subscription, which is how the remove_ methods know
                // whether any subscription is left.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnScaleChange.
        public void remove_GraphOnScaleChange(STATISTICA.ApplicationEvents_GraphOnScaleChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers, so there is nothing to remove.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper is chosen when its GraphOnScaleChange field is non-null and
                            // Equals the handler passed in.
                            if (((null != sinkHelper.m_GraphOnScaleChangeDelegate) && sinkHelper.m_GraphOnScaleChangeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise is called while the lock is still held, so no add_ call
                                // can interleave with this teardown.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with GraphOnScaleChange and SpreadsheetOpen subscribed,
                                // count is 2 and the connection point survives this removal.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnGroupingSelect.
        public void add_GraphOnGroupingSelect(STATISTICA.ApplicationEvents_GraphOnGroupingSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Subscriptions for any event share this one connection point, so only the very
                // first needs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The connection point returns the cookie through the out argument, overwriting
                // the placeholder 0.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphOnGroupingSelect handler is attached only to this helper, not to others
                // already in the list.
                sinkHelper.m_GraphOnGroupingSelectDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnGroupingSelect.
        public void remove_GraphOnGroupingSelect(STATISTICA.ApplicationEvents_GraphOnGroupingSelectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove before any add is a no-op, with no exception raised.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: a list with one GraphOnGroupingSelect helper and one MacroEnd
                    // helper has count 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example the MacroEnd helper fails the null test and the
                            // GraphOnGroupingSelect helper is compared with Equals.
                            if (((null != sinkHelper.m_GraphOnGroupingSelectDelegate) && sinkHelper.m_GraphOnGroupingSelectDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 in that example the branch is skipped and the
                                // MacroEnd helper keeps the connection alive.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOnReferenceLineMoved.
        public void add_GraphOnReferenceLineMoved(STATISTICA.ApplicationEvents_GraphOnReferenceLineMovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If Init throws, nothing below runs, the helper is never made and the lock is
                // still released by finally.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A successful Advise gives this subscription its own connection, independent of
                // any others on the connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphOnReferenceLineMoved field is the one the matching remove method
                // searches.
                sinkHelper.m_GraphOnReferenceLineMovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOnReferenceLineMoved.
        public void remove_GraphOnReferenceLineMoved(STATISTICA.ApplicationEvents_GraphOnReferenceLineMovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Quietly does nothing if no helper list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // Example: count 0 after an earlier full teardown cannot occur, because the
                    // list is nulled rather than left empty; the guard still handles an empty
                    // list.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegates that share target and method compare equal here, so a
                            // handler re-created from the same method on the same object still
                            // matches.
                            if (((null != sinkHelper.m_GraphOnReferenceLineMovedDelegate) && sinkHelper.m_GraphOnReferenceLineMovedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Releases the connection point only when no helper for any event
                                // is left after this removal.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroNew.
        public void add_MacroNew(STATISTICA.ApplicationEvents_MacroNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first MacroNew subscriber on a fresh object triggers Init; later ones reuse
                // its result.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Advise binds the helper to the shared connection point and produces the cookie
                // needed to undo it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The MacroNew delegate is stored after Advise, still inside the lock, so no
                // remove_ call can see this helper before it is complete.
                sinkHelper.m_MacroNewDelegate = handler;
                // Adding the same MacroNew handler twice produces two list entries; each needs its
                // own remove call.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroNew.
        public void remove_MacroNew(STATISTICA.ApplicationEvents_MacroNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns at once when nothing has been subscribed.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with helpers for MacroNew, MacroOpen and MacroEnd, count is 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the MacroNew helper has this field set, so it
                            // is the only candidate for Equals.
                            if (((null != sinkHelper.m_MacroNewDelegate) && sinkHelper.m_MacroNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 3 in that example means the connection point stays for
                                // MacroOpen and MacroEnd.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling the list lets the next add_ call rebuild it through
                                    // Init instead of reusing the old one.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroOpen.
        public void add_MacroOpen(STATISTICA.ApplicationEvents_MacroOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After a full teardown, a new MacroOpen subscription reconnects through Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each advised helper is a separate connection; the connection point is not told
                // which event the helper carries.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper keeps the MacroOpen handler so remove_MacroOpen can match it by
                // equality.
                sinkHelper.m_MacroOpenDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroOpen.
        public void remove_MacroOpen(STATISTICA.ApplicationEvents_MacroOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no subscriptions, so the method has nothing to do.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // Skips the do loop when the list is empty, avoiding a read at index 0.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if MacroOpen was subscribed at indexes 0 and 2, index 0
                            // matches first and index 2 stays.
                            if (((null != sinkHelper.m_MacroOpenDelegate) && sinkHelper.m_MacroOpenDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends only the connection for the helper just removed.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroActivate.
        public void add_MacroActivate(STATISTICA.ApplicationEvents_MacroActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init fills both shared fields, so the Advise and Add calls below can use them.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the MacroActivate handler is never recorded and no cookie
                // exists to undo.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is written; the helper is matched later by the MacroActivate
                // field alone.
                sinkHelper.m_MacroActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroActivate.
        public void remove_MacroActivate(STATISTICA.ApplicationEvents_MacroActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove_MacroActivate call on an object with no helpers simply returns.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: a single MacroActivate helper gives count 1, the value that
                    // triggers release after removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper with a null MacroActivate field cannot match, whatever
                            // other handler it holds.
                            if (((null != sinkHelper.m_MacroActivateDelegate) && sinkHelper.m_MacroActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // In the single-helper example the connection point is
                                    // released here, after its last sink was unadvised.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroDeactivate.
        public void add_MacroDeactivate(STATISTICA.ApplicationEvents_MacroDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Locking before this test keeps the test and Init together, so two threads cannot
                // both see null and both run Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Advise returns a fresh cookie for every helper, so two MacroDeactivate
                // subscriptions never share one.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The remove method finds this subscription through this field.
                sinkHelper.m_MacroDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroDeactivate.
        public void remove_MacroDeactivate(STATISTICA.ApplicationEvents_MacroDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Captured once, used as the loop bound and as the was-this-the-last-one test.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The first helper with an equal MacroDeactivate delegate is the one
                            // removed.
                            if (((null != sinkHelper.m_MacroDeactivateDelegate) && sinkHelper.m_MacroDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with helpers for MacroDeactivate and WorkbookOpen,
                                // count is 2, so the connection point is kept after this removal.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroSelectionChanged.
        public void add_MacroSelectionChanged(STATISTICA.ApplicationEvents_MacroSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point may have been released by an earlier remove_ call; this
                // check brings it back through Init when needed.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The new connection carries the helper whose MacroSelectionChanged field is set
                // just below.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MacroSelectionChangedDelegate = handler;
                // The list length rises by one; the remove_ methods rely on that length to detect
                // the last subscription.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroSelectionChanged.
        public void remove_MacroSelectionChanged(STATISTICA.ApplicationEvents_MacroSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // When no list exists the call returns without touching the connection point.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: four helpers give count 4, so at most four entries are tested.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers carrying a MacroSelectionChanged handler are compared;
                            // the rest are skipped by the null test.
                            if (((null != sinkHelper.m_MacroSelectionChangedDelegate) && sinkHelper.m_MacroSelectionChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The scan stops at the first match, leaving later equal handlers
                                // subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroBeforeRightClick.
        public void add_MacroBeforeRightClick(STATISTICA.ApplicationEvents_MacroBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // On first use there is no connection point yet, so Init fetches one from the
                // container.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The helper becomes a live sink only when this call succeeds.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This is the only field the matching remove_MacroBeforeRightClick reads.
                sinkHelper.m_MacroBeforeRightClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroBeforeRightClick.
        public void remove_MacroBeforeRightClick(STATISTICA.ApplicationEvents_MacroBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when there is no list at all.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with a MacroBeforeRightClick helper at index 1 of 3, index
                            // 0 fails this test and index 1 matches.
                            if (((null != sinkHelper.m_MacroBeforeRightClickDelegate) && sinkHelper.m_MacroBeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example count is 3, so the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Exits with index 1 removed and the other two helpers untouched.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroBeforeClose.
        public void add_MacroBeforeClose(STATISTICA.ApplicationEvents_MacroBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs at most once per connected period, since it sets the very field tested
                // here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise throws out of this method with nothing stored and the lock
                // released.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The MacroBeforeClose handler is kept so that an equal delegate can later remove
                // exactly this subscription.
                sinkHelper.m_MacroBeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroBeforeClose.
        public void remove_MacroBeforeClose(STATISTICA.ApplicationEvents_MacroBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means no subscriptions to end.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The helper matches only if it was made for MacroBeforeClose and
                            // holds an equal delegate.
                            if (((null != sinkHelper.m_MacroBeforeCloseDelegate) && sinkHelper.m_MacroBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means this MacroBeforeClose helper was the last
                                // one, so the connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Both shared fields end null, matching the state before the
                                    // first subscription.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroBeforeSave.
        public void add_MacroBeforeSave(STATISTICA.ApplicationEvents_MacroBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first subscription, or one after the connection point was released, calls Init
                // here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each MacroBeforeSave subscription gets a separate connection with its own
                // cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MacroBeforeSaveDelegate = handler;
                // The helper is recorded after it is wired up, so the list never holds an
                // unconnected helper.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroBeforeSave.
        public void remove_MacroBeforeSave(STATISTICA.ApplicationEvents_MacroBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Quiet no-op when no helper list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with helpers for MacroBeforeSave and ReportNew, count is 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example the ReportNew helper fails the null test; only the
                            // MacroBeforeSave helper is compared.
                            if (((null != sinkHelper.m_MacroBeforeSaveDelegate) && sinkHelper.m_MacroBeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 in that example the connection point stays for
                                // ReportNew.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroBeforePrint.
        public void add_MacroBeforePrint(STATISTICA.ApplicationEvents_MacroBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // This check is what lets an object be used again after all its handlers were
                // removed.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The cookie from this call is what remove_MacroBeforePrint later hands to
                // Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the MacroBeforePrint handler, the field that the matching remove method
                // tests.
                sinkHelper.m_MacroBeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroBeforePrint.
        public void remove_MacroBeforePrint(STATISTICA.ApplicationEvents_MacroBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The search is skipped entirely when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty list skips the loop body.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: two helpers with the same MacroBeforePrint handler at
                            // indexes 0 and 1; index 0 matches and is removed.
                            if (((null != sinkHelper.m_MacroBeforePrintDelegate) && sinkHelper.m_MacroBeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // In that example the helper that moved down to index 0 stays
                                // advised until another remove call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroOnClose.
        public void add_MacroOnClose(STATISTICA.ApplicationEvents_MacroOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is called with the lock held, so no other thread can see the connection
                // point half set up.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects this helper to the shared connection point and yields the cookie for
                // this subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the MacroOnClose slot receives the handler.
                sinkHelper.m_MacroOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroOnClose.
        public void remove_MacroOnClose(STATISTICA.ApplicationEvents_MacroOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no work.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: three helpers give count 3, and a miss on all three leaves the loop
                    // after index 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events, with a null MacroOnClose field, never
                            // match.
                            if (((null != sinkHelper.m_MacroOnCloseDelegate) && sinkHelper.m_MacroOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Releases the connection point only if this was the one remaining
                                // helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroBegin.
        public void add_MacroBegin(STATISTICA.ApplicationEvents_MacroBeginEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first MacroBegin subscription on a fresh or fully torn-down object runs
                // Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A successful call means this helper now receives calls from the connection
                // point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The MacroBegin handler is the value remove_MacroBegin compares by equality.
                sinkHelper.m_MacroBeginDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroBegin.
        public void remove_MacroBegin(STATISTICA.ApplicationEvents_MacroBeginEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns at once if no helpers are recorded.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with MacroBegin, MacroEnd and AnalysisNew helpers, only the
                            // MacroBegin one can pass this test.
                            if (((null != sinkHelper.m_MacroBeginDelegate) && sinkHelper.m_MacroBeginDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example count is 3, so the connection point remains for
                                // the other two.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // At most one MacroBegin subscription is ended per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroEnd.
        public void add_MacroEnd(STATISTICA.ApplicationEvents_MacroEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The lock ensures Init and the first Advise happen together even if another
                // thread subscribes at the same time.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each call adds an independent connection; subscribing MacroEnd twice results in
                // two callbacks per event, one through each helper.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the MacroEnd field holds the handler; that is the field remove_MacroEnd
                // searches.
                sinkHelper.m_MacroEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroEnd.
        public void remove_MacroEnd(STATISTICA.ApplicationEvents_MacroEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Quiet return when nothing has been subscribed yet.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: a single MacroEnd helper gives count 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching needs the stored delegate to equal the one passed in, by
                            // target and method.
                            if (((null != sinkHelper.m_MacroEndDelegate) && sinkHelper.m_MacroEndDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In the single-helper example this branch releases the connection
                                // point and nulls both fields.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroErrorAlert.
        public void add_MacroErrorAlert(STATISTICA.ApplicationEvents_MacroErrorAlertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If this throws, the MacroErrorAlert handler is not stored and the list keeps its
                // earlier length.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The MacroErrorAlert field is the only delegate this method writes into the
                // helper.
                sinkHelper.m_MacroErrorAlertDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroErrorAlert.
        public void remove_MacroErrorAlert(STATISTICA.ApplicationEvents_MacroErrorAlertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means no helpers and nothing to unadvise.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: five helpers with the MacroErrorAlert one at index 4 give count 5;
                    // indexes 0 to 3 are skipped first.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have a null MacroErrorAlert field and fail
                            // the first half of this test.
                            if (((null != sinkHelper.m_MacroErrorAlertDelegate) && sinkHelper.m_MacroErrorAlertDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example count is 5, so four helpers remain and the
                                // connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for MacroCodeChanged.
        public void add_MacroCodeChanged(STATISTICA.ApplicationEvents_MacroCodeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After Init the connection point and list are both ready for the steps below.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The new connection is independent of any existing MacroCodeChanged subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored so that remove_MacroCodeChanged can identify this subscription by an
                // equal delegate.
                sinkHelper.m_MacroCodeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for MacroCodeChanged.
        public void remove_MacroCodeChanged(STATISTICA.ApplicationEvents_MacroCodeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Without a list there is nothing to search.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Read once; later removals by other calls do not affect this snapshot, since
                    // the lock is held throughout.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The earliest helper in list order with an equal MacroCodeChanged
                            // delegate is the one chosen.
                            if (((null != sinkHelper.m_MacroCodeChangedDelegate) && sinkHelper.m_MacroCodeChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 here means the list is now empty and the
                                // connection point is released below.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookBeforePrint.
        public void add_WorkbookBeforePrint(STATISTICA.ApplicationEvents_WorkbookBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscription of any kind, including WorkbookBeforePrint, fetches the
                // connection point here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and obtains the cookie that identifies this connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper's WorkbookBeforePrint field is what the remove method compares.
                sinkHelper.m_WorkbookBeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookBeforePrint.
        public void remove_WorkbookBeforePrint(STATISTICA.ApplicationEvents_WorkbookBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove on an object with no helpers has no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if WorkbookBeforePrint and WorkbookOnClose are both
                            // subscribed, only the first helper can match here.
                            if (((null != sinkHelper.m_WorkbookBeforePrintDelegate) && sinkHelper.m_WorkbookBeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With those two helpers count is 2, so the connection point stays
                                // for WorkbookOnClose.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call keeps the loop state valid.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookOnClose.
        public void add_WorkbookOnClose(STATISTICA.ApplicationEvents_WorkbookOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is skipped while any subscription keeps the connection point non-null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Advise happens before the list append, so a failure leaves the list as it was.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The WorkbookOnClose handler goes only into this helper's matching field.
                sinkHelper.m_WorkbookOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookOnClose.
        public void remove_WorkbookOnClose(STATISTICA.ApplicationEvents_WorkbookOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, nothing to do.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with only a WorkbookOnClose helper, count is 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The test needs a non-null WorkbookOnClose field and an equal
                            // delegate.
                            if (((null != sinkHelper.m_WorkbookOnCloseDelegate) && sinkHelper.m_WorkbookOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In the single-helper example the connection point is released
                                // once its last sink is unadvised.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for BeforeInsertObject.
        public void add_BeforeInsertObject(STATISTICA.ApplicationEvents_BeforeInsertObjectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Both shared fields are null together before the first subscription, so Init is
                // needed here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each BeforeInsertObject subscription is a separate connection with its own
                // cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the handler for the remove method to compare against later.
                sinkHelper.m_BeforeInsertObjectDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for BeforeInsertObject.
        public void remove_BeforeInsertObject(STATISTICA.ApplicationEvents_BeforeInsertObjectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns immediately when the helper list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The list is never left empty by the remove_ methods, which null it instead,
                    // but an empty list still skips the loop.
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers made for other events are skipped because their
                            // BeforeInsertObject field is null.
                            if (((null != sinkHelper.m_BeforeInsertObjectDelegate) && sinkHelper.m_BeforeInsertObjectDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: three helpers give count 3, so after this removal two
                                // remain and the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for BeforeMultiItemActivate.
        public void add_BeforeMultiItemActivate(STATISTICA.ApplicationEvents_BeforeMultiItemActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after the last removal finds null here and reconnects.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Wires the helper to the connection point; from then on it receives calls until
                // unadvised.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The BeforeMultiItemActivate field is the one remove_BeforeMultiItemActivate
                // reads.
                sinkHelper.m_BeforeMultiItemActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for BeforeMultiItemActivate.
        public void remove_BeforeMultiItemActivate(STATISTICA.ApplicationEvents_BeforeMultiItemActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means no helpers to remove.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: two BeforeMultiItemActivate helpers with the same handler give
                    // count 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example index 0 matches first; index 1 keeps its
                            // subscription.
                            if (((null != sinkHelper.m_BeforeMultiItemActivateDelegate) && sinkHelper.m_BeforeMultiItemActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the connection point is kept for the remaining
                                // duplicate.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for BeforeMultiItemDisplay.
        public void add_BeforeMultiItemDisplay(STATISTICA.ApplicationEvents_BeforeMultiItemDisplayEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The returned cookie is unique to this connection and stored just below.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the BeforeMultiItemDisplay slot is filled with the handler.
                sinkHelper.m_BeforeMultiItemDisplayDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for BeforeMultiItemDisplay.
        public void remove_BeforeMultiItemDisplay(STATISTICA.ApplicationEvents_BeforeMultiItemDisplayEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Without a list the method leaves immediately.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A delegate with the same target and method as the one added is
                            // enough to match.
                            if (((null != sinkHelper.m_BeforeMultiItemDisplayDelegate) && sinkHelper.m_BeforeMultiItemDisplayDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means this helper was the last; the connection
                                // point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Leaves as soon as one helper has been removed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportNew.
        public void add_ReportNew(STATISTICA.ApplicationEvents_ReportNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscription, for any event, creates the list and fetches the
                // connection point through Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails the ReportNew handler is not recorded and nothing is appended.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ReportNew field is what the matching remove method searches.
                sinkHelper.m_ReportNewDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportNew.
        public void remove_ReportNew(STATISTICA.ApplicationEvents_ReportNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens when there are no subscriptions.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with helpers for ReportNew, ReportOpen and ReportActivate, count is
                    // 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the ReportNew helper passes the null test.
                            if (((null != sinkHelper.m_ReportNewDelegate) && sinkHelper.m_ReportNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 3 means the connection point is kept for the two Report
                                // helpers left.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportOpen.
        public void add_ReportOpen(STATISTICA.ApplicationEvents_ReportOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Re-connection after a full teardown comes through this check.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A second ReportOpen subscription makes a second connection on the same
                // connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper keeps the ReportOpen handler for later equality matching.
                sinkHelper.m_ReportOpenDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportOpen.
        public void remove_ReportOpen(STATISTICA.ApplicationEvents_ReportOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing has been subscribed.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if ReportOpen was added at indexes 1 and 2, index 1 matches
                            // first and index 2 stays.
                            if (((null != sinkHelper.m_ReportOpenDelegate) && sinkHelper.m_ReportOpenDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie of the removed helper, leaving the
                                // duplicate's connection in place.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One subscription ends per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportActivate.
        public void add_ReportActivate(STATISTICA.ApplicationEvents_ReportActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is required only when no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper with the connection point and returns the cookie for this
                // subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the ReportActivate field receives the handler.
                sinkHelper.m_ReportActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportActivate.
        public void remove_ReportActivate(STATISTICA.ApplicationEvents_ReportActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns without effect when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: a lone ReportActivate helper gives count 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events are skipped by the null test on the
                            // ReportActivate field.
                            if (((null != sinkHelper.m_ReportActivateDelegate) && sinkHelper.m_ReportActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example count is 1, so the connection point is released
                                // after this removal.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportDeactivate.
        public void add_ReportDeactivate(STATISTICA.ApplicationEvents_ReportDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first ReportDeactivate subscription on a fresh object triggers Init here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Advise throws on failure, leaving the list unchanged and the lock released by
                // finally.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This field is what remove_ReportDeactivate compares with Equals.
                sinkHelper.m_ReportDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportDeactivate.
        public void remove_ReportDeactivate(STATISTICA.ApplicationEvents_ReportDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No helpers recorded, nothing to remove.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: six helpers give count 6; a miss on all six ends the loop after
                    // index 5.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers with a non-null ReportDeactivate field reach the Equals
                            // comparison.
                            if (((null != sinkHelper.m_ReportDeactivateDelegate) && sinkHelper.m_ReportDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 6 in that example the connection point is kept.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportSelectionChanged.
        public void add_ReportSelectionChanged(STATISTICA.ApplicationEvents_ReportSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Only while the connection point is null does this call run Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The new connection is independent of earlier ReportSelectionChanged
                // subscriptions.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ReportSelectionChanged handler goes into its own field of the helper.
                sinkHelper.m_ReportSelectionChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportSelectionChanged.
        public void remove_ReportSelectionChanged(STATISTICA.ApplicationEvents_ReportSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove without any subscriptions does nothing.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality, not identity, decides the match; the delegate passed in
                            // need not be the same instance that was added.
                            if (((null != sinkHelper.m_ReportSelectionChangedDelegate) && sinkHelper.m_ReportSelectionChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with ReportSelectionChanged and GraphActivate
                                // subscribed, count is 2 and the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Later helpers with equal handlers remain subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportBeforeRightClick.
        public void add_ReportBeforeRightClick(STATISTICA.ApplicationEvents_ReportBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init fetches the connection point and creates the list if no subscription is
                // active.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects this helper and returns the cookie identifying the connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper holds the ReportBeforeRightClick handler for later matching.
                sinkHelper.m_ReportBeforeRightClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportBeforeRightClick.
        public void remove_ReportBeforeRightClick(STATISTICA.ApplicationEvents_ReportBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no work.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with a single ReportBeforeRightClick helper, count is 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper for another event has a null ReportBeforeRightClick field
                            // and is skipped.
                            if (((null != sinkHelper.m_ReportBeforeRightClickDelegate) && sinkHelper.m_ReportBeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the list is empty after removal, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportBeforeClose.
        public void add_ReportBeforeClose(STATISTICA.ApplicationEvents_ReportBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point may have been dropped by an earlier last removal; Init
                // brings it back.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If this throws, no ReportBeforeClose helper is recorded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field of the helper is written here.
                sinkHelper.m_ReportBeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportBeforeClose.
        public void remove_ReportBeforeClose(STATISTICA.ApplicationEvents_ReportBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is done if no helper list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: helpers for ReportBeforeClose at index 0 and
                            // ReportBeforeSave at index 1; index 0 matches here.
                            if (((null != sinkHelper.m_ReportBeforeCloseDelegate) && sinkHelper.m_ReportBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 in that example the ReportBeforeSave helper keeps
                                // the connection point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after the first match.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportBeforeSave.
        public void add_ReportBeforeSave(STATISTICA.ApplicationEvents_ReportBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscription of any kind runs Init here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each ReportBeforeSave subscription gets its own connection and cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The remove method compares its argument against this stored handler.
                sinkHelper.m_ReportBeforeSaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportBeforeSave.
        public void remove_ReportBeforeSave(STATISTICA.ApplicationEvents_ReportBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: three helpers give count 3, bounding the scan to indexes 0 to 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only ReportBeforeSave helpers reach the Equals test.
                            if (((null != sinkHelper.m_ReportBeforeSaveDelegate) && sinkHelper.m_ReportBeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point remains for the other two
                                // helpers.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportBeforePrint.
        public void add_ReportBeforePrint(STATISTICA.ApplicationEvents_ReportBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only when the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failure here leaves the list untouched and the lock released.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the ReportBeforePrint field is set on the new helper.
                sinkHelper.m_ReportBeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportBeforePrint.
        public void remove_ReportBeforePrint(STATISTICA.ApplicationEvents_ReportBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A delegate equal by target and method to the one added is enough to
                            // match.
                            if (((null != sinkHelper.m_ReportBeforePrintDelegate) && sinkHelper.m_ReportBeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means this was the only helper, so the
                                // connection point is released below.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportOnClose.
        public void add_ReportOnClose(STATISTICA.ApplicationEvents_ReportOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After a full teardown the next add_ on any event, such as this one, reconnects
                // through Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers this helper as a sink and stores nothing if registration fails.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ReportOnClose field is what remove_ReportOnClose searches.
                sinkHelper.m_ReportOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportOnClose.
        public void remove_ReportOnClose(STATISTICA.ApplicationEvents_ReportOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Quiet no-op when nothing is subscribed.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with ReportOnClose and AnalysisEnd helpers, count is 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the ReportOnClose helper passes the null test.
                            if (((null != sinkHelper.m_ReportOnCloseDelegate) && sinkHelper.m_ReportOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 2 means the AnalysisEnd helper keeps the connection point
                                // in use.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportBeforeAddToWorkbook.
        public void add_ReportBeforeAddToWorkbook(STATISTICA.ApplicationEvents_ReportBeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is reached only when no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription opens its own connection with a distinct cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ReportBeforeAddToWorkbook handler is kept for equality matching on removal.
                sinkHelper.m_ReportBeforeAddToWorkbookDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportBeforeAddToWorkbook.
        public void remove_ReportBeforeAddToWorkbook(STATISTICA.ApplicationEvents_ReportBeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if this handler was added twice, the earlier of the two
                            // helpers matches first.
                            if (((null != sinkHelper.m_ReportBeforeAddToWorkbookDelegate) && sinkHelper.m_ReportBeforeAddToWorkbookDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays
                                // for the other helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The later duplicate remains until another remove call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportEnterpriseLoad.
        public void add_ReportEnterpriseLoad(STATISTICA.ApplicationEvents_ReportEnterpriseLoadEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber on a fresh object calls Init here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects the helper and obtains the cookie for this subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the ReportEnterpriseLoad field receives the handler.
                sinkHelper.m_ReportEnterpriseLoadDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportEnterpriseLoad.
        public void remove_ReportEnterpriseLoad(STATISTICA.ApplicationEvents_ReportEnterpriseLoadEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns at once when no helpers are recorded.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: a single ReportEnterpriseLoad helper gives count 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events fail the null test here.
                            if (((null != sinkHelper.m_ReportEnterpriseLoadDelegate) && sinkHelper.m_ReportEnterpriseLoadDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example this branch releases the connection point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportEnterpriseAfterInsert.
        public void add_ReportEnterpriseAfterInsert(STATISTICA.ApplicationEvents_ReportEnterpriseAfterInsertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is skipped while any subscription is active.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise leaves no ReportEnterpriseAfterInsert helper behind.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored in the field the matching remove method reads.
                sinkHelper.m_ReportEnterpriseAfterInsertDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportEnterpriseAfterInsert.
        public void remove_ReportEnterpriseAfterInsert(STATISTICA.ApplicationEvents_ReportEnterpriseAfterInsertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means nothing has been subscribed.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: four helpers give count 4.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers carrying a ReportEnterpriseAfterInsert handler are
                            // compared by Equals.
                            if (((null != sinkHelper.m_ReportEnterpriseAfterInsertDelegate) && sinkHelper.m_ReportEnterpriseAfterInsertDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 4 the connection point stays for the three remaining
                                // helpers.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportEnterpriseBeforeOutput.
        public void add_ReportEnterpriseBeforeOutput(STATISTICA.ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Both shared fields are rebuilt by Init after a full teardown.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each ReportEnterpriseBeforeOutput subscription is its own connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field of the helper is assigned.
                sinkHelper.m_ReportEnterpriseBeforeOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportEnterpriseBeforeOutput.
        public void remove_ReportEnterpriseBeforeOutput(STATISTICA.ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove without subscriptions does nothing.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: helpers at indexes 0 and 2 for this event with the same
                            // handler; index 0 matches first.
                            if (((null != sinkHelper.m_ReportEnterpriseBeforeOutputDelegate) && sinkHelper.m_ReportEnterpriseBeforeOutputDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 in that example, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The helper that moves to index 1 after RemoveAt stays
                                // subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for ReportEnterpriseAfterOutput.
        public void add_ReportEnterpriseAfterOutput(STATISTICA.ApplicationEvents_ReportEnterpriseAfterOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only if the connection point is currently null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ReportEnterpriseAfterOutput handler goes into its own field.
                sinkHelper.m_ReportEnterpriseAfterOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for ReportEnterpriseAfterOutput.
        public void remove_ReportEnterpriseAfterOutput(STATISTICA.ApplicationEvents_ReportEnterpriseAfterOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a lone ReportEnterpriseAfterOutput helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper for another event has this field null and is skipped.
                            if (((null != sinkHelper.m_ReportEnterpriseAfterOutputDelegate) && sinkHelper.m_ReportEnterpriseAfterOutputDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released after the only
                                // helper is unadvised.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisNew.
        public void add_AnalysisNew(STATISTICA.ApplicationEvents_AnalysisNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first AnalysisNew subscription on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, nothing is stored and the lock is still released.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_AnalysisNew compares against this field.
                sinkHelper.m_AnalysisNewDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisNew.
        public void remove_AnalysisNew(STATISTICA.ApplicationEvents_AnalysisNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No helpers, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: helpers for AnalysisNew, AnalysisActivate and AnalysisEnd give
                    // count 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the AnalysisNew helper can match.
                            if (((null != sinkHelper.m_AnalysisNewDelegate) && sinkHelper.m_AnalysisNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 3 keeps the connection point for the other two Analysis
                                // helpers.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisActivate.
        public void add_AnalysisActivate(STATISTICA.ApplicationEvents_AnalysisActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Only when no connection point is held does Init run.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // The connection point gains one more sink for this AnalysisActivate subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the AnalysisActivate field holds the handler.
                sinkHelper.m_AnalysisActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisActivate.
        public void remove_AnalysisActivate(STATISTICA.ApplicationEvents_AnalysisActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when there is no list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_AnalysisActivateDelegate) && sinkHelper.m_AnalysisActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: a single AnalysisActivate helper gives count 1, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One subscription is ended per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisDeactivate.
        public void add_AnalysisDeactivate(STATISTICA.ApplicationEvents_AnalysisDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after the last removal reconnects here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and yields the cookie for later Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This is the field that remove_AnalysisDeactivate searches.
                sinkHelper.m_AnalysisDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisDeactivate.
        public void remove_AnalysisDeactivate(STATISTICA.ApplicationEvents_AnalysisDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to do without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: two helpers give count 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have a null AnalysisDeactivate field and
                            // are skipped.
                            if (((null != sinkHelper.m_AnalysisDeactivateDelegate) && sinkHelper.m_AnalysisDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the connection point stays for the remaining
                                // helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisBeforeClose.
        public void add_AnalysisBeforeClose(STATISTICA.ApplicationEvents_AnalysisBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failure here leaves the AnalysisBeforeClose handler unrecorded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field of the helper receives the handler.
                sinkHelper.m_AnalysisBeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisBeforeClose.
        public void remove_AnalysisBeforeClose(STATISTICA.ApplicationEvents_AnalysisBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove with no subscriptions has no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with an AnalysisBeforeClose helper at index 2 of 3, indexes
                            // 0 and 1 are passed over first.
                            if (((null != sinkHelper.m_AnalysisBeforeCloseDelegate) && sinkHelper.m_AnalysisBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3, two helpers remain and the connection point is
                                // kept.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The search ends at the first equal handler.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisOnClose.
        public void add_AnalysisOnClose(STATISTICA.ApplicationEvents_AnalysisOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscription on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each AnalysisOnClose subscription gets its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored for equality matching on removal.
                sinkHelper.m_AnalysisOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisOnClose.
        public void remove_AnalysisOnClose(STATISTICA.ApplicationEvents_AnalysisOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a single AnalysisOnClose helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only a non-null AnalysisOnClose field equal to the handler matches.
                            if (((null != sinkHelper.m_AnalysisOnCloseDelegate) && sinkHelper.m_AnalysisOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released once this
                                // helper is gone.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisBeforeStart.
        public void add_AnalysisBeforeStart(STATISTICA.ApplicationEvents_AnalysisBeforeStartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only when no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects the helper; a failure throws before anything is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the AnalysisBeforeStart field holds the handler.
                sinkHelper.m_AnalysisBeforeStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisBeforeStart.
        public void remove_AnalysisBeforeStart(STATISTICA.ApplicationEvents_AnalysisBeforeStartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns immediately when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with AnalysisBeforeStart and SpreadsheetNew subscribed,
                            // only the first helper passes this test.
                            if (((null != sinkHelper.m_AnalysisBeforeStartDelegate) && sinkHelper.m_AnalysisBeforeStartDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the SpreadsheetNew helper keeps the connection
                                // point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisBeforeOutput.
        public void add_AnalysisBeforeOutput(STATISTICA.ApplicationEvents_AnalysisBeforeOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first subscription, or one after a full teardown, runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers this helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The AnalysisBeforeOutput field is what the remove method reads.
                sinkHelper.m_AnalysisBeforeOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisBeforeOutput.
        public void remove_AnalysisBeforeOutput(STATISTICA.ApplicationEvents_AnalysisBeforeOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to do when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: five helpers give count 5.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers for AnalysisBeforeOutput reach Equals.
                            if (((null != sinkHelper.m_AnalysisBeforeOutputDelegate) && sinkHelper.m_AnalysisBeforeOutputDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 5, four helpers remain and the connection point
                                // stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for AnalysisEnd.
        public void add_AnalysisEnd(STATISTICA.ApplicationEvents_AnalysisEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is called only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each AnalysisEnd subscription is a separate connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the AnalysisEnd slot is filled.
                sinkHelper.m_AnalysisEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for AnalysisEnd.
        public void remove_AnalysisEnd(STATISTICA.ApplicationEvents_AnalysisEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A delegate equal by target and method to the stored one matches.
                            if (((null != sinkHelper.m_AnalysisEndDelegate) && sinkHelper.m_AnalysisEndDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means this was the last helper, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Later equal handlers stay subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphNew.
        public void add_GraphNew(STATISTICA.ApplicationEvents_GraphNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first GraphNew subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If this throws, no GraphNew helper is recorded and finally releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_GraphNew compares its argument with this field.
                sinkHelper.m_GraphNewDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphNew.
        public void remove_GraphNew(STATISTICA.ApplicationEvents_GraphNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the helper list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with GraphNew and MacroOpen subscribed, count is 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the GraphNew helper passes the null test.
                            if (((null != sinkHelper.m_GraphNewDelegate) && sinkHelper.m_GraphNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 2 keeps the connection point for MacroOpen; removing
                                // MacroOpen afterwards sees count 1 and releases it.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphOpen.
        public void add_GraphOpen(STATISTICA.ApplicationEvents_GraphOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each GraphOpen subscription gets a distinct cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the GraphOpen field holds the handler.
                sinkHelper.m_GraphOpenDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphOpen.
        public void remove_GraphOpen(STATISTICA.ApplicationEvents_GraphOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: GraphOpen added twice with the same handler; the earlier
                            // helper matches first.
                            if (((null != sinkHelper.m_GraphOpenDelegate) && sinkHelper.m_GraphOpenDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The later duplicate remains subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphActivate.
        public void add_GraphActivate(STATISTICA.ApplicationEvents_GraphActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown runs Init here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects the helper and obtains its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The GraphActivate handler goes only into this field.
                sinkHelper.m_GraphActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphActivate.
        public void remove_GraphActivate(STATISTICA.ApplicationEvents_GraphActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means no subscriptions.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a lone GraphActivate helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events fail the null test.
                            if (((null != sinkHelper.m_GraphActivateDelegate) && sinkHelper.m_GraphActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released after removal.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for GraphDeactivate.
        public void add_GraphDeactivate(STATISTICA.ApplicationEvents_GraphDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only when the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise leaves the list unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The remove method finds this subscription through this field.
                sinkHelper.m_GraphDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for GraphDeactivate.
        public void remove_GraphDeactivate(STATISTICA.ApplicationEvents_GraphDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns immediately without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: three helpers give count 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only GraphDeactivate helpers reach Equals.
                            if (((null != sinkHelper.m_GraphDeactivateDelegate) && sinkHelper.m_GraphDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point stays for two helpers.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for OnInit.
        public void add_OnInit(STATISTICA.ApplicationEvents_OnInitEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first OnInit subscription on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns the cookie for this subscription.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the OnInit field receives the handler.
                sinkHelper.m_OnInitDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for OnInit.
        public void remove_OnInit(STATISTICA.ApplicationEvents_OnInitEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: an OnInit helper at index 1 of 2; index 0 is passed over
                            // and index 1 matches.
                            if (((null != sinkHelper.m_OnInitDelegate) && sinkHelper.m_OnInitDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the connection point stays for the helper at index
                                // 0.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for OnClose.
        public void add_OnClose(STATISTICA.ApplicationEvents_OnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only when no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each OnClose subscription is a separate connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored for later equality matching.
                sinkHelper.m_OnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for OnClose.
        public void remove_OnClose(STATISTICA.ApplicationEvents_OnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a lone OnClose helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have a null OnClose field.
                            if (((null != sinkHelper.m_OnCloseDelegate) && sinkHelper.m_OnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example this branch releases the connection point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for OnActiveDataSet.
        public void add_OnActiveDataSet(STATISTICA.ApplicationEvents_OnActiveDataSetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first subscription or one after a full teardown calls Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, nothing is appended.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the OnActiveDataSet field holds the handler.
                sinkHelper.m_OnActiveDataSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for OnActiveDataSet.
        public void remove_OnActiveDataSet(STATISTICA.ApplicationEvents_OnActiveDataSetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_OnActiveDataSetDelegate) && sinkHelper.m_OnActiveDataSetDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with OnActiveDataSet and OnActiveDocument subscribed,
                                // count is 2 and the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Later equal handlers remain.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for BeforeAddToWorkbook.
        public void add_BeforeAddToWorkbook(STATISTICA.ApplicationEvents_BeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_BeforeAddToWorkbook reads this field.
                sinkHelper.m_BeforeAddToWorkbookDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for BeforeAddToWorkbook.
        public void remove_BeforeAddToWorkbook(STATISTICA.ApplicationEvents_BeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: four helpers give count 4.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only BeforeAddToWorkbook helpers reach Equals.
                            if (((null != sinkHelper.m_BeforeAddToWorkbookDelegate) && sinkHelper.m_BeforeAddToWorkbookDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 4 the connection point remains.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for OnActiveInputDataSet.
        public void add_OnActiveInputDataSet(STATISTICA.ApplicationEvents_OnActiveInputDataSetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each OnActiveInputDataSet subscription gets a distinct cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field holds the handler.
                sinkHelper.m_OnActiveInputDataSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for OnActiveInputDataSet.
        public void remove_OnActiveInputDataSet(STATISTICA.ApplicationEvents_OnActiveInputDataSetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no work.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: if the handler was added twice, the earlier helper matches
                            // first.
                            if (((null != sinkHelper.m_OnActiveInputDataSetDelegate) && sinkHelper.m_OnActiveInputDataSetDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for BeforeClose.
        public void add_BeforeClose(STATISTICA.ApplicationEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise stores nothing.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The BeforeClose handler is stored for equality matching.
                sinkHelper.m_BeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for BeforeClose.
        public void remove_BeforeClose(STATISTICA.ApplicationEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a single BeforeClose helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have a null BeforeClose field.
                            if (((null != sinkHelper.m_BeforeCloseDelegate) && sinkHelper.m_BeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for OnActiveDocument.
        public void add_OnActiveDocument(STATISTICA.ApplicationEvents_OnActiveDocumentEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown reconnects here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the OnActiveDocument field is set.
                sinkHelper.m_OnActiveDocumentDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for OnActiveDocument.
        public void remove_OnActiveDocument(STATISTICA.ApplicationEvents_OnActiveDocumentEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with OnActiveDocument at index 0 and SpreadsheetOpen at
                            // index 1, index 0 matches.
                            if (((null != sinkHelper.m_OnActiveDocumentDelegate) && sinkHelper.m_OnActiveDocumentDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the SpreadsheetOpen helper keeps the connection
                                // point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after the first match.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetNew.
        public void add_SpreadsheetNew(STATISTICA.ApplicationEvents_SpreadsheetNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first SpreadsheetNew subscription on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription is its own connection with its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_SpreadsheetNew compares against this field.
                sinkHelper.m_SpreadsheetNewDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetNew.
        public void remove_SpreadsheetNew(STATISTICA.ApplicationEvents_SpreadsheetNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: three helpers give count 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only SpreadsheetNew helpers reach Equals.
                            if (((null != sinkHelper.m_SpreadsheetNewDelegate) && sinkHelper.m_SpreadsheetNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetOpen.
        public void add_SpreadsheetOpen(STATISTICA.ApplicationEvents_SpreadsheetOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, no SpreadsheetOpen helper is recorded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field holds the handler.
                sinkHelper.m_SpreadsheetOpenDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetOpen.
        public void remove_SpreadsheetOpen(STATISTICA.ApplicationEvents_SpreadsheetOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A delegate equal by target and method to the stored one matches.
                            if (((null != sinkHelper.m_SpreadsheetOpenDelegate) && sinkHelper.m_SpreadsheetOpenDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means the list is empty after removal, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetActivate.
        public void add_SpreadsheetActivate(STATISTICA.ApplicationEvents_SpreadsheetActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only when no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The SpreadsheetActivate handler goes into its own field.
                sinkHelper.m_SpreadsheetActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetActivate.
        public void remove_SpreadsheetActivate(STATISTICA.ApplicationEvents_SpreadsheetActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to do without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: two helpers give count 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events fail the null test.
                            if (((null != sinkHelper.m_SpreadsheetActivateDelegate) && sinkHelper.m_SpreadsheetActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 the connection point stays for the other helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetDeactivate.
        public void add_SpreadsheetDeactivate(STATISTICA.ApplicationEvents_SpreadsheetDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first subscription or one after a full teardown calls Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each SpreadsheetDeactivate subscription gets its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is assigned.
                sinkHelper.m_SpreadsheetDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetDeactivate.
        public void remove_SpreadsheetDeactivate(STATISTICA.ApplicationEvents_SpreadsheetDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: a SpreadsheetDeactivate helper at index 3 of 4 is reached
                            // after three skips.
                            if (((null != sinkHelper.m_SpreadsheetDeactivateDelegate) && sinkHelper.m_SpreadsheetDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 4, three helpers remain and the connection point
                                // stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after that one removal.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetSelectionChange.
        public void add_SpreadsheetSelectionChange(STATISTICA.ApplicationEvents_SpreadsheetSelectionChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Connects the helper; failure leaves nothing stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_SpreadsheetSelectionChange reads this field.
                sinkHelper.m_SpreadsheetSelectionChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetSelectionChange.
        public void remove_SpreadsheetSelectionChange(STATISTICA.ApplicationEvents_SpreadsheetSelectionChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a single SpreadsheetSelectionChange helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only this event's helpers reach Equals.
                            if (((null != sinkHelper.m_SpreadsheetSelectionChangeDelegate) && sinkHelper.m_SpreadsheetSelectionChangeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeDoubleClick.
        public void add_SpreadsheetBeforeDoubleClick(STATISTICA.ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and obtains its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SpreadsheetBeforeDoubleClick field holds the handler.
                sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeDoubleClick.
        public void remove_SpreadsheetBeforeDoubleClick(STATISTICA.ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with the same handler added twice, the earlier helper
                            // matches.
                            if (((null != sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate) && sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The later duplicate remains.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeRightClick.
        public void add_SpreadsheetBeforeRightClick(STATISTICA.ApplicationEvents_SpreadsheetBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription is its own connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored for equality matching on removal.
                sinkHelper.m_SpreadsheetBeforeRightClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeRightClick.
        public void remove_SpreadsheetBeforeRightClick(STATISTICA.ApplicationEvents_SpreadsheetBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: five helpers give count 5.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have this field null.
                            if (((null != sinkHelper.m_SpreadsheetBeforeRightClickDelegate) && sinkHelper.m_SpreadsheetBeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 5 the connection point remains.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetDataChanged.
        public void add_SpreadsheetDataChanged(STATISTICA.ApplicationEvents_SpreadsheetDataChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown reconnects here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, no SpreadsheetDataChanged helper is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field receives the handler.
                sinkHelper.m_SpreadsheetDataChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetDataChanged.
        public void remove_SpreadsheetDataChanged(STATISTICA.ApplicationEvents_SpreadsheetDataChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_SpreadsheetDataChangedDelegate) && sinkHelper.m_SpreadsheetDataChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means the connection point is released below.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetStructureChanged.
        public void add_SpreadsheetStructureChanged(STATISTICA.ApplicationEvents_SpreadsheetStructureChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_SpreadsheetStructureChanged reads this field.
                sinkHelper.m_SpreadsheetStructureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetStructureChanged.
        public void remove_SpreadsheetStructureChanged(STATISTICA.ApplicationEvents_SpreadsheetStructureChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with this helper and a SpreadsheetDataChanged helper, count is 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only this event's helper passes the null test.
                            if (((null != sinkHelper.m_SpreadsheetStructureChangedDelegate) && sinkHelper.m_SpreadsheetStructureChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 2 keeps the connection point for SpreadsheetDataChanged.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeClose.
        public void add_SpreadsheetBeforeClose(STATISTICA.ApplicationEvents_SpreadsheetBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first SpreadsheetBeforeClose subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription gets its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field holds the handler.
                sinkHelper.m_SpreadsheetBeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeClose.
        public void remove_SpreadsheetBeforeClose(STATISTICA.ApplicationEvents_SpreadsheetBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: a match at index 0 of 3 is removed and the other two shift
                            // down.
                            if (((null != sinkHelper.m_SpreadsheetBeforeCloseDelegate) && sinkHelper.m_SpreadsheetBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The shifted helpers are not scanned again after the break.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeSave.
        public void add_SpreadsheetBeforeSave(STATISTICA.ApplicationEvents_SpreadsheetBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise stores nothing.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The SpreadsheetBeforeSave handler is stored for equality matching.
                sinkHelper.m_SpreadsheetBeforeSaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeSave.
        public void remove_SpreadsheetBeforeSave(STATISTICA.ApplicationEvents_SpreadsheetBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a single helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events fail the null test.
                            if (((null != sinkHelper.m_SpreadsheetBeforeSaveDelegate) && sinkHelper.m_SpreadsheetBeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example this branch releases the connection point.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforePrint.
        public void add_SpreadsheetBeforePrint(STATISTICA.ApplicationEvents_SpreadsheetBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SpreadsheetBeforePrint field is set.
                sinkHelper.m_SpreadsheetBeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforePrint.
        public void remove_SpreadsheetBeforePrint(STATISTICA.ApplicationEvents_SpreadsheetBeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_SpreadsheetBeforePrintDelegate) && sinkHelper.m_SpreadsheetBeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with two helpers, count is 2 and the connection point
                                // stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetOnClose.
        public void add_SpreadsheetOnClose(STATISTICA.ApplicationEvents_SpreadsheetOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each SpreadsheetOnClose subscription gets its own connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_SpreadsheetOnClose reads this field.
                sinkHelper.m_SpreadsheetOnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetOnClose.
        public void remove_SpreadsheetOnClose(STATISTICA.ApplicationEvents_SpreadsheetOnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: three helpers give count 3.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only this event's helpers reach Equals.
                            if (((null != sinkHelper.m_SpreadsheetOnCloseDelegate) && sinkHelper.m_SpreadsheetOnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetOnQueryRunComplete.
        public void add_SpreadsheetOnQueryRunComplete(STATISTICA.ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, nothing is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SpreadsheetOnQueryRunComplete field holds the handler.
                sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetOnQueryRunComplete.
        public void remove_SpreadsheetOnQueryRunComplete(STATISTICA.ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: with this helper and a SpreadsheetOnQueryRunError helper,
                            // only this one passes the test.
                            if (((null != sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate) && sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 2 in that example keeps the connection point for the error
                                // helper.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after the first match.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetOnQueryRunError.
        public void add_SpreadsheetOnQueryRunError(STATISTICA.ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field receives the handler.
                sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetOnQueryRunError.
        public void remove_SpreadsheetOnQueryRunError(STATISTICA.ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to do without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a lone SpreadsheetOnQueryRunError helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have this field null.
                            if (((null != sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate) && sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeDataChange.
        public void add_SpreadsheetBeforeDataChange(STATISTICA.ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown reconnects here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription gets its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_SpreadsheetBeforeDataChange reads this field.
                sinkHelper.m_SpreadsheetBeforeDataChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeDataChange.
        public void remove_SpreadsheetBeforeDataChange(STATISTICA.ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: the same handler added twice; the earlier helper matches
                            // first.
                            if (((null != sinkHelper.m_SpreadsheetBeforeDataChangeDelegate) && sinkHelper.m_SpreadsheetBeforeDataChangeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The later duplicate stays subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for SpreadsheetBeforeStructureChange.
        public void add_SpreadsheetBeforeStructureChange(STATISTICA.ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise stores nothing and the lock is released.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SpreadsheetBeforeStructureChange field holds the handler.
                sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for SpreadsheetBeforeStructureChange.
        public void remove_SpreadsheetBeforeStructureChange(STATISTICA.ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: four helpers give count 4.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only this event's helpers reach Equals.
                            if (((null != sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate) && sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 4 the connection point remains.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookNew.
        public void add_WorkbookNew(STATISTICA.ApplicationEvents_WorkbookNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first WorkbookNew subscription on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_WorkbookNew compares against this field.
                sinkHelper.m_WorkbookNewDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookNew.
        public void remove_WorkbookNew(STATISTICA.ApplicationEvents_WorkbookNewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_WorkbookNewDelegate) && sinkHelper.m_WorkbookNewDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: count 1 means this was the last helper, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookOpen.
        public void add_WorkbookOpen(STATISTICA.ApplicationEvents_WorkbookOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while no connection point is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each WorkbookOpen subscription is its own connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field holds the handler.
                sinkHelper.m_WorkbookOpenDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookOpen.
        public void remove_WorkbookOpen(STATISTICA.ApplicationEvents_WorkbookOpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: with WorkbookOpen and WorkbookNew subscribed, count is 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // In that example only the WorkbookOpen helper passes the null test.
                            if (((null != sinkHelper.m_WorkbookOpenDelegate) && sinkHelper.m_WorkbookOpenDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 2 keeps the connection point for WorkbookNew.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookActivate.
        public void add_WorkbookActivate(STATISTICA.ApplicationEvents_WorkbookActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, nothing is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the WorkbookActivate field is set.
                sinkHelper.m_WorkbookActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookActivate.
        public void remove_WorkbookActivate(STATISTICA.ApplicationEvents_WorkbookActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when the list is null.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: a match at index 2 of 3 is found after two skips.
                            if (((null != sinkHelper.m_WorkbookActivateDelegate) && sinkHelper.m_WorkbookActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 3 the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after that one removal.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookDeactivate.
        public void add_WorkbookDeactivate(STATISTICA.ApplicationEvents_WorkbookDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_WorkbookDeactivate reads this field.
                sinkHelper.m_WorkbookDeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookDeactivate.
        public void remove_WorkbookDeactivate(STATISTICA.ApplicationEvents_WorkbookDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing to remove without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a single WorkbookDeactivate helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events fail the null test.
                            if (((null != sinkHelper.m_WorkbookDeactivateDelegate) && sinkHelper.m_WorkbookDeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookSelectionChanged.
        public void add_WorkbookSelectionChanged(STATISTICA.ApplicationEvents_WorkbookSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber on a fresh object runs Init.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each subscription gets its own cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the WorkbookSelectionChanged field holds the handler.
                sinkHelper.m_WorkbookSelectionChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookSelectionChanged.
        public void remove_WorkbookSelectionChanged(STATISTICA.ApplicationEvents_WorkbookSelectionChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list, no helpers.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality by target and method decides the match.
                            if (((null != sinkHelper.m_WorkbookSelectionChangedDelegate) && sinkHelper.m_WorkbookSelectionChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with two helpers, count is 2 and the connection point
                                // stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One removal per call.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookBeforeRightClick.
        public void add_WorkbookBeforeRightClick(STATISTICA.ApplicationEvents_WorkbookBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is needed only while the connection point is null.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise stores nothing.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored for equality matching on removal.
                sinkHelper.m_WorkbookBeforeRightClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookBeforeRightClick.
        public void remove_WorkbookBeforeRightClick(STATISTICA.ApplicationEvents_WorkbookBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns when no list exists.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: five helpers give count 5.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only WorkbookBeforeRightClick helpers reach Equals.
                            if (((null != sinkHelper.m_WorkbookBeforeRightClickDelegate) && sinkHelper.m_WorkbookBeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 5 the connection point remains.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookBeforeClose.
        public void add_WorkbookBeforeClose(STATISTICA.ApplicationEvents_WorkbookBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A re-subscription after a full teardown reconnects here.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper and returns its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the WorkbookBeforeClose field is set.
                sinkHelper.m_WorkbookBeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookBeforeClose.
        public void remove_WorkbookBeforeClose(STATISTICA.ApplicationEvents_WorkbookBeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing happens without a list.
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Example: the same handler added twice; the earlier helper matches.
                            if (((null != sinkHelper.m_WorkbookBeforeCloseDelegate) && sinkHelper.m_WorkbookBeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2 for those duplicates, the connection point stays.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The later duplicate remains subscribed.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        // Adds a delegate for WorkbookBeforeSave.
        public void add_WorkbookBeforeSave(STATISTICA.ApplicationEvents_WorkbookBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only while no connection is held.
                if (null == this.m_ConnectionPoint)
                {
                    Init();
                }
                STATISTICA.ApplicationEvents_SinkHelper sinkHelper = new STATISTICA.ApplicationEvents_SinkHelper();
                int cookie = 0;
                // Each WorkbookBeforeSave subscription is its own connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_WorkbookBeforeSave reads this field.
                sinkHelper.m_WorkbookBeforeSaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes a delegate for WorkbookBeforeSave.
        public void remove_WorkbookBeforeSave(STATISTICA.ApplicationEvents_WorkbookBeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No subscriptions, no effect.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Example: count 1 for a lone WorkbookBeforeSave helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            STATISTICA.ApplicationEvents_SinkHelper sinkHelper = (STATISTICA.ApplicationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for other events have this field null and are skipped.
                            if (((null != sinkHelper.m_WorkbookBeforeSaveDelegate) && sinkHelper.m_WorkbookBeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // In that example the connection point is released and both fields
                                // are nulled.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container; no COM call happens until the first add_ method runs Init.
        /// </summary>
        public ApplicationEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not support
            // IConnectionPointContainer, so a wrong container fails here rather than at first
            // subscription.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container);
        }

        /// <summary>
        /// Runs Finalize directly, then tells the garbage collector to skip finalizing this object,
        /// so that cleanup does not run a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            // Placed after Finalize so the finalizer is suppressed only once the cleanup call has
            // returned.
            System.GC.SuppressFinalize(this);
        }


    }
}
