/*
 * Turns run-status notifications from a COM monitor object into .NET events, and declares the COM
 * types, enums and constants used to talk to that object. MonitorRunStatusEvents_EventProvider
 * wraps an object that must implement IConnectionPointContainer. When the first handler is added,
 * it looks up the connection point for the event interface. For each handler added, it creates a
 * MonitorRunStatusEvents_SinkHelper, advises it to COM and keeps it in a list, and the helper
 * later forwards each COM callback to the one delegate it holds. Removing a handler unadvises its
 * helper, and removing the last one releases the connection point so that a later add starts again
 * from Init.
 */
namespace SWLMonitorService
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// FHidden keeps this type out of type-library browsing, and ClassInterfaceType.None stops the
    /// runtime from generating a class interface, so COM reaches the sink only through the
    /// MonitorRunStatusEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class MonitorRunStatusEvents_SinkHelper : MonitorRunStatusEvents
    {
        /// <summary>
        /// The provider sets exactly one of these six delegate fields per helper, so a helper
        /// created for OnStart leaves the other five null and ignores those callbacks. The fields
        /// are public so that the provider's add and remove accessors can assign and compare them
        /// directly.
        /// </summary>
        public MonitorRunStatusEvents_OnStartEventHandler m_OnStartDelegate;
        public MonitorRunStatusEvents_OnEndEventHandler m_OnEndDelegate;
        public MonitorRunStatusEvents_OnErrorEventHandler m_OnErrorDelegate;
        public MonitorRunStatusEvents_OnStartUpdatingEventHandler m_OnStartUpdatingDelegate;
        public MonitorRunStatusEvents_OnEndUpdatingEventHandler m_OnEndUpdatingDelegate;
        public MonitorRunStatusEvents_OnCancelledEventHandler m_OnCancelledDelegate;
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise for this helper; remove passes it
        /// to Unadvise, and that cookie is what identifies this sink to the connection point.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by COM through the sink interface; when this helper was created for a different
        /// event, the delegate is null and the call does nothing.
        /// </summary>
        public void OnStart()
        {
            if (this.m_OnStartDelegate != null)
            {
                this.m_OnStartDelegate();
            }
        }

        public void OnEnd()
        {
            if (this.m_OnEndDelegate != null)
            {
                this.m_OnEndDelegate();
            }
        }

        /// <summary>
        /// The error text from COM arrives as A_1 and is passed to the handler unchanged; this
        /// method itself neither checks nor rewrites it.
        /// </summary>
        public void OnError(string A_1)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(A_1);
            }
        }

        public void OnStartUpdating()
        {
            if (this.m_OnStartUpdatingDelegate != null)
            {
                this.m_OnStartUpdatingDelegate();
            }
        }

        public void OnEndUpdating()
        {
            if (this.m_OnEndUpdatingDelegate != null)
            {
                this.m_OnEndUpdatingDelegate();
            }
        }

        public void OnCancelled()
        {
            if (this.m_OnCancelledDelegate != null)
            {
                this.m_OnCancelledDelegate();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. Each one starts with no handler
        /// and cookie zero, and the provider fills in both right after Advise succeeds.
        /// </summary>
        internal MonitorRunStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStartDelegate = null;
            this.m_OnEndDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m_OnStartUpdatingDelegate = null;
            this.m_OnEndUpdatingDelegate = null;
            this.m_OnCancelledDelegate = null;
        }
    }

    internal sealed partial class MonitorRunStatusEvents_EventProvider : MonitorRunStatusEvents_Event, IDisposable
    {
        /// <summary>
        /// The container is held through a weak reference, so the provider does not keep the COM
        /// object alive on its own. Init therefore needs the target to still be reachable when the
        /// first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. It is null before
        /// Init and again after the last handler is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null exactly while the list is live. Each add accessor tests this field to decide
        /// whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the event interface identified by the
        /// byte-built GUID and creates an empty helper list. It is called only from add accessors,
        /// under the provider's lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint point = null;
            Guid riid = new Guid(new byte[] { 0x87, 140, 0xc6, 0x86, 210, 0xf2, 0xd4, 0x11, 0x9a, 0xd8, 0, 0xb0, 0xd0, 0x75, 0x94, 0x67 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
            // Storing the point before any Advise call matters, because the add accessor that
            // called Init uses this field right after Init returns.
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each of the six events repeats the same add and remove pattern and differs only in which
        /// helper delegate field it sets and compares. A change to one accessor pair usually has to
        /// be made in all six.
        /// </summary>
        public event MonitorRunStatusEvents_OnStartEventHandler OnStart
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    // Locking on this serializes all add and remove calls across every event, so
                    // Init, the list and the connection point are never changed by two threads at
                    // once. The lockTaken flag makes the finally block release the lock only if
                    // Enter actually took it.
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A new helper is created and advised for every handler, even the same
                    // delegate added twice. Adding one handler twice therefore gives two COM
                    // subscriptions and two calls per event.
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Advise throws, the helper is never recorded and the exception passes
                    // through the finally block, which still releases the lock. The list is left
                    // as it was.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The delegate is assigned after Advise returns. A callback arriving in
                    // between would find it null and be skipped.
                    helper.m_OnStartDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // A null list means no handler is subscribed, or all were removed, so removing
                    // does nothing and does not throw.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The count is taken before the loop and before RemoveAt. Later it tells
                        // whether the removed helper was the last one: a count of 1 here means the
                        // list is empty after removal.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Delegate equality compares target and method, so removal works
                                // with a new delegate built from the same method and instance.
                                // Only the first matching helper is removed; if the same handler
                                // was added twice, the second subscription stays.
                                if ((helper.m_OnStartDelegate != null) && helper.m_OnStartDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise uses the stored cookie to cut only this helper's
                                    // subscription; other helpers on the same connection point
                                    // keep receiving calls.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example: with two OnStart handlers, removing one sees count
                                    // 2 and keeps the connection point; removing the other then
                                    // sees count 1, releases the COM connection point and nulls
                                    // both fields, so the next add runs Init again.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                // When no helper matches, the index reaches count and the loop
                                // stops with nothing changed. Removing a handler that was never
                                // added is silently ignored.
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// Same subscription mechanics as OnStart, keyed on the helper's m_OnEndDelegate field.
        /// </summary>
        public event MonitorRunStatusEvents_OnEndEventHandler OnEnd
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnEndDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Only helpers whose OnEnd slot is set can match here; helpers for
                                // other events have null in this field and are skipped.
                                if ((helper.m_OnEndDelegate != null) && helper.m_OnEndDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // The last-handler check counts helpers of every event, not
                                    // only OnEnd ones, so the connection point is released only
                                    // when no event has any subscriber left.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// Same pattern as OnStart, but the handler takes the error string that the sink forwards
        /// from COM.
        /// </summary>
        public event MonitorRunStatusEvents_OnErrorEventHandler OnError
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Matches on m_OnErrorDelegate only, so an OnError handler cannot
                                // remove a subscription made through another event.
                                if ((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// Same pattern, stored in and matched on m_OnStartUpdatingDelegate.
        /// </summary>
        public event MonitorRunStatusEvents_OnStartUpdatingEventHandler OnStartUpdating
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnStartUpdatingDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnStartUpdatingDelegate != null) && helper.m_OnStartUpdatingDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// Same pattern, stored in and matched on m_OnEndUpdatingDelegate.
        /// </summary>
        public event MonitorRunStatusEvents_OnEndUpdatingEventHandler OnEndUpdating
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnEndUpdatingDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnEndUpdatingDelegate != null) && helper.m_OnEndUpdatingDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// Same pattern, stored in and matched on m_OnCancelledDelegate.
        /// </summary>
        public event MonitorRunStatusEvents_OnCancelledEventHandler OnCancelled
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    MonitorRunStatusEvents_SinkHelper helper = new MonitorRunStatusEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnCancelledDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                MonitorRunStatusEvents_SinkHelper helper = (MonitorRunStatusEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((helper.m_OnCancelledDelegate != null) && helper.m_OnCancelledDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                if (++index >= count)
                                {
                                    break;
                                }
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

        /// <summary>
        /// The cast makes construction fail at once with InvalidCastException if A_1 does not
        /// implement IConnectionPointContainer. Nothing is looked up yet; connection-point
        /// discovery waits for the first handler. The false argument makes this a short weak
        /// reference.
        /// </summary>
        public MonitorRunStatusEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) A_1, false);
        }

        /// <summary>
        /// C# cannot call Finalize by name, so the method is fetched from object through reflection
        /// and invoked on this; reflection dispatches the virtual call to the most derived
        /// override. SuppressFinalize then stops the garbage collector from running that
        /// finalization a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport with FCanCreate and a class GUID makes this a runtime-implemented coclass.
    /// Constructing it creates the registered COM object, and every call goes through the
    /// interfaces it lists.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("6AC9058F-F2D2-11D4-9AD8-00B0D0759467")]
    public class CriteriaOptionsClass : _CriteriaOptions, CriteriaOptions
    {
        /// <summary>
        /// Reads the entry at Index as two VARIANTs returned through out parameters, one for the
        /// name and one for the value. UnmanagedType.Struct maps each object to a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void Value([In] int Index, [MarshalAs(UnmanagedType.Struct)] out object Name, [MarshalAs(UnmanagedType.Struct)] out object Value);
        /// <summary>
        /// Adds a name and value pair, each passed in as a VARIANT. The extern body means the
        /// runtime forwards the call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
    }

    /// <summary>
    /// Explicit values pin each name to the number the COM side receives, so reordering or
    /// inserting members must keep these numbers.
    /// </summary>
    public enum DateTimeCriteriaType
    {
        swcNoDateTime = 0,
        swcNoInitial = 1,
        swcToday = 2,
        swcThisweek = 3,
        swcThisMonth = 4,
        swcThisQuarter = 5,
        swcRange = 6,
        swcFixedRange = 7,
        swcYesterday = 8,
        swcLastWeek = 9,
        swcLastMonth = 10,
        swcLastQuarter = 11,
        swcThisYear = 12,
        swcLastYear = 13
    }

    /// <summary>
    /// Units run in increasing size from seconds to years. The explicit numbers, not the
    /// declaration order, are what cross the COM boundary.
    /// </summary>
    public enum DateTimeUnit
    {
        swcSecond = 0,
        swcMinute = 1,
        swcHour = 2,
        swcDay = 3,
        swcWeek = 4,
        swcMonth = 5,
        swcQuarter = 6,
        swcYear = 7
    }

    /// <summary>
    /// A dual interface reachable both through its vtable and through IDispatch by DispId, so the
    /// DispIds must stay as declared.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86C69000-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExtColumnCriteriaList : IEnumerable
    {
        [DispId(0x60020000)]
        string QueryName { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020001)]
        string ColumnName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        /// <summary>
        /// DispId 0 makes this indexer the default member of the COM interface, and the item comes
        /// back as an ExtCriteria interface pointer.
        /// </summary>
        [DispId(0)]
        ExtCriteria this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// DispId -4 is the standard new-enumerator member. The EnumeratorToEnumVariantMarshaler
        /// turns the COM enumerator into an IEnumerator so foreach works; new hides
        /// IEnumerable.GetEnumerator so this marshaled version is the one called, and FRestricted
        /// keeps it out of scripting views.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Passes the criteria object to COM as an interface pointer; the list's contents are kept
        /// by the COM object, not in .NET.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ExtCriteria Criteria);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void RemoveAll();
    }

    /// <summary>
    /// Read-only dual collection: count, default indexer and a marshaled enumerator, with the same
    /// DispId 0 and -4 roles as in ExtColumnCriteriaList.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86C68C8C-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExtColumns : IEnumerable
    {
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; }
        [DispId(0)]
        ExtColumn this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A cursor-style interface with a bool-returning MoveNext and a string Value property, both
    /// forwarded to COM by DispId rather than through IEnumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86C68C8F-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExtListOfValue
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool MoveNext();
        /// <summary>
        /// The string arrives as a BSTR and is converted to a .NET string by the marshaler.
        /// </summary>
        [DispId(0x60020001)]
        string Value { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Three explicitly numbered members; the numbers are what the COM side receives.
    /// </summary>
    public enum ApplicationSourceType
    {
        swcAppSrc_UserSupplied = 0,
        swcAppSrc_ROT = 1,
        swcAppSrc_CreatedNew = 2
    }

    /// <summary>
    /// The negative values fit a signed 32-bit int, so each constant can be compared directly with
    /// an int error code; the explicit values must be kept exactly as they are.
    /// </summary>
    public enum ExceptionConstant
    {
        swc_E_DIFFERENT_DB = -1610350557,
        swc_E_DIFFERENT_USER = -1610350556,
        swc_SPC_E_OBJ_NOT_FOUND = -1610350559
    }
}
