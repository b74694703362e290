/*
 * Bridges one COM source's connection-point events to .NET delegates for the DataMiner event
 * interface. The constructor only records the source weakly. The first add accessor finds the
 * connection point through Init, and each add then calls Advise with a new
 * DataMinerEvents_SinkHelper that holds one handler and the cookie Advise returned. Each remove
 * accessor finds the first helper with an equal delegate for its event, calls Unadvise with that
 * cookie, and, if that helper was the only entry, releases the connection point and clears both
 * shared fields so the next add starts over. All accessors lock on the provider instance, and
 * Dispose runs Finalize through reflection before suppressing finalization.
 */
namespace STATISTICADataMiner {
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    #region STATISTICA.DataMiner (DataMinerEvents)

    #region DataMinerEvents_Sink Helper
    internal sealed partial class DataMinerEvents_EventProvider : DataMinerEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the event source as an IConnectionPointContainer without keeping it alive. Init is
        /// the only code that reads it, through Target.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One DataMinerEvents_SinkHelper for each successful add, across all event kinds, in the
        /// order they were added. It is null before the first add and again after the last helper
        /// is removed. Remove accessors treat null as nothing to do, and add accessors rely on Init
        /// having created it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point found for the event interface. Null means it has not been looked up
        /// yet, or it was released after the last removal. Add accessors test this field, not the
        /// list, to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point on first use and starts an empty helper list. It is called
        /// only from add accessors, with the lock held, while m_ConnectionPoint is null. If the
        /// source has been collected, Target is null and the call through it throws
        /// NullReferenceException, so the add fails and neither field is assigned.
        /// </summary>
        void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            // Identifier of the outgoing interface passed to FindConnectionPoint; it selects which
            // connection point of the source every add accessor uses. Changing it would attach all
            // subscriptions to a different connection point.
            Guid tmpUCGoid = new Guid(0xc9e2a064, 0x3d45, 0x11d4, 0x9f, 0xf4, 0x00, 0xc0, 0x4f, 0xa0, 0xd5, 0x40);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpUCGoid, out tmpConnectionPoint);
            // Assigned only after FindConnectionPoint returns. If the lookup throws,
            // m_ConnectionPoint stays null and the next add runs Init again.
            m_ConnectionPoint = tmpConnectionPoint;
            // Init runs only while m_ConnectionPoint is null, and the remove accessors clear that
            // field together with this list, so replacing the list here does not drop helpers that
            // are still advised.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Subscribes one Open handler. Each call makes its own sink and its own Advise connection,
        /// even when the delegate is already subscribed. Adding the same handler twice therefore
        /// creates two connections with two cookies, and two remove calls are needed to undo them.
        /// </summary>
        public void add_Open(DataMinerEvents_OpenEventHandler A_1)
        {
            try
            {
                // Locks on the provider itself. Every add and remove accessor takes the same lock,
                // so Init, Advise, Unadvise and list changes from different threads never
                // interleave. Other code that locks on this provider object contends with these
                // accessors.
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                // True on the first add, and again after a remove accessor released the last
                // helper.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new sink for each subscription. The helper has a delegate field for every
                // event, but an add accessor fills only its own, which is how the remove accessors
                // tell helpers apart by event.
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                // Advise registers the helper with the source and writes the cookie into tmpBool.
                // If Advise throws, the helper is never added to the list, so nothing is left to
                // remove, and the connection point from Init is kept for later adds.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                // The cookie is the only key Unadvise accepts, so it is stored on the helper
                // before the helper goes into the list the remove accessors search.
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OpenDelegate = A_1;
                // An entry is listed only after Advise succeeded, so every listed helper has a
                // cookie that the remove accessors can pass to Unadvise.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                // Runs whether or not Init or Advise threw, so a failed subscription does not
                // leave the provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first Open subscription whose delegate equals A_1 under Delegate.Equals,
        /// which requires the same method and target. Trace with helpers [Activate, Open O, Open O]
        /// and A_1 = O: the count is 3, and index 0 has no Open delegate, so it is skipped. Index 1
        /// matches and is removed and unadvised, and because 3 &gt; 1 the loop stops with two
        /// helpers left and the connection point kept. A handler that was never added, a null A_1
        /// or an empty provider changes nothing.
        /// </summary>
        public void remove_Open(DataMinerEvents_OpenEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                // Null before the first add and after the last helper was removed. In that case
                // there is nothing to detach, and the method returns without touching the
                // connection point.
                if ((m_aEventSinkHelpers != null))
                {
                    // The count is read once, before any removal. The later > 1 test uses this
                    // starting count, not the count after RemoveAt.
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    // Skips the do-while for an empty but non-null list, which exists after Init
                    // succeeded and the first Advise threw. Without this test the loop body would
                    // read index 0 of an empty list.
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            // Only helpers created by add_Open have m_OpenDelegate set, so helpers
                            // for other events fail the null test before Equals is called. A new
                            // delegate built from the same method and target as the added one
                            // compares equal and matches.
                            if (((tmpSinkHelper.m_OpenDelegate != null) 
                                        && (tmpSinkHelper.m_OpenDelegate.Equals(A_1) == true)))
                            {
                                // The index shift that RemoveAt causes is never seen, because
                                // every path after a match ends the loop with a break.
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                // Unadvise with the stored cookie ends this helper's connection at
                                // the source.
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The starting count is greater than 1 when other helpers, of any
                                // event kind, still use the connection point. Example: with [Open
                                // O, BeforeClose C], removing O checks 2 > 1, so the connection
                                // point stays for C.
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                // Reached only when the list held exactly one helper before this
                                // removal, so the list is now empty. ReleaseComObject drops this
                                // provider's reference to the connection point. Nulling both
                                // fields returns the provider to its state before the first add,
                                // so the next add of any event runs Init.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The weak reference is kept, so a later Init can look up the
                                // connection point again on the same source if the source is still
                                // alive.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // Advances only when the current helper did not match; a match always
                            // leaves the loop through a break.
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                // Releases the lock even if Unadvise or ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Works like the Open subscription but stores the handler in m_ActivateDelegate. Example:
        /// with one Open helper already listed, m_ConnectionPoint is non-null, so Init is skipped
        /// and the list grows to two entries that share one connection point, each with its own
        /// cookie.
        /// </summary>
        public void add_Activate(DataMinerEvents_ActivateEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                // Only this field is set, so remove_Activate can find the helper and every other
                // remove accessor skips it.
                tmpSinkHelper.m_ActivateDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Compares only m_ActivateDelegate. If the same Activate handler was added twice, the scan
        /// stops at the earlier helper, so one call ends one connection. Example: [Activate A,
        /// Activate A] becomes [Activate A] after the first call, and the connection point is kept
        /// because the starting count 2 &gt; 1.
        /// </summary>
        public void remove_Activate(DataMinerEvents_ActivateEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_ActivateDelegate != null) 
                                        && (tmpSinkHelper.m_ActivateDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: with only [Activate A] listed, the count is 1 and index
                                // 0 matches. The test 1 > 1 fails, so the connection point is
                                // released below.
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Deactivate handler through its own sink. After a remove accessor released
        /// the last helper, m_ConnectionPoint is null again. This add then runs Init again, which
        /// does a fresh FindConnectionPoint through the weak reference and creates a new empty list
        /// before Advise.
        /// </summary>
        public void add_Deactivate(DataMinerEvents_DeactivateEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                // Also true if an earlier Init threw before assigning m_ConnectionPoint, so a
                // failed lookup is retried here.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_DeactivateDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans from index 0 upward and stops at the first helper whose m_DeactivateDelegate
        /// equals A_1. Helpers subscribed for other events have this field null and are skipped
        /// before Equals runs.
        /// </summary>
        public void remove_Deactivate(DataMinerEvents_DeactivateEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_DeactivateDelegate != null) 
                                        && (tmpSinkHelper.m_DeactivateDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SelectionChange handler. A null A_1 is not rejected, so Advise still runs
        /// and a helper with a null m_SelectionChangeDelegate is listed. No remove accessor can
        /// match that helper, because each one skips null fields, and the helper still counts
        /// toward the list size the release test uses.
        /// </summary>
        public void add_SelectionChange(DataMinerEvents_SelectionChangeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_SelectionChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with [SelectionChange S, Open O] and A_1 = S: the count is 2 and index 0
        /// matches. S is removed and unadvised, and since 2 &gt; 1 the loop breaks, leaving [Open
        /// O] on the same connection point.
        /// </summary>
        public void remove_SelectionChange(DataMinerEvents_SelectionChangeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_SelectionChangeDelegate != null) 
                                        && (tmpSinkHelper.m_SelectionChangeDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeDoubleClick handler. The lock is taken before the null check, so two
        /// first subscriptions on different threads cannot both run Init and overwrite each other's
        /// list.
        /// </summary>
        public void add_BeforeDoubleClick(DataMinerEvents_BeforeDoubleClickEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeDoubleClickDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with [Open O, Activate A, BeforeDoubleClick D] and A_1 = D: indices 0 and 1 fail
        /// the null test and index 2 matches. Because the starting count 3 &gt; 1, only D's
        /// connection ends.
        /// </summary>
        public void remove_BeforeDoubleClick(DataMinerEvents_BeforeDoubleClickEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            // The non-null test comes first, so Equals is never called on a null
                            // field.
                            if (((tmpSinkHelper.m_BeforeDoubleClickDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeDoubleClickDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeRightClick handler. The helper is added to the list last, after its
        /// cookie and delegate are set, so any helper a remove accessor finds is fully filled in.
        /// </summary>
        public void add_BeforeRightClick(DataMinerEvents_BeforeRightClickEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeRightClickDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A call for a handler that was never added walks the whole list once and returns with the
        /// list and connection point unchanged. Example: with [Open O] and A_1 = R, index 0 is
        /// skipped, the index becomes 1, the test 1 &lt; 1 fails and the loop ends.
        /// </summary>
        public void remove_BeforeRightClick(DataMinerEvents_BeforeRightClickEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeRightClickDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeRightClickDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeClose handler. Helpers are never shared between events, so N
        /// subscriptions across any events mean N Advise connections on one connection point.
        /// </summary>
        public void add_BeforeClose(DataMinerEvents_BeforeCloseEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeCloseDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Whether the connection point is released depends on the total list size, not on how many
        /// BeforeClose handlers remain. With [BeforeClose C, Open O], removing C keeps the
        /// connection point for O. With [BeforeClose C] alone, it is released.
        /// </summary>
        public void remove_BeforeClose(DataMinerEvents_BeforeCloseEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeCloseDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeCloseDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeSave handler. Subscriptions accumulate in one list, so removing and
        /// then re-adding the same handler moves its helper to the end of the list with a new
        /// cookie.
        /// </summary>
        public void add_BeforeSave(DataMinerEvents_BeforeSaveEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeSaveDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After the release branch runs, m_aEventSinkHelpers is null, so a second remove for the
        /// same handler returns at the null check without scanning.
        /// </summary>
        public void remove_BeforeSave(DataMinerEvents_BeforeSaveEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeSaveDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeSaveDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforePrint handler. After Init this accessor does not query the source
        /// again, so the connection point found by the first add serves all later subscriptions
        /// until the list empties.
        /// </summary>
        public void add_BeforePrint(DataMinerEvents_BeforePrintEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforePrintDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with [BeforePrint P1, BeforePrint P2] and A_1 = P2: index 0 holds P1, which is
        /// non-null but not equal, so the index moves to 1. P2 matches, and since 2 &gt; 1 the loop
        /// breaks, leaving [BeforePrint P1].
        /// </summary>
        public void remove_BeforePrint(DataMinerEvents_BeforePrintEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforePrintDelegate != null) 
                                        && (tmpSinkHelper.m_BeforePrintDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnClose handler. An exception from Init or Advise reaches the caller after
        /// the lock is released, and the handler is not subscribed.
        /// </summary>
        public void add_OnClose(DataMinerEvents_OnCloseEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OnCloseDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example of the release path with [OnClose C] and A_1 = C: the count is 1 and index 0
        /// matches, so C is removed and unadvised. The test 1 &gt; 1 fails, so the connection point
        /// is released and both fields are nulled, and the next add of any event calls Init.
        /// </summary>
        public void remove_OnClose(DataMinerEvents_OnCloseEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_OnCloseDelegate != null) 
                                        && (tmpSinkHelper.m_OnCloseDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeAddToWorkbook handler. The list holds each helper, the helper holds
        /// the delegate, and the delegate holds its target, so a subscriber stays reachable until
        /// the matching remove runs.
        /// </summary>
        public void add_BeforeAddToWorkbook(DataMinerEvents_BeforeAddToWorkbookEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeAddToWorkbookDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching compares delegate values, not helper identity. A new delegate built from the
        /// same method and target as the added one detaches it, while a delegate for a different
        /// method or a different target does not match.
        /// </summary>
        public void remove_BeforeAddToWorkbook(DataMinerEvents_BeforeAddToWorkbookEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeAddToWorkbookDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeAddToWorkbookDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeRouteOutput handler. Example from no subscriptions: this call runs
        /// Init, Advise returns a cookie, and the list becomes [BeforeRouteOutput R] with that
        /// cookie, which is the state remove_BeforeRouteOutput needs to undo it.
        /// </summary>
        public void add_BeforeRouteOutput(DataMinerEvents_BeforeRouteOutputEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeRouteOutputDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The remove accessors differ only in the delegate field they compare, so for the same
        /// list they follow the same control flow. A change to the release rule has to be made in
        /// every remove accessor to keep them consistent.
        /// </summary>
        public void remove_BeforeRouteOutput(DataMinerEvents_BeforeRouteOutputEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeRouteOutputDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeRouteOutputDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnAddNode handler. The lock is held across the Advise call into the
        /// source, so another thread's add or remove waits until Advise returns.
        /// </summary>
        public void add_OnAddNode(DataMinerEvents_OnAddNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OnAddNodeDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removals follow list order. With [OnAddNode N (cookie c1), OnAddNode N (cookie c2)], the
        /// first call unadvises c1. The second call unadvises c2 and then releases the connection
        /// point, because the list held one entry when that call started.
        /// </summary>
        public void remove_OnAddNode(DataMinerEvents_OnAddNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_OnAddNodeDelegate != null) 
                                        && (tmpSinkHelper.m_OnAddNodeDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnRemoveNode handler. There is no check for duplicates, so this accessor
        /// never refuses a handler that is already present.
        /// </summary>
        public void add_OnRemoveNode(DataMinerEvents_OnRemoveNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OnRemoveNodeDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first match. RemoveAt shifts the later helpers down by one, so the
        /// remaining helpers keep their order.
        /// </summary>
        public void remove_OnRemoveNode(DataMinerEvents_OnRemoveNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_OnRemoveNodeDelegate != null) 
                                        && (tmpSinkHelper.m_OnRemoveNodeDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnConnectNodes handler. If this add follows a release, the new list starts
        /// empty, so no cookie from the earlier, already unadvised helpers is carried over.
        /// </summary>
        public void add_OnConnectNodes(DataMinerEvents_OnConnectNodesEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OnConnectNodesDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with an empty but non-null list: the count is 0 and the test 0 &lt; 0 fails. The
        /// method returns without touching the connection point, which stays held.
        /// </summary>
        public void remove_OnConnectNodes(DataMinerEvents_OnConnectNodesEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_OnConnectNodesDelegate != null) 
                                        && (tmpSinkHelper.m_OnConnectNodesDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnDisconnectNodes handler. The ArrayList is not synchronized on its own,
        /// so the provider lock is what guards its changes here and in every other accessor.
        /// </summary>
        public void add_OnDisconnectNodes(DataMinerEvents_OnDisconnectNodesEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_OnDisconnectNodesDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Returns without error when nothing matches, so callers cannot tell from this accessor
        /// whether a handler was detached.
        /// </summary>
        public void remove_OnDisconnectNodes(DataMinerEvents_OnDisconnectNodesEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_OnDisconnectNodesDelegate != null) 
                                        && (tmpSinkHelper.m_OnDisconnectNodesDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeExecute handler through a new sink and cookie. The helper's other
        /// delegate fields stay at their defaults, which keeps it invisible to the other remove
        /// accessors.
        /// </summary>
        public void add_BeforeExecute(DataMinerEvents_BeforeExecuteEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeExecuteDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: if a method M was subscribed only through add_AfterExecute, calling this with a
        /// BeforeExecute delegate for M finds no helper whose m_BeforeExecuteDelegate equals it, so
        /// nothing changes. A handler must be removed through the accessor of the event it was
        /// added to.
        /// </summary>
        public void remove_BeforeExecute(DataMinerEvents_BeforeExecuteEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeExecuteDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeExecuteDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterExecute handler. Example: with [BeforeExecute E] listed,
        /// m_ConnectionPoint is non-null, so Init is skipped. The list becomes [BeforeExecute E,
        /// AfterExecute F], both on one connection point with different cookies.
        /// </summary>
        public void add_AfterExecute(DataMinerEvents_AfterExecuteEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_AfterExecuteDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Continuing with [BeforeExecute E, AfterExecute F] and A_1 = F: index 0 is skipped and
        /// index 1 matches. Since the starting count 2 &gt; 1, F's cookie is unadvised and the
        /// connection point stays for E.
        /// </summary>
        public void remove_AfterExecute(DataMinerEvents_AfterExecuteEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_AfterExecuteDelegate != null) 
                                        && (tmpSinkHelper.m_AfterExecuteDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeExecuteNode handler. The cookie is kept on the helper rather than in
        /// a separate table, so the helper is the only record needed to end this connection.
        /// </summary>
        public void add_BeforeExecuteNode(DataMinerEvents_BeforeExecuteNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_BeforeExecuteNodeDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The break after a match ends the scan even if later helpers hold the same
        /// BeforeExecuteNode delegate, so one call ends exactly one connection.
        /// </summary>
        public void remove_BeforeExecuteNode(DataMinerEvents_BeforeExecuteNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_BeforeExecuteNodeDelegate != null) 
                                        && (tmpSinkHelper.m_BeforeExecuteNodeDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterExecuteNode handler. The lock is released in the finally block
        /// whether or not Init, Advise and the list add succeeded.
        /// </summary>
        public void add_AfterExecuteNode(DataMinerEvents_AfterExecuteNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpBool = 0;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tmpSinkHelper = new DataMinerEvents_SinkHelper();
                tmpBool = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpBool);
                tmpSinkHelper.m_dwCookie = tmpBool;
                tmpSinkHelper.m_AfterExecuteNodeDelegate = A_1;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with [AfterExecuteNode X] as the last subscription: the count is 1 and index 0
        /// matches, so X is unadvised and the release branch runs. Afterwards both shared fields
        /// are null, and a later remove for X returns at the null check.
        /// </summary>
        public void remove_AfterExecuteNode(DataMinerEvents_AfterExecuteNodeEventHandler A_1)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                int tmpUBoundi;
                int tmpLBoundi;
                DataMinerEvents_SinkHelper tmpSinkHelper = default(DataMinerEvents_SinkHelper);
                if ((m_aEventSinkHelpers != null))
                {
                    tmpUBoundi = m_aEventSinkHelpers.Count;
                    tmpLBoundi = 0;
                    if ((tmpLBoundi < tmpUBoundi))
                    {
                        do
                        {
                            tmpSinkHelper = ((DataMinerEvents_SinkHelper)(m_aEventSinkHelpers[tmpLBoundi]));
                            if (((tmpSinkHelper.m_AfterExecuteNodeDelegate != null) 
                                        && (tmpSinkHelper.m_AfterExecuteNodeDelegate.Equals(A_1) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpLBoundi);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((tmpUBoundi > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpLBoundi = (tmpLBoundi + 1);
                        }
                        while ((tmpLBoundi < tmpUBoundi));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the event source and casts it to IConnectionPointContainer here. An object that
        /// does not support that interface fails at construction with InvalidCastException rather
        /// than at the first add. No connection point is looked up until the first add accessor
        /// runs.
        /// </summary>
        public DataMinerEvents_EventProvider(object A_1)
        {
            // trackResurrection is false, so Target becomes null as soon as the source is
            // collected, and this provider never keeps the source alive.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }
        
        /// <summary>
        /// Runs the non-public instance Finalize method found on this type through reflection, on
        /// the calling thread and without the accessor lock. SuppressFinalize then stops the
        /// garbage collector from calling it again later. If Finalize throws, Invoke wraps the
        /// exception in TargetInvocationException and the suppression step is skipped.
        /// </summary>
        public void Dispose()
        {
            typeof(DataMinerEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
    #endregion
    
    #endregion
}
