/*
 * Bridges a COM connection point to .NET event handlers, one handler at a time. The constructor
 * only keeps a weak reference to the COM object. The first add_ call runs Init, which looks up the
 * connection point and creates the helper list. Every add_ method then advises a new
 * WorkbookEvents_SinkHelper that carries one delegate and its cookie. Every remove_ method
 * unadvises the matching helper, and when the last helper goes it releases the connection point so
 * a later add_ starts over. All add_ and remove_ methods lock on this, so they share the
 * connection point and list without interleaving.
 */
using System.Runtime.InteropServices;

namespace STATISTICA
{
	internal sealed partial class WorkbookEvents_EventProvider : WorkbookEvents_Event, global::System.IDisposable
	{
		/// <summary>
		/// Weak, so this provider does not keep the COM container alive on its own; Init reads
		/// Target and needs the container to still be reachable at that moment.
		/// </summary>
		private global::System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Holds every advised sink helper for all event kinds together, in subscription order. It
		/// is null until the first add_ and again after the last remove_ has released the
		/// connection.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected; add_ methods test this to decide whether Init must run first.
		/// Within this file it is set and cleared together with the helper list.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only from add_ methods while the lock on this is held. It asks the container for
		/// the connection point of the outgoing interface named by the GUID below and starts a new,
		/// empty helper list.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The bytes are passed by ref to FindConnectionPoint as the interface identifier and
			// are not used anywhere else.
			global::System.Guid guid = new global::System.Guid(new byte[]
			{
				20,
				160,
				226,
				201,
				69,
				61,
				212,
				17,
				159,
				244,
				0,
				192,
				79,
				160,
				213,
				64
			});
			((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
			// Stored before any helper exists, so the Advise call right after Init in the calling
			// add_ has a target.
			this.m_ConnectionPoint = connectionPoint;
			// Replaces any earlier list, so a reconnect after a full teardown starts with no stale
			// helpers.
			this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}

		/// <summary>
		/// Each subscription gets its own sink helper and its own Advise call. Three Open handlers
		/// therefore mean three advised sinks and three cookies, not one sink with a multicast
		/// delegate.
		/// </summary>
		public void add_Open(WorkbookEvents_OpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				// lockTaken turns true only once the monitor is actually held, so the finally
				// block below never exits a lock this call did not take.
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				// Lazy connection: nothing is advised until the first handler of any event kind is
				// added.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				// The connection point returns a cookie that identifies this one advise; it is the
				// only handle remove_ has for undoing it.
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				// Only the Open field is set on this helper. Its other delegate fields stay null,
				// which is what lets the other remove_ methods skip it.
				@__SinkHelper.m_OpenDelegate = A_1;
				// Reached only if Advise succeeded. If Advise throws, the helper is never listed
				// and the finally still releases the lock.
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Finds the first helper whose Open delegate equals A_1, unadvises it and drops it. A
		/// handler that was never added, or a list that is already null, leaves everything
		/// unchanged.
		/// </summary>
		public void remove_Open(WorkbookEvents_OpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					// Captured before any removal. It counts helpers of every event kind, so it
					// tells whether the matched helper is the last one overall.
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so a different delegate
						// instance wrapping the same method on the same object still matches.
						if (m_Helper.m_OpenDelegate != null && m_Helper.m_OpenDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							// The helper leaves the list first and is then disconnected with its
							// saved cookie.
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							// Example: one Open and one Activate handler give Count 2 here, so
							// only the unadvise happens. When the Activate handler is later
							// removed, Count is 1 and the connection is torn down.
							if (Count <= 1)
							{
								// Drops this runtime callable wrapper's reference to the
								// connection point. Nulling both fields next makes the following
								// add_ run Init again.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							// Stops after the first match, so a handler added twice needs two
							// remove calls. This also keeps the loop from indexing past the
							// shortened list.
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern as add_Open, but the helper carries only the Activate delegate. Activate
		/// and Open subscriptions share one connection point and one helper list.
		/// </summary>
		public void add_Activate(WorkbookEvents_ActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				// The same monitor as every other add_ and remove_ method, so an Activate
				// subscription cannot run while another thread tears the connection down.
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_ActivateDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removing an Activate handler can release the shared connection point only when no helper
		/// of any kind remains. Example: two Activate handlers give Count 2 on the first removal
		/// and Count 1 on the second.
		/// </summary>
		public void remove_Activate(WorkbookEvents_ActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// The null check skips helpers created for other events, whose Activate
						// field was never assigned.
						if (m_Helper.m_ActivateDelegate != null && m_Helper.m_ActivateDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a Deactivate handler. If this is the first subscription since construction or since
		/// a full teardown, Init runs here before the helper is advised.
		/// </summary>
		public void add_Deactivate(WorkbookEvents_DeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_DeactivateDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// A null list means nothing is subscribed at all, so this returns without touching the
		/// connection point.
		/// </summary>
		public void remove_Deactivate(WorkbookEvents_DeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_DeactivateDelegate != null && m_Helper.m_DeactivateDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The helper list grows by one per call, even when the same SelectionChanged handler is
		/// passed again.
		/// </summary>
		public void add_SelectionChanged(WorkbookEvents_SelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_SelectionChangedDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// A SelectionChanged handler that was never added walks the whole list, finds no match and
		/// changes nothing.
		/// </summary>
		public void remove_SelectionChanged(WorkbookEvents_SelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_SelectionChangedDelegate != null && m_Helper.m_SelectionChangedDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// After the last handler of any kind was removed, m_ConnectionPoint is null again, so this
		/// call reconnects through Init before advising.
		/// </summary>
		public void add_BeforeRightClick(WorkbookEvents_BeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeRightClickDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// If the same BeforeRightClick handler was added twice, the list holds two helpers for it
		/// and this call unadvises only the earlier one.
		/// </summary>
		public void remove_BeforeRightClick(WorkbookEvents_BeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeRightClickDelegate != null && m_Helper.m_BeforeRightClickDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The BeforeClose delegate is assigned only after Advise returns a cookie, so a listed
		/// helper always has a valid cookie.
		/// </summary>
		public void add_BeforeClose(WorkbookEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeCloseDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The match is unlinked from the list before Unadvise is called, so if Unadvise throws,
		/// the helper is already gone from the list.
		/// </summary>
		public void remove_BeforeClose(WorkbookEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeCloseDelegate != null && m_Helper.m_BeforeCloseDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeSave subscription with its own cookie, independent of any other BeforeSave
		/// handlers already advised.
		/// </summary>
		public void add_BeforeSave(WorkbookEvents_BeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeSaveDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Only one helper is removed per call, even when several helpers hold equal BeforeSave
		/// delegates.
		/// </summary>
		public void remove_BeforeSave(WorkbookEvents_BeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeSaveDelegate != null && m_Helper.m_BeforeSaveDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforePrint handler on the shared connection point, first creating it through
		/// Init if nothing is connected.
		/// </summary>
		public void add_BeforePrint(WorkbookEvents_BeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforePrintDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// When this removes the only remaining helper, both shared fields become null, and any
		/// later remove_ of any kind returns immediately.
		/// </summary>
		public void remove_BeforePrint(WorkbookEvents_BeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforePrintDelegate != null && m_Helper.m_BeforePrintDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds an OnClose handler. The helper list keeps helpers in subscription order, and
		/// remove_ searches from the front.
		/// </summary>
		public void add_OnClose(WorkbookEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_OnCloseDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the earliest OnClose helper whose delegate equals A_1, and disconnects it using
		/// the cookie stored when it was added.
		/// </summary>
		public void remove_OnClose(WorkbookEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_OnCloseDelegate != null && m_Helper.m_OnCloseDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeInsertObject handler on the same lazily created connection point as every
		/// other event kind.
		/// </summary>
		public void add_BeforeInsertObject(WorkbookEvents_BeforeInsertObjectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeInsertObjectDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The Count taken before the loop also bounds the scan; because the loop breaks right
		/// after RemoveAt, it never reads the shortened list.
		/// </summary>
		public void remove_BeforeInsertObject(WorkbookEvents_BeforeInsertObjectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeInsertObjectDelegate != null && m_Helper.m_BeforeInsertObjectDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeMultiItemActivate handler with a separate advise, so removing it later does
		/// not affect other handlers for the same event.
		/// </summary>
		public void add_BeforeMultiItemActivate(WorkbookEvents_BeforeMultiItemActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeMultiItemActivateDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Skips helpers whose BeforeMultiItemActivate field is null, meaning they were created by
		/// a different add_ method.
		/// </summary>
		public void remove_BeforeMultiItemActivate(WorkbookEvents_BeforeMultiItemActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeMultiItemActivateDelegate != null && m_Helper.m_BeforeMultiItemActivateDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeMultiItemDisplay handler. The lock is held across Init, Advise and the list
		/// insert, so no other thread sees a half-registered helper.
		/// </summary>
		public void add_BeforeMultiItemDisplay(WorkbookEvents_BeforeMultiItemDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				WorkbookEvents_SinkHelper @__SinkHelper = new WorkbookEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(@__SinkHelper, out cookie);
				@__SinkHelper.m_dwCookie = cookie;
				@__SinkHelper.m_BeforeMultiItemDisplayDelegate = A_1;
				this.m_aEventSinkHelpers.Add(@__SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same teardown rule as the other remove_ methods: the connection point is released only
		/// when the matched helper was the sole entry left.
		/// </summary>
		public void remove_BeforeMultiItemDisplay(WorkbookEvents_BeforeMultiItemDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int Count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < Count; i++)
					{
						WorkbookEvents_SinkHelper m_Helper = (WorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (m_Helper.m_BeforeMultiItemDisplayDelegate != null && m_Helper.m_BeforeMultiItemDisplayDelegate.Equals(A_1))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(m_Helper.m_dwCookie);
							if (Count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					global::System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Does not connect. The cast throws InvalidCastException if A_1 does not implement
		/// IConnectionPointContainer, so a bad source fails here rather than at the first add_.
		/// </summary>
		public WorkbookEvents_EventProvider(object A_1)
		{
			// The false argument means the reference is not kept through finalization of the
			// target.
			this.m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
		}

		/// <summary>
		/// Delegates cleanup to ReleaseConnection, then tells the runtime not to run a finalizer
		/// for this instance.
		/// </summary>
		public void Dispose()
		{
			ReleaseConnection();
			global::System.GC.SuppressFinalize(this);
		}
	}
}
