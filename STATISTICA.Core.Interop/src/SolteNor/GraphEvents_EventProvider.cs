/*
 * Lets managed handlers subscribe to a COM chart object's graph events through the
 * connection-point protocol. Each add accessor, whichever event it belongs to, locks the provider
 * and calls Init if no connection point is held. It then advises a new GraphEvents_SinkHelper that
 * carries the handler in that event's slot, and appends the helper with its cookie to one shared
 * list. Each remove accessor finds the first helper whose slot for its own event equals the
 * handler, unadvises it, and drops it from the list; if that helper was the last of any kind, it
 * also releases the connection point and clears both fields. The chart is reached only through a
 * weak reference that Init reads, and after that the accessors work through the stored connection
 * point. Dispose passes teardown to ReleaseConnection.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace SolteNor
{
    internal sealed partial class GraphEvents_EventProvider : GraphEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so this provider does not keep the chart's event source alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one GraphEvents_SinkHelper per attached handler across all events, in attach
        /// order. It is null while no handler is attached.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// One connection point is shared by every event. It is null until the first add and
        /// becomes null again after the last remove releases it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the graph-events connection point on the source and starts an empty sink list.
        /// Callers hold the lock and call this only while m_ConnectionPoint is null. The source
        /// must still be reachable through the weak reference at that moment, because this provider
        /// does not keep it alive.
        /// </summary>
        private void Init()
        {
            // connectionPoint is a local, so a lookup that throws leaves both fields as they were:
            // m_ConnectionPoint stays null and the next add calls Init again. If the weak
            // reference no longer resolves, Target is null, the cast lets the null through, and
            // the FindConnectionPoint call on it throws NullReferenceException inside the add
            // accessor before any sink exists.
            IConnectionPoint connectionPoint = null;
            // This is the interface ID of the event interface the sinks serve. It must match what
            // the source advertises, or FindConnectionPoint fails.
            var gGraphEventsSourceGUID = new Guid(new Byte[] { 0xD8, 0xB0, 0xE2, 0xC9, 0x45, 0x3D, 0xD4, 0x11, 0x9F, 0xF4, 0x00, 0xC0, 0x4F, 0xA0, 0xD5, 0x40 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gGraphEventsSourceGUID, out connectionPoint);
            // The field is written only after the lookup has returned, and the ComTypes interface
            // turns a failing HRESULT into an exception. So m_ConnectionPoint is either null or a
            // connection point the source handed back.
            m_ConnectionPoint = (IConnectionPoint)connectionPoint;
            // A fresh list is created on every Init, since the last remove sets the list to null.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Open sets the pattern for every event below. Its delegates live only in the
        /// m_OpenDelegate slots of helpers in the shared list, so an Open add or remove changes the
        /// same list and connection point that every other event uses.
        /// </summary>
        public event GraphEvents_OpenEventHandler Open
        {
            add
            {
                // Enter sets lockTaken only once the lock is held. The finally block checks it
                // because Exit throws SynchronizationLockException for a lock the thread does not
                // own, and that must not happen after a failed Enter.
                bool lockTaken = false;
                try
                {
                    // All add and remove accessors of every event lock on this same object, so
                    // attach and detach operations are serialized across events. lockTaken ensures
                    // Exit runs only if Enter actually acquired the lock.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // The connection point is looked up lazily, on the first add of any event and
                    // again after the last remove has cleared it to null.
                    if (m_ConnectionPoint == null)
                    {
                        // The null check and Init both run under the lock, so two threads adding
                        // at once cannot both see null and look up two connection points. If Init
                        // throws, no sink is created, the exception reaches the caller, and the
                        // finally block still releases the lock.
                        Init();
                    }
                    // Every add gets its own sink and its own Advise cookie, even for a delegate
                    // that is already attached. A chart event therefore reaches each attached
                    // handler once per attachment.
                    var sinkHelper = new GraphEvents_SinkHelper();
                    // Advise assigns the cookie through the out argument when it returns normally;
                    // the zero is only the value an out variable needs first. Each helper has its
                    // own connection, so its cookie alone tells Unadvise which one to break.
                    int cookie = 0;
                    // The helper is stored only after Advise returns, so an Advise that throws
                    // leaves the sink list unchanged.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // Unadvise needs this cookie later. Without it, the connection for this sink
                    // could not be broken.
                    sinkHelper.m_dwCookie = cookie;
                    // Only the Open slot is assigned on this helper, and only after the connection
                    // is made and the cookie recorded. A null value is stored too: the helper is
                    // advised and listed, but every remove skips null slots, so no remove can
                    // detach it and it keeps the list count above zero.
                    sinkHelper.m_OpenDelegate = value;
                    // Appending keeps attach order, and removes scan from position 0, so when a
                    // delegate is attached twice the older attachment is detached first. Example:
                    // adding h twice gives [s1, s2]. The first remove of h unadvises s1's cookie
                    // and leaves [s2], so h is still attached once.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        // This runs on every path out of the try, including when Init, Advise or
                        // Add throws, so a failed attach never leaves the provider locked against
                        // later adds and removes.
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove detaches at most one helper per call. It walks all helpers, including those
            // for other events, but reads only their Open slot.
            remove
            {
                bool lockTaken = false;
                try
                {
                    // Holding the same lock as every add and remove keeps the list fixed between
                    // the Count read below and the RemoveAt, so the snapshot in count is exact for
                    // the whole scan.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // The list is null before the first add and after the last remove. A remove at
                    // those times does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        // count is not refreshed after RemoveAt. That stays correct only because
                        // the loop breaks right after a removal instead of going on over a list
                        // that is one shorter.
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        // An empty list skips the loop. The do-while body would otherwise index
                        // position 0 of an empty list.
                        if (0 < count)
                        {
                            do
                            {
                                // Each add accessor in this class appends a
                                // GraphEvents_SinkHelper, the type this cast expects. The list is
                                // an untyped ArrayList, so the cast is what gives access to the
                                // helper's slots and cookie.
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only the sink's Open slot is compared, so helpers created for
                                // other events never match here. Because each helper holds a
                                // single delegate, a helper attached for Activate has a null Open
                                // slot and is skipped. A null value never matches, so removing
                                // null does nothing.
                                if (((sinkHelper.m_OpenDelegate == null) ? false : sinkHelper.m_OpenDelegate.Equals(value)))
                                {
                                    // The helper leaves the list before Unadvise runs. If Unadvise
                                    // throws, the entry is already gone and a later remove of the
                                    // same delegate will not find it.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    // The cookie passed here is the one Advise returned when this
                                    // helper was added. If Unadvise throws, the accessor exits
                                    // before the release check. The connection point then stays
                                    // held even when the list is now empty, and the next add
                                    // reuses it without calling Init.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count was read before RemoveAt, so a count of 1 means the
                                    // list has just become empty. Example: one handler attached,
                                    // count is 1, and after its removal the connection point is
                                    // released and both fields are set to null, so the next add of
                                    // any event runs Init again.
                                    if (count <= 1)
                                    {
                                        // This runs after Unadvise, so the last connection is
                                        // broken while the wrapper is still usable. Releasing
                                        // first would leave Unadvise to run on a released wrapper.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        // Clearing the field is what sends the next add of any
                                        // event through Init, so a connection point is looked up
                                        // afresh instead of the released wrapper being used again.
                                        m_ConnectionPoint = null;
                                        // With the list cleared too, the null test at the top of
                                        // every remove again means no helper is attached, and the
                                        // next Init starts a new empty list.
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Only the first matching helper is detached. Each add creates
                                    // its own sink and connection, so a delegate added twice needs
                                    // two removes before it stops being called.
                                    break;
                                }
                                // Example: list [Activate a, Open h] and a remove of h. Position 0
                                // has no Open delegate and is skipped, so pos becomes 1. That
                                // helper matches and RemoveAt(1) runs. count was 2, so the
                                // connection point is kept, and the list is left as [Activate a].
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        // Exit also runs on the not-found path, where the loop ends with pos equal
                        // to count and nothing has changed.
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Activate shares the connection point and sink list with every other event, so attaching
        /// here can trigger the first Init.
        /// </summary>
        public event GraphEvents_ActivateEventHandler Activate
        {
            // Like every add here, this one makes a new sink even when an equal Activate delegate
            // is already attached. Three adds of the same delegate hold three connections on the
            // source and need three removes.
            add
            {
                bool lockTaken = false;
                try
                {
                    // The lock object is the provider instance itself. Any other code that locks
                    // on this provider also blocks every accessor here until it lets go.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        // Example: on a new provider, Activate += a finds m_ConnectionPoint null.
                        // Init looks up the connection point and makes an empty list, and a's
                        // helper becomes entry 0 of that list.
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Advise runs while the lock is held, so a slow call into the source delays
                    // every other thread's add or remove on this provider until it returns.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // Because the cookie is kept on the helper, the list alone carries everything
                    // a remove needs, and there is no second table of cookies to keep in step with
                    // it.
                    sinkHelper.m_dwCookie = cookie;
                    // The sink keeps the handler in its Activate slot. The other slots stay null,
                    // which keeps this sink out of matches in other events' removes.
                    sinkHelper.m_ActivateDelegate = value;
                    // This helper counts toward the list total that decides when the connection
                    // point is released, whichever event it serves.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing an Activate delegate that was never attached, or was already removed, walks
            // the whole list and leaves the list and the connection point unchanged.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        // The list can exist with a count of zero. This happens when Init
                        // succeeded but the first Advise threw: Init's empty list stays in place
                        // and the connection point stays held.
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only Activate slots are compared. The first equal one is
                                // detached, and detaching the last sink of any kind releases the
                                // connection point.
                                if (((sinkHelper.m_ActivateDelegate == null) ? false : sinkHelper.m_ActivateDelegate.Equals(value)))
                                {
                                    // RemoveAt shifts every later helper down one position. The
                                    // scan ends right after, so no shifted entry is skipped or
                                    // read twice.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Without this break, the loop would go on with the old count
                                    // against a list one shorter. It could then index past the
                                    // list's end and could also detach a second equal Activate
                                    // delegate.
                                    break;
                                }
                                // Example: list [Open h, Deactivate d, Activate a] and a remove of
                                // a. pos moves 0, 1, 2, and the helper at 2 matches. count is 3,
                                // so the connection point stays held for h and d.
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// This follows the same attach and detach rules as Open, but uses the sink's Deactivate
        /// slot.
        /// </summary>
        public event GraphEvents_DeactivateEventHandler Deactivate
        {
            // If Advise throws here, the new helper is dropped without being listed and the list
            // keeps its length. The exception reaches the caller after the lock is released.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        // Init leaves the list empty; the Add at the end of this accessor is what
                        // brings its count to one.
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_DeactivateDelegate = value;
                    // Example: with Open h and Activate a attached, the list is [h, a]. This add
                    // makes it [h, a, d], and the one connection point now holds three cookies.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    // Every accessor locks the same object, so a Deactivate remove on one thread
                    // and an Open add on another run one after the other, never interleaved.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // A Deactivate handler added twice is found once per remove,
                                // because each addition has its own sink.
                                if (((sinkHelper.m_DeactivateDelegate == null) ? false : sinkHelper.m_DeactivateDelegate.Equals(value)))
                                {
                                    // Example: list [Deactivate d] alone. count is 1 and pos 0
                                    // matches, so RemoveAt empties the list and Unadvise
                                    // disconnects d's helper. Because 1 <= 1, the release below
                                    // follows.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // This is the last sink overall, not only the last Deactivate
                                    // handler. Releasing the connection point here affects no
                                    // other event because no other sinks remain.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                // This is reached only for a helper whose Deactivate slot is null
                                // or not equal to value.
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// SelectionChange uses its own sink per handler, like every other event here.
        /// </summary>
        public event GraphEvents_SelectionChangeEventHandler SelectionChange
        {
            // Only the add that runs Init needs the chart to still be reachable through the weak
            // reference. While a connection point is held, adds use it directly and never read the
            // weak reference.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // The sink is advised before it is listed. If Advise fails, nothing has been
                    // listed, so there is nothing to undo.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only this slot is set on the helper, so SelectionChange removes are the ones
                    // that compare against it.
                    sinkHelper.m_SelectionChangeDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        // Example: three helpers, none with a SelectionChange slot equal to value.
                        // pos runs 0, 1, 2 and then becomes 3, so pos < count fails and the
                        // accessor returns with the list unchanged.
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // A sink registered for a different event has a null
                                // SelectionChange slot and is passed over.
                                if (((sinkHelper.m_SelectionChangeDelegate == null) ? false : sinkHelper.m_SelectionChangeDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // The zero case is filtered out above, so count <= 1 in this
                                    // branch means count equals 1.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforeDoubleClick attaches through the shared connection point, created on demand.
        /// </summary>
        public event GraphEvents_BeforeDoubleClickEventHandler BeforeDoubleClick
        {
            // Each add here takes a fresh helper. One helper never carries handlers for two
            // events, and the slot a remove tests is enough to tell which event it belongs to.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The handler is stored exactly as passed, so a combined delegate added here
                    // lives in one helper under one cookie.
                    sinkHelper.m_BeforeDoubleClickDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                // Example: adding h1 + h2 as one delegate makes one helper.
                                // Removing h1 alone does not match it, because Delegate.Equals on
                                // a combined delegate is true only for a delegate with the same
                                // invocation list.
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Removal matches on BeforeDoubleClick slots only. Equals compares
                                // delegates by target and method, so a new delegate for the same
                                // method and target still matches.
                                if (((sinkHelper.m_BeforeDoubleClickDelegate == null) ? false : sinkHelper.m_BeforeDoubleClickDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Stopping at the first match means a second helper with an
                                    // equal BeforeDoubleClick delegate stays connected until
                                    // another remove.
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforeRightClick follows the same pattern, storing the handler in its own sink slot.
        /// </summary>
        public event GraphEvents_BeforeRightClickEventHandler BeforeRightClick
        {
            // Attaching here adds exactly one entry to the list on success and none when Init or
            // Advise throws.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // The cookie comes from the single shared connection point. Cookies from
                    // helpers of different events therefore all identify connections on that same
                    // point.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforeRightClickDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only the first helper with an equal BeforeRightClick slot is
                                // taken. A second equal one further along the list stays attached
                                // until another remove reaches it.
                                if (((sinkHelper.m_BeforeRightClickDelegate == null) ? false : sinkHelper.m_BeforeRightClickDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    // The sink is dropped from the list before the connection is
                                    // broken, as in every remove here.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: list [BeforeRightClick r, Open h] and a remove of
                                    // r. pos 0 matches, and count 2 is above 1, so the connection
                                    // point stays held for h.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforeClose handlers each hold a separate connection for as long as they stay attached.
        /// </summary>
        public event GraphEvents_BeforeCloseEventHandler BeforeClose
        {
            // Attaching a handler here makes one helper, one Advise call and one list entry.
            // Attaching the same handler to BeforeClose and to another event makes two separate
            // helpers.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Each helper keeps its own cookie, so the connection of one listed helper can
                    // be broken without touching any other.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforeCloseDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove here never reads or changes the slots of helpers added for other events,
            // even when they hold the same delegate.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        // Example: list [BeforeClose c1, BeforeClose c2] and a remove of c2. pos 0
                        // compares c1 and fails, then pos 1 matches. count is 2, so the list
                        // becomes [c1] and the connection point stays.
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only a BeforeClose slot equal to value is detached; other sinks
                                // are left connected.
                                if (((sinkHelper.m_BeforeCloseDelegate == null) ? false : sinkHelper.m_BeforeCloseDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // Whichever event removes the last helper triggers this
                                        // release; it does not depend on BeforeClose in
                                        // particular.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforeSave attaches through the shared connection point, which is looked up again after
        /// it has been released.
        /// </summary>
        public event GraphEvents_BeforeSaveEventHandler BeforeSave
        {
            // Example: attach Open h, then remove it, which releases the connection point. A later
            // BeforeSave += s finds m_ConnectionPoint null again, so Init runs a second time and
            // reads the weak reference afresh.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // A failing Advise throws before the cookie or the handler is stored, so the
                    // helper is dropped without ever being listed.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforeSaveDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    // The remove locks before reading the list field, because another thread's
                    // remove may set it to null and another thread's add may replace it through
                    // Init.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Example: list [Open h, BeforeSave s] and a remove of s. pos 0
                                // has no BeforeSave delegate, and pos 1 matches. count 2 keeps the
                                // connection point, which a later remove of h then releases.
                                if (((sinkHelper.m_BeforeSaveDelegate == null) ? false : sinkHelper.m_BeforeSaveDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count is the size before removal, so this branch runs only
                                    // when the removed sink was the only one left.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforePrint keeps its handler in the BeforePrint slot of a new sink.
        /// </summary>
        public event GraphEvents_BeforePrintEventHandler BeforePrint
        {
            // Attaching here can make this the first helper of any kind. In that case Init runs
            // inside this accessor, under the lock, before the helper is created.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: three BeforePrint adds in a row give three helpers with three
                    // cookies, all taken from one connection point that was looked up only by the
                    // first add.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforePrintDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing a BeforePrint handler affects only the first helper whose BeforePrint slot
            // equals it. Handlers of other events keep their connections.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        // The loop below needs count to be at least 1, so position 0 holds a
                        // helper on the first pass.
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // An unmatched BeforePrint delegate leaves the list and the
                                // connection point untouched.
                                if (((sinkHelper.m_BeforePrintDelegate == null) ? false : sinkHelper.m_BeforePrintDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // This release can only follow a removal that left the
                                        // list empty, because it sits inside the branch that
                                        // matched a helper.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnClose attaches through its own sink and cookie, like every event here.
        /// </summary>
        public event GraphEvents_OnCloseEventHandler OnClose
        {
            // OnClose helpers hold one connection each, and every one of them keeps the shared
            // connection point alive until it is removed.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: with two helpers already listed, this add is the third Advise on
                    // the same connection point, and its cookie is the one a later OnClose remove
                    // will pass to Unadvise.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCloseDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove of a delegate added under another event does not find it here, because only
            // OnClose slots are compared.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only OnClose slots are compared, and only the first match is
                                // removed.
                                if (((sinkHelper.m_OnCloseDelegate == null) ? false : sinkHelper.m_OnCloseDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    // The helper is already out of the list when this runs, so an
                                    // exception here cannot leave a listed helper whose connection
                                    // has been broken.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                // pos advances only when the helper at pos fails to match, and the
                                // loop condition stops it at count, the size read before the scan.
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// BeforeAddToWorkbook shares the one connection point with all other events.
        /// </summary>
        public event GraphEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook
        {
            // Attaching here follows the same steps as Open: lock, Init on demand, Advise, record
            // the cookie, store the delegate, append.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // The helper object is created before Advise. If Advise throws, nothing else
                    // refers to it and it is left for collection.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforeAddToWorkbookDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Before the first add, or after the last remove, this accessor finds a null list and
            // returns without scanning.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        // Example: list [OnClose o, BeforeAddToWorkbook w, Open h] and a remove of
                        // w. pos 0 is skipped and pos 1 matches, giving [OnClose o, Open h]. count
                        // 3 keeps the connection point.
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // A null value matches nothing here, because Equals on a non-null
                                // delegate returns false for null.
                                if (((sinkHelper.m_BeforeAddToWorkbookDelegate == null) ? false : sinkHelper.m_BeforeAddToWorkbookDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // The release uses the wrapper still held in
                                        // m_ConnectionPoint, the same one every Advise and
                                        // Unadvise in this class went through since the last Init.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnEODragSelect stores its handler in a dedicated sink slot.
        /// </summary>
        public event GraphEvents_OnEODragSelectEventHandler OnEODragSelect
        {
            // Adding here may happen on any thread. The lock orders this add against every other
            // add and remove, including the Init it may trigger.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: if Init has just run, this Advise is the first call made on the new
                    // connection point, and its helper becomes entry 0 of the new list.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnEODragSelectDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Each remove of an OnEODragSelect delegate detaches one attachment. A delegate added
            // three times stays connected through two removes and is gone after the third.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only OnEODragSelect slots count. Handlers for OnEODrag or
                                // OnEODragEnd live in separate sinks and are not affected.
                                if (((sinkHelper.m_OnEODragSelectDelegate == null) ? false : sinkHelper.m_OnEODragSelectDelegate.Equals(value)))
                                {
                                    // RemoveAt uses pos, the index where the match was found, and
                                    // that index is still valid because nothing has changed the
                                    // list since Count was read.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnEODrag attaches a new sink for every add, even when the same delegate is repeated.
        /// </summary>
        public event GraphEvents_OnEODragEventHandler OnEODrag
        {
            // Adding here contributes one helper to the shared count. OnEODrag handlers therefore
            // delay the release of the connection point just as handlers of any other event do.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // The out cookie from this Advise is written to the helper on the next line,
                    // before the helper is reachable from the list.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnEODragDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove walks the list from the oldest attachment to the newest, whichever events
            // those attachments belong to.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only OnEODrag slots are compared. OnEODragSelect and OnEODragEnd
                                // handlers are separate sinks.
                                if (((sinkHelper.m_OnEODragDelegate == null) ? false : sinkHelper.m_OnEODragDelegate.Equals(value)))
                                {
                                    // Example: list [OnEODrag g, OnEODrag g] from two adds of g.
                                    // This remove takes position 0 and leaves [OnEODrag g], and g
                                    // keeps one connection.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnEODragEnd follows the shared attach pattern and may trigger Init.
        /// </summary>
        public event GraphEvents_OnEODragEndEventHandler OnEODragEnd
        {
            // The first handler attached to any event pays for the lookup in Init; every later add
            // until the next release skips it.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the OnEODragEnd slot is filled on this helper. A remove for another
                    // event compares its own slot instead, so it does not select this helper.
                    sinkHelper.m_OnEODragEndDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove of OnEODragEnd can empty the list even when other events once had handlers,
            // as long as all of those were removed earlier.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                // Example: list [OnEODragEnd e] after the other events' handlers
                                // were removed. count 1 matches at pos 0, so the connection point
                                // is released and the next add of any event looks it up again.
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                if (((sinkHelper.m_OnEODragEndDelegate == null) ? false : sinkHelper.m_OnEODragEndDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // When this removal empties the list, the connection point is
                                    // released for every event.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// CaseStatesChange handlers get one sink and one cookie each.
        /// </summary>
        public event GraphEvents_CaseStatesChangeEventHandler CaseStatesChange
        {
            // A new helper and cookie are made per add, so attach and detach counts must balance
            // per delegate before the connection point is released.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: Open h and OnScaleChange k are attached and this add comes third.
                    // The list grows from 2 to 3 helpers, with no Init call.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_CaseStatesChangeDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Detaching here touches only a helper whose CaseStatesChange slot equals value.
            // Nothing else in the list is unadvised.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        // Example: list [CaseStatesChange c] and a remove of c. count 1 passes
                        // this guard, the do-while reads position 0, and the match leads to the
                        // release.
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Matching uses the CaseStatesChange slot only.
                                if (((sinkHelper.m_CaseStatesChangeDelegate == null) ? false : sinkHelper.m_CaseStatesChangeDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        // After this, both fields are null, which is the state a
                                        // new provider starts in, so the next add behaves like the
                                        // first one.
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnToolTipDisplay attaches through the shared connection point.
        /// </summary>
        public event GraphEvents_OnToolTipDisplayEventHandler OnToolTipDisplay
        {
            // This add holds the lock across Init, Advise and the list append, so a concurrent
            // remove sees either the list without this helper or the list with it, never a
            // half-done state.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: a tooltip handler attached while five other helpers are listed adds
                    // a sixth cookie to the same connection point and leaves Init uncalled.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnToolTipDisplayDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove of a tooltip handler that was attached twice detaches only one of the two
            // connections per call.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only the first equal OnToolTipDisplay slot is detached.
                                if (((sinkHelper.m_OnToolTipDisplayDelegate == null) ? false : sinkHelper.m_OnToolTipDisplayDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    // Unadvise is called on the shared connection point with this
                                    // helper's own cookie, so other helpers' connections on that
                                    // point stay in place.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnPointSelect stores its handler in the OnPointSelect slot of a new sink.
        /// </summary>
        public event GraphEvents_OnPointSelectEventHandler OnPointSelect
        {
            // Each OnPointSelect handler gets its own helper, even when the same handler is also
            // attached to another event.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Advise is given the helper itself as the sink to call back, and it returns
                    // the cookie that names this connection.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnPointSelectDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing here compares value with each helper's OnPointSelect delegate in list order
            // and stops at the first equal one.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Sinks for other events have a null OnPointSelect slot and never
                                // match here.
                                if (((sinkHelper.m_OnPointSelectDelegate == null) ? false : sinkHelper.m_OnPointSelectDelegate.Equals(value)))
                                {
                                    // Example: list [OnPointSelect p, OnLegendSelect l] and a
                                    // remove of p. pos 0 matches and count is 2, so l's helper
                                    // keeps the connection point alive.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnScaleChange attaches a separate connection for every handler.
        /// </summary>
        public event GraphEvents_OnScaleChangeEventHandler OnScaleChange
        {
            // Attaching here can be the call that brings the provider out of its empty state. In
            // that case it runs Init before creating the helper.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // The helper is advised before being listed. Under the lock, no remove can
                    // scan the list in between and miss a helper that is already connected.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnScaleChangeDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing a handler that was attached only under another event finds no OnScaleChange
            // slot equal to it and changes nothing.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only the OnScaleChange slot is compared against value.
                                if (((sinkHelper.m_OnScaleChangeDelegate == null) ? false : sinkHelper.m_OnScaleChangeDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // Example: OnScaleChange k was the only handler attached
                                        // to any event. Its removal reaches this line with count
                                        // 1, and the connection point is released.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnCalculateFit2D handlers are kept apart from OnCalculateFit3D handlers, each in its own
        /// sink slot.
        /// </summary>
        public event GraphEvents_OnCalculateFit2DEventHandler OnCalculateFit2D
        {
            // Attaching here adds one entry to the shared list. That entry stays until a remove
            // finds its OnCalculateFit2D slot equal to the removed delegate.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Example: the same delegate f attached to both OnCalculateFit2D and
                    // OnCalculateFit3D gives two helpers, each with its own cookie and only one
                    // slot set.
                    sinkHelper.m_OnCalculateFit2DDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Before the first add and after the last remove this finds a null list, so calling it
            // early or twice has no effect.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only 2D slots are compared, so a delegate attached to
                                // OnCalculateFit3D is not removed here.
                                if (((sinkHelper.m_OnCalculateFit2DDelegate == null) ? false : sinkHelper.m_OnCalculateFit2DDelegate.Equals(value)))
                                {
                                    // Example: list [Fit2D f, Fit3D f] and a remove of f from
                                    // OnCalculateFit2D. pos 0 matches, the list becomes [Fit3D f],
                                    // and f stays attached to the 3D event.
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnCalculateFit3D follows the shared attach pattern.
        /// </summary>
        public event GraphEvents_OnCalculateFit3DEventHandler OnCalculateFit3D
        {
            // Adding here goes through the same lazily obtained connection point that the 2D event
            // uses.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the 3D slot is assigned, so this helper is ignored by a remove of the
                    // same delegate from OnCalculateFit2D.
                    sinkHelper.m_OnCalculateFit3DDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove here scans every listed helper and compares only its 3D slot.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only 3D slots are compared. A delegate attached to
                                // OnCalculateFit2D stays connected.
                                if (((sinkHelper.m_OnCalculateFit3DDelegate == null) ? false : sinkHelper.m_OnCalculateFit3DDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // Example: after the 2D handler f was removed, list [Fit3D
                                        // f] remains. Removing f here has count 1, so the
                                        // connection point is released and both fields are
                                        // cleared.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnLegendSelect attaches through the shared connection point, created on demand.
        /// </summary>
        public event GraphEvents_OnLegendSelectEventHandler OnLegendSelect
        {
            // Attaching a legend handler creates a connection that lasts until a matching
            // OnLegendSelect remove or until whatever teardown Dispose starts.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The helper records value before it is appended, so the next remove that
                    // scans the list can already compare against it.
                    sinkHelper.m_OnLegendSelectDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove walks helpers in attach order, so the oldest equal OnLegendSelect
            // attachment is the one detached.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only the first equal OnLegendSelect slot is detached.
                                if (((sinkHelper.m_OnLegendSelectDelegate == null) ? false : sinkHelper.m_OnLegendSelectDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    // Example: list [OnLegendSelect l, OnLegendSelect l, Open h]
                                    // and a remove of l. Position 0 is removed, leaving
                                    // [OnLegendSelect l, Open h], with two connections still held.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnGroupingSelect stores its handler in its own sink slot.
        /// </summary>
        public event GraphEvents_OnGroupingSelectEventHandler OnGroupingSelect
        {
            // Attaching here follows the shared pattern. The new helper's cookie and delegate are
            // both set before it joins the list.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    // Example: the first attach after a release makes Init run just before this
                    // Advise, so this cookie is the first one issued on the newly found connection
                    // point.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnGroupingSelectDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A remove for OnGroupingSelect stops at its first match and never detaches more than
            // one connection.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Matching uses the OnGroupingSelect slot only.
                                if (((sinkHelper.m_OnGroupingSelectDelegate == null) ? false : sinkHelper.m_OnGroupingSelectDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // This release happens only inside the match branch with
                                        // count 1, so a remove that finds nothing never releases
                                        // the connection point.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// OnReferenceLineMoved attaches a new sink and cookie for every add.
        /// </summary>
        public event GraphEvents_OnReferenceLineMovedEventHandler OnReferenceLineMoved
        {
            // Attaching here adds a new helper and cookie each time, even for a delegate already
            // attached to this event.
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var sinkHelper = new GraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // As with the other events, only the OnReferenceLineMoved slot is assigned on
                    // this helper.
                    sinkHelper.m_OnReferenceLineMovedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing a reference-line handler follows the same path: lock, null check, snapshot
            // of Count, ordered scan, first match only.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        int pos = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var sinkHelper = (GraphEvents_SinkHelper)m_aEventSinkHelpers[pos];
                                // Only OnReferenceLineMoved slots are compared. When the removal
                                // empties the list, the shared connection point is released.
                                if (((sinkHelper.m_OnReferenceLineMovedDelegate == null) ? false : sinkHelper.m_OnReferenceLineMovedDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(pos);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // Example: OnReferenceLineMoved m is the last handler of
                                        // any event. count 1 leads here, so the wrapper is
                                        // released and both fields are set to null, and a later
                                        // add of any event runs Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                pos += 1;
                            }
                            while (pos < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        // The lock is released here on both the removal path and the not-found
                        // path.
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// eventSource must implement IConnectionPointContainer. The cast throws here at
        /// construction, not later on the first add.
        /// </summary>
        public GraphEvents_EventProvider(Object eventSource)
        {
            // Passing false means the reference stops resolving once the source has been
            // finalized.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)eventSource, false);
        }
        
        /// <summary>
        /// Runs Finalize explicitly, then stops the GC from finalizing this object afterwards.
        /// </summary>
        public void Dispose()
        {
            // Dispose reads and writes neither field itself; teardown happens inside
            // ReleaseConnection. If ReleaseConnection throws, the SuppressFinalize call below is
            // never reached and the object stays registered for finalization.
            ReleaseConnection();
            // Skips later finalization, since cleanup has already run through the Finalize call
            // above.
            System.GC.SuppressFinalize(this);
        }
    }
}
