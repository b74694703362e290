/*
 * Connects managed event handlers to a COM object's workbook event source through the standard
 * connection-point mechanism. The constructor stores the object as an IConnectionPointContainer,
 * and nothing is looked up until the first add_ call runs Init. Init finds the connection point
 * and creates the list of sink helpers. Each add_ method registers one new
 * WorkbookEvents_SinkHelper with Advise and keeps its cookie. Each remove_ method finds the
 * matching helper and calls Unadvise with that cookie, and it releases the connection point once
 * the last helper is gone. All add and remove work happens under a lock on the provider instance,
 * and m_ConnectionPoint being null is the signal to reinitialize.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class WorkbookEvents_EventProvider : STATISTICA.WorkbookEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, which may run again after every full
        /// teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One WorkbookEvents_SinkHelper per successful add call, in the order they were added. It
        /// is null until the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no connection exists; every add method checks it to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from add methods, inside the lock, when m_ConnectionPoint is null. It asks the
        /// container for the connection point of the event interface whose id is held in tmp_guid,
        /// then starts an empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp_guid = new System.Guid(new byte[] {0x14,0xa0,0xe2,0xc9,
                0x45,0x3d,0xd4,0x11,0x9f,0xf4,0x0,0xc0,0x4f,0xa0,0xd5,0x40});
            // Through the ComTypes interface a failing HRESULT surfaces as an exception, so on
            // failure m_ConnectionPoint stays null and the helper list is not replaced.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = (IConnectionPoint) pCP;
            // A new list is needed here because the last successful remove sets the field to null.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call gets its own sink and its own Advise, so subscribing two Open handlers
        /// produces two helpers with two separate cookies rather than one combined delegate.
        /// </summary>
        public void add_Open(STATISTICA.WorkbookEvents_OpenEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			// Locking serializes the null check, Init and the list update, so two threads adding
			// handlers at once cannot both run Init on the same provider.
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				// Advise runs before the helper is stored, so if it throws, nothing is added to
				// the list and a later remove has no cookie to unadvise.
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				// The cookie is the only handle Unadvise accepts, so each helper must keep the
				// value that its own Advise returned.
				EventSink.m_dwCookie = cookie;
				EventSink.m_OpenDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Removes at most one subscription, the first helper whose Open delegate equals a. If a
        /// was never added, or the list is null, the call does nothing.
        /// </summary>
        public void remove_Open(STATISTICA.WorkbookEvents_OpenEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				// The list is null both before any add and after a full teardown, so this check
				// turns those cases into a no-op.
				if (m_aEventSinkHelpers != null)
				{
					// count is the size before RemoveAt, so the test count == 1 below means the
					// list has just become empty. The loop breaks right after a removal, so this
					// stale bound is never used to index the list again.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Each helper has only the delegate for the event it was created for, and
						// the null check skips helpers made by other add methods. Delegate Equals
						// compares target and method, so a freshly built delegate over the same
						// object and method still matches.
						if ((helper.m_OpenDelegate != null) && ((helper.m_OpenDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise runs after the list removal, using the cookie saved at add
							// time.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// For example, with one Open and one Activate handler, count is 2.
							// Removing Open leaves the connection in place. A later removal of
							// Activate sees count 1 and tears the connection down.
							if (count == 1)
							{
								// Both fields are cleared together so the next add, finding
								// m_ConnectionPoint null, runs Init and rebuilds the connection
								// and the list.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// With duplicate registrations only the earliest match is removed, so
							// a handler added twice needs two remove calls.
							break;
						}
					}
				}
			}
		}
	

        /// <summary>
        /// Follows the same Advise-then-record sequence as add_Open but fills m_ActivateDelegate.
        /// The sink is therefore matched only by remove_Activate.
        /// </summary>
        public void add_Activate(STATISTICA.WorkbookEvents_ActivateEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_ActivateDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Matches only helpers created by add_Activate. The last removal of any event kind
        /// releases the shared connection.
        /// </summary>
        public void remove_Activate(STATISTICA.WorkbookEvents_ActivateEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_ActivateDelegate != null) && ((helper.m_ActivateDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Registers a separate sink whose only delegate is the Deactivate handler. The first add
        /// after a teardown reconnects through Init.
        /// </summary>
        public void add_Deactivate(STATISTICA.WorkbookEvents_DeactivateEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_DeactivateDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Searches for the first helper whose Deactivate delegate equals a and unadvises it.
        /// Helpers for other events are left registered.
        /// </summary>
        public void remove_Deactivate(STATISTICA.WorkbookEvents_DeactivateEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_DeactivateDelegate != null) && ((helper.m_DeactivateDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// SelectionChanged handlers share the same connection point and helper list as every other
        /// event in this provider.
        /// </summary>
        public void add_SelectionChanged(STATISTICA.WorkbookEvents_SelectionChangedEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_SelectionChangedDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// A SelectionChanged handler that was never added leaves both the list and the connection
        /// unchanged.
        /// </summary>
        public void remove_SelectionChanged(STATISTICA.WorkbookEvents_SelectionChangedEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_SelectionChangedDelegate != null) && ((helper.m_SelectionChangedDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Stores the BeforeRightClick delegate on a fresh helper after Advise has returned its
        /// cookie.
        /// </summary>
        public void add_BeforeRightClick(STATISTICA.WorkbookEvents_BeforeRightClickEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeRightClickDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// count == 1 here depends on the total number of helpers of every event kind, not only
        /// BeforeRightClick ones.
        /// </summary>
        public void remove_BeforeRightClick(STATISTICA.WorkbookEvents_BeforeRightClickEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeRightClickDelegate != null) && ((helper.m_BeforeRightClickDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Adding the same BeforeClose handler twice creates two sinks and two cookies.
        /// </summary>
        public void add_BeforeClose(STATISTICA.WorkbookEvents_BeforeCloseEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeCloseDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Unadvises the sink for the first BeforeClose helper whose delegate equals a, and
        /// releases the connection if no helpers remain.
        /// </summary>
        public void remove_BeforeClose(STATISTICA.WorkbookEvents_BeforeCloseEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeCloseDelegate != null) && ((helper.m_BeforeCloseDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// A BeforeSave subscription may trigger Init if every earlier handler has already been
        /// removed.
        /// </summary>
        public void add_BeforeSave(STATISTICA.WorkbookEvents_BeforeSaveEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeSaveDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// When the list is null, no connection exists and the call returns without touching
        /// m_ConnectionPoint.
        /// </summary>
        public void remove_BeforeSave(STATISTICA.WorkbookEvents_BeforeSaveEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeSaveDelegate != null) && ((helper.m_BeforeSaveDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Wires a BeforePrint handler in the same way, keeping its cookie on the helper.
        /// </summary>
        public void add_BeforePrint(STATISTICA.WorkbookEvents_BeforePrintEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforePrintDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// The removal order, list first and then Unadvise, matches that of every other remove
        /// method.
        /// </summary>
        public void remove_BeforePrint(STATISTICA.WorkbookEvents_BeforePrintEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforePrintDelegate != null) && ((helper.m_BeforePrintDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// The OnClose handler gets its own sink, independent of any BeforeClose subscription.
        /// </summary>
        public void add_OnClose(STATISTICA.WorkbookEvents_OnCloseEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_OnCloseDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Only helpers with a non-null m_OnCloseDelegate are compared, so BeforeClose helpers are
        /// never matched here.
        /// </summary>
        public void remove_OnClose(STATISTICA.WorkbookEvents_OnCloseEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_OnCloseDelegate != null) && ((helper.m_OnCloseDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Registers a BeforeInsertObject sink under the same lock used by all the add and remove
        /// methods.
        /// </summary>
        public void add_BeforeInsertObject(STATISTICA.WorkbookEvents_BeforeInsertObjectEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeInsertObjectDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Removes a single BeforeInsertObject subscription and tears down the connection only when
        /// it was the last helper of any kind.
        /// </summary>
        public void remove_BeforeInsertObject(STATISTICA.WorkbookEvents_BeforeInsertObjectEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeInsertObjectDelegate != null) && ((helper.m_BeforeInsertObjectDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// The BeforeMultiItemActivate delegate is the only delegate set on the new helper.
        /// </summary>
        public void add_BeforeMultiItemActivate(STATISTICA.WorkbookEvents_BeforeMultiItemActivateEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeMultiItemActivateDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// The first equal BeforeMultiItemActivate delegate in list order is the one that is
        /// unadvised.
        /// </summary>
        public void remove_BeforeMultiItemActivate(STATISTICA.WorkbookEvents_BeforeMultiItemActivateEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeMultiItemActivateDelegate != null) && ((helper.m_BeforeMultiItemActivateDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Adds a BeforeMultiItemDisplay handler, reconnecting through Init if m_ConnectionPoint is
        /// null.
        /// </summary>
        public void add_BeforeMultiItemDisplay(STATISTICA.WorkbookEvents_BeforeMultiItemDisplayEventHandler a)
        {
			WorkbookEvents_SinkHelper EventSink = null;

			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					Init();
				}
				int cookie = 0;
				EventSink = new WorkbookEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_BeforeMultiItemDisplayDelegate = a;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}

        /// <summary>
        /// Matches BeforeMultiItemDisplay helpers only, and like the other remove methods it stops
        /// after the first match.
        /// </summary>
        public void remove_BeforeMultiItemDisplay(STATISTICA.WorkbookEvents_BeforeMultiItemDisplayEventHandler a)
        {
			WorkbookEvents_SinkHelper helper = null;

			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						helper = (WorkbookEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ((helper.m_BeforeMultiItemDisplayDelegate != null) && ((helper.m_BeforeMultiItemDisplayDelegate.Equals(a) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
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
        /// Makes no COM call. The connection point is looked up lazily on the first subscription.
        /// </summary>
        public WorkbookEvents_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException if pContainer does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
        }

        /// <summary>
        /// Runs Finalize directly, then GC.SuppressFinalize tells the runtime not to call the
        /// finalizer again for this object.
        /// </summary>
        public void Dispose()
        {
            Finalize(); System.GC.SuppressFinalize(this);
        }
    }
}
