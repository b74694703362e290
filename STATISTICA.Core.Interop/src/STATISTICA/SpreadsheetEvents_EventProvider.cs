/*
 * Bridges a COM spreadsheet's connection-point events to .NET delegates. Each add_ method
 * subscribes one handler: it creates a sink helper, advises it on the container's connection point
 * and records it. Each remove_ method finds the matching helper, unadvises it by its cookie and
 * drops it. Init fetches the connection point on the first subscription, and it is released when
 * the last recorded helper is removed, so the next subscription fetches it again. All subscription
 * changes run under a lock on the provider, and Dispose hands teardown to ReleaseConnection.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class SpreadsheetEvents_EventProvider : SpreadsheetEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the source object only weakly, without resurrection tracking, so subscribing
        /// handlers does not by itself keep the COM container alive. Init dereferences it each time
        /// it needs a new connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Recorded sink helpers, one per successful add call, in subscription order. It is null
        /// before the first subscription and again after the last one is removed, which is how the
        /// remove_ methods detect that nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the spreadsheet event interface. Null means it has not been fetched
        /// yet or has been released, and the add_ methods check it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Subscribes a handler. Every call gets its own sink helper and cookie, even when it
        /// passes a delegate that was already added, so adding the same delegate twice creates two
        /// COM advisements that need two remove calls.
        /// </summary>
        public void add_BeforeAddToWorkbook(SpreadsheetEvents_BeforeAddToWorkbookEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            // Locking on the provider serializes this with every other add_ and remove_ method, so
            // Init runs at most once per connection cycle and the helper list never sees
            // concurrent writes.
            lock (this)
            {
                // A null connection point means no subscription is active, either on first use or
                // after everything was removed. Init then fetches a fresh connection point and a
                // new empty helper list.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                // Advise registers the helper with the COM source and returns a cookie for this
                // registration. If Advise throws, the helper is never recorded and the list stays
                // as it was.
                this.m_ConnectionPoint.Advise(helper, out num);
                // The cookie is kept on the helper because Unadvise in the matching remove_ method
                // needs exactly this value.
                helper.m_dwCookie = num;
                // Only this event's delegate slot is filled, which is how
                // remove_BeforeAddToWorkbook later tells this helper apart from helpers serving
                // other events.
                helper.m_BeforeAddToWorkbookDelegate = A_1;
                // Recording the helper keeps it reachable and lets the remove_ methods find its
                // cookie later.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same subscription sequence as add_BeforeAddToWorkbook, storing the handler in the
        /// BeforeClose slot. A helper created here is matched only by remove_BeforeClose.
        /// </summary>
        public void add_BeforeClose(SpreadsheetEvents_BeforeCloseEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeCloseDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforeDataChange handler with its own advisement. For example, three add
        /// calls yield three cookies and three list entries, even if they pass the same delegate.
        /// </summary>
        public void add_BeforeDataChange(SpreadsheetEvents_BeforeDataChangeEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeDataChangeDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforeDoubleClick handler. If it is the first subscription of any kind,
        /// Init runs first, so one connection point serves all event types rather than one per
        /// event.
        /// </summary>
        public void add_BeforeDoubleClick(SpreadsheetEvents_BeforeDoubleClickEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeDoubleClickDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforePrint handler. The helper is added to the list only after Advise
        /// returns, so the list count matches the number of advisements made.
        /// </summary>
        public void add_BeforePrint(SpreadsheetEvents_BeforePrintEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforePrintDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforeRightClick handler under the same lock, so a concurrent remove cannot
        /// release the connection point between the null check and Advise.
        /// </summary>
        public void add_BeforeRightClick(SpreadsheetEvents_BeforeRightClickEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeRightClickDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforeSave handler. Its helper takes one list position and counts toward
        /// the total that decides when the connection point is released.
        /// </summary>
        public void add_BeforeSave(SpreadsheetEvents_BeforeSaveEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeSaveDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a BeforeStructureChange handler in the same order: Init if needed, then
        /// Advise, store the cookie, store the delegate and record the helper.
        /// </summary>
        public void add_BeforeStructureChange(SpreadsheetEvents_BeforeStructureChangeEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeStructureChangeDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a DataChanged handler. A null A_1 is stored as is, and because
        /// remove_DataChanged skips helpers whose slot is null, such a helper is never matched by a
        /// remove call.
        /// </summary>
        public void add_DataChanged(SpreadsheetEvents_DataChangedEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_DataChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes an OnClose handler. After all handlers were removed and the connection point
        /// released, this call fetches a new one through Init.
        /// </summary>
        public void add_OnClose(SpreadsheetEvents_OnCloseEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnCloseDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes an OnQueryRunComplete handler with a separate advisement of its own on the
        /// shared connection point.
        /// </summary>
        public void add_OnQueryRunComplete(SpreadsheetEvents_OnQueryRunCompleteEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnQueryRunCompleteDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes an OnQueryRunError handler. The cookie returned by Advise is the only key
        /// later used to cancel this registration.
        /// </summary>
        public void add_OnQueryRunError(SpreadsheetEvents_OnQueryRunErrorEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnQueryRunErrorDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes an Open handler. The lock also covers Init, so the connection point lookup
        /// happens inside the serialized region.
        /// </summary>
        public void add_Open(SpreadsheetEvents_OpenEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OpenDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a SelectionChange handler. Each successful call adds exactly one entry to
        /// m_aEventSinkHelpers.
        /// </summary>
        public void add_SelectionChange(SpreadsheetEvents_SelectionChangeEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_SelectionChangeDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a StructureChanged handler, reusing the connection point when one is already
        /// held.
        /// </summary>
        public void add_StructureChanged(SpreadsheetEvents_StructureChangedEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_StructureChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes an Activate handler. remove_Activate pairs with it by delegate equality, not
        /// by identity of the helper object.
        /// </summary>
        public void add_Activate(SpreadsheetEvents_ActivateEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ActivateDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Subscribes a Deactivate handler with the same one-helper, one-cookie-per-call rule as
        /// the other add_ methods.
        /// </summary>
        public void add_Deactivate(SpreadsheetEvents_DeactivateEventHandler A_1)
        {
            SpreadsheetEvents_SinkHelper helper;
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new SpreadsheetEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_DeactivateDelegate = A_1;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes the first recorded helper whose BeforeAddToWorkbook slot equals A_1,
        /// unadvises its cookie, and releases the connection point if it was the only recorded
        /// helper. A handler that was never added, a null handler, or a call before any
        /// subscription changes nothing.
        /// </summary>
        public void remove_BeforeAddToWorkbook(SpreadsheetEvents_BeforeAddToWorkbookEventHandler A_1)
        {
            lock (this)
            {
                // A null list means nothing is subscribed or everything was already released, so
                // there is nothing to unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before removal and used after it. Inside the loop this is
                    // harmless because the loop breaks right after the single RemoveAt, and
                    // afterwards it tells whether the removed helper was the last one.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // The null check passes over helpers whose slot for this event was never
                        // set. Delegate equality compares targets and methods, so a new delegate
                        // built from the same method and object also matches.
                        if (sink.m_BeforeAddToWorkbookDelegate != null && sink.m_BeforeAddToWorkbookDelegate.Equals(A_1))
                        {
                            // Because the helper leaves the list before Unadvise runs, it is
                            // already dropped from the list even if Unadvise then throws.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie saved at Advise time cancels exactly this registration.
                            // Other advisements on the same connection point stay in place.
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Worked example: with helpers [A, B], removing A sees count 2, so the
                            // connection point stays. Removing B next sees count 1, so the point
                            // is released and both fields are reset to null, making the next add_
                            // call run Init again.
                            if (count <= 1)
                            {
                                // Marshal.ReleaseComObject drops this provider's runtime callable
                                // wrapper reference to the connection point before the field is
                                // cleared.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a delegate added twice needs a
                            // second remove call.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeClose handler using the same search, unadvise and last-helper
        /// release steps as remove_BeforeAddToWorkbook.
        /// </summary>
        public void remove_BeforeClose(SpreadsheetEvents_BeforeCloseEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeCloseDelegate != null && sink.m_BeforeCloseDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeDataChange handler. Helpers recorded for other events are passed
        /// over by the slot check.
        /// </summary>
        public void remove_BeforeDataChange(SpreadsheetEvents_BeforeDataChangeEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeDataChangeDelegate != null && sink.m_BeforeDataChangeDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeDoubleClick handler. If the list holds three helpers and this one
        /// matches, count is 3, so the connection point stays for the other two.
        /// </summary>
        public void remove_BeforeDoubleClick(SpreadsheetEvents_BeforeDoubleClickEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeDoubleClickDelegate != null && sink.m_BeforeDoubleClickDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforePrint handler. A handler that was never added leaves the list and
        /// the connection point untouched.
        /// </summary>
        public void remove_BeforePrint(SpreadsheetEvents_BeforePrintEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforePrintDelegate != null && sink.m_BeforePrintDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeRightClick handler under the provider lock, so it cannot
        /// interleave with an add_ call on the same connection point.
        /// </summary>
        public void remove_BeforeRightClick(SpreadsheetEvents_BeforeRightClickEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeRightClickDelegate != null && sink.m_BeforeRightClickDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeSave handler. If it was the only helper of any event type, the
        /// connection point is released and the list is reset to null.
        /// </summary>
        public void remove_BeforeSave(SpreadsheetEvents_BeforeSaveEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeSaveDelegate != null && sink.m_BeforeSaveDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeStructureChange handler, scanning the list from the front.
        /// </summary>
        public void remove_BeforeStructureChange(SpreadsheetEvents_BeforeStructureChangeEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_BeforeStructureChangeDelegate != null && sink.m_BeforeStructureChangeDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one DataChanged handler. A null A_1 never matches, because each slot is
        /// checked for null before Equals is called.
        /// </summary>
        public void remove_DataChanged(SpreadsheetEvents_DataChangedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_DataChangedDelegate != null && sink.m_DataChangedDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnClose handler. Once everything has been released, calling this again
        /// returns at once because the list is null.
        /// </summary>
        public void remove_OnClose(SpreadsheetEvents_OnCloseEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_OnCloseDelegate != null && sink.m_OnCloseDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnQueryRunComplete handler, cancelling its advisement with the stored
        /// cookie.
        /// </summary>
        public void remove_OnQueryRunComplete(SpreadsheetEvents_OnQueryRunCompleteEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_OnQueryRunCompleteDelegate != null && sink.m_OnQueryRunCompleteDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnQueryRunError handler. The last-helper check counts helpers of every
        /// event, not just this one.
        /// </summary>
        public void remove_OnQueryRunError(SpreadsheetEvents_OnQueryRunErrorEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_OnQueryRunErrorDelegate != null && sink.m_OnQueryRunErrorDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one Open handler. Its helper is taken off the list before Unadvise is
        /// called.
        /// </summary>
        public void remove_Open(SpreadsheetEvents_OpenEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_OpenDelegate != null && sink.m_OpenDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one SelectionChange handler. With duplicates, the earliest-added matching
        /// helper is removed first.
        /// </summary>
        public void remove_SelectionChange(SpreadsheetEvents_SelectionChangeEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_SelectionChangeDelegate != null && sink.m_SelectionChangeDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one StructureChanged handler, applying the same release rule when it was
        /// the final helper.
        /// </summary>
        public void remove_StructureChanged(SpreadsheetEvents_StructureChangedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_StructureChangedDelegate != null && sink.m_StructureChangedDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one Activate handler, found by delegate equality on its slot.
        /// </summary>
        public void remove_Activate(SpreadsheetEvents_ActivateEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_ActivateDelegate != null && sink.m_ActivateDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes one Deactivate handler. Like the other remove_ methods, it does nothing
        /// when no subscription exists.
        /// </summary>
        public void remove_Deactivate(SpreadsheetEvents_DeactivateEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        SpreadsheetEvents_SinkHelper sink = (SpreadsheetEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sink.m_DeactivateDelegate != null && sink.m_DeactivateDelegate.Equals(A_1))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands connection teardown to ReleaseConnection, then tells the runtime to skip
        /// finalization for this instance, since cleanup has already been requested explicitly.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID built below
        /// and starts a new empty helper list. The add_ methods call it under the lock, and only
        /// when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            // These 16 bytes go to the Guid(byte[]) constructor, which accepts exactly 16 bytes.
            byte[] b = new byte[] { 7, 160, 226, 0xc9, 0x45, 0x3d, 0xd4, 0x11, 0x9f, 0xf4, 0, 0xc0, 0x4f, 160, 0xd5, 0x40 };
            // The next line reaches the container through the weak reference, so the container
            // must still be alive when a subscription needs a new connection point.
            Guid d = new Guid(b);
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref d, out point);
            // Storing the point marks the provider as initialized for the null check in the add_
            // methods.
            this.m_ConnectionPoint = point;
            // A fresh list replaces any earlier one, which the remove_ methods set to null when
            // the last helper is released.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Takes the event source object. The cast throws InvalidCastException for a non-null
        /// object that does not implement IConnectionPointContainer, so a wrong object fails here
        /// rather than on first subscription.
        /// </summary>
        public SpreadsheetEvents_EventProvider(object A_1)
        {
            // No connection point is requested here; that waits until the first add_ call runs
            // Init.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }
    }
}
