/*
 * Connects .NET event handlers for report events to a COM event source that exposes
 * IConnectionPointContainer. The constructor keeps only a weak reference to the source, and the
 * first add_ call runs Init, which looks up the connection point and creates the list of sink
 * helpers. Each add_ call makes a new sink helper, registers it with Advise, stores the returned
 * cookie and one handler in it, and appends it to the shared list. The matching remove_ call takes
 * out the first helper holding an equal handler, calls Unadvise with its cookie, and releases the
 * connection point once that was the last helper of any event type. Every add and remove runs
 * under a lock on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace STATISTICA
{
	internal sealed partial class ReportEvents_EventProvider : ReportEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so this provider does not keep the event source alive; Init reads Target
		/// directly, so the source must still exist when Init runs.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One list for the sink helpers of every event type, one helper per subscription; its
		/// count decides when the connection point is released. It is null before the first
		/// subscription and again after the last one is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until Init runs and again after the last helper is removed; the add_ methods test
		/// this field to decide whether Init is needed.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called from the add_ methods, under the instance lock, only while m_ConnectionPoint is
		/// null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint value = null;
			byte[] b = new byte[16]
			{
				23,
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
			};
			// Guid(byte[]) takes exactly 16 bytes; the resulting ID selects which connection point
			// the container returns.
			Guid riid = new Guid(b);
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out value);
			// A failing HRESULT from FindConnectionPoint surfaces as an exception through interop,
			// so in that case neither this field nor the list is set and a later add_ call runs
			// Init again.
			m_ConnectionPoint = value;
			// The list is created only after the connection point has been found.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes A_1 through its own sink helper and its own COM connection; adding the same
		/// handler twice makes two helpers with two cookies, and two remove_Open calls are then
		/// needed to undo both.
		/// </summary>
		public void add_Open(ReportEvents_OpenEventHandler A_1)
		{
			// lockTaken together with the finally block releases the monitor only if Enter really
			// acquired it, including when Init or Advise throws.
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// The connection point is looked up on the first subscription, or again after the
				// last subscription was removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				// Advise registers the helper as a sink with the COM source and returns a cookie
				// for this connection; if Advise throws, the helper is never added to the list.
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				// The cookie stays with the helper because Unadvise needs it to end exactly this
				// connection.
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				// Only the Open field of this helper is set here, so the helper stands for one
				// subscription of one event.
				reportEvents_SinkHelper.m_OpenDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Undoes one add_Open for an equal handler; delegate equality compares target and method,
		/// so a new delegate built from the same method on the same object matches.
		/// </summary>
		public void remove_Open(ReportEvents_OpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null when nothing was ever subscribed or the connection was released, in which
				// case the call does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// Count taken before any removal; it includes helpers of every event type, not
					// only Open.
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						// Only the Open field is compared, so helpers made for other events are
						// skipped; a null A_1 never matches because Equals(null) returns false.
						if (reportEvents_SinkHelper.m_OpenDelegate != null && (reportEvents_SinkHelper.m_OpenDelegate.Equals((object)A_1) ? true : false))
						{
							// The helper leaves the list before Unadvise, and the loop breaks
							// right afterwards, so the shifted indexes are never read.
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							// num is the count before removal, so num > 1 means at least one
							// helper remains; with one Open and one Activate helper (num = 2),
							// removing Open keeps the connection for Activate.
							if (num > 1)
							{
								break;
							}
							// With num = 1 the list is now empty: the runtime wrapper of the
							// connection point is released and both fields are set to null, so the
							// next add_ call runs Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						// No match at this index; only the first matching helper is ever removed,
						// and later duplicates stay subscribed.
						num2++;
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

		/// <summary>
		/// Same steps as add_Open with the handler stored in the Activate field; the helper joins
		/// the same list, so Open and Activate subscriptions share one connection point.
		/// </summary>
		public void add_Activate(ReportEvents_ActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				// Each subscription makes its own Advise call, so the source holds one sink per
				// handler rather than one per provider.
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_ActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Mirror of remove_Open for the Activate field; removing an Activate handler that was
		/// never added leaves the list and the connection untouched.
		/// </summary>
		public void remove_Activate(ReportEvents_ActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_ActivateDelegate != null && (reportEvents_SinkHelper.m_ActivateDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							// With three helpers (num = 3), removing one leaves two and the
							// connection point stays in use.
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Subscribes a Deactivate handler; because the null check, Init and the list add all run
		/// under the lock, two threads subscribing at once cannot both run Init.
		/// </summary>
		public void add_Deactivate(ReportEvents_DeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_DeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose Deactivate handler equals A_1; the whole search runs
		/// under the lock, so adds on other threads cannot change the list while it is scanned.
		/// </summary>
		public void remove_Deactivate(ReportEvents_DeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_DeactivateDelegate != null && (reportEvents_SinkHelper.m_DeactivateDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Subscribes a SelectionChanged handler with its own helper and cookie.
		/// </summary>
		public void add_SelectionChanged(ReportEvents_SelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A new helper on every call, so no helper is shared between two subscriptions.
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_SelectionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Ends one SelectionChanged subscription; if Unadvise throws, the helper has already left
		/// the list and the exception propagates after the finally block releases the lock.
		/// </summary>
		public void remove_SelectionChanged(ReportEvents_SelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_SelectionChangedDelegate != null && (reportEvents_SinkHelper.m_SelectionChangedDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers a BeforeRightClick handler; the helper is advised first and receives its
		/// handler afterwards, all inside the lock.
		/// </summary>
		public void add_BeforeRightClick(ReportEvents_BeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_BeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeRightClick subscription; when it was the only helper, the provider
		/// returns to its unconnected state with both fields null.
		/// </summary>
		public void remove_BeforeRightClick(ReportEvents_BeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_BeforeRightClickDelegate != null && (reportEvents_SinkHelper.m_BeforeRightClickDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers a BeforeClose handler in the shared helper list.
		/// </summary>
		public void add_BeforeClose(ReportEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_BeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeClose subscription; when no helper holds an equal BeforeClose handler,
		/// the loop runs to the end and nothing changes.
		/// </summary>
		public void remove_BeforeClose(ReportEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_BeforeCloseDelegate != null && (reportEvents_SinkHelper.m_BeforeCloseDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Subscribes a BeforeSave handler; if Init fails, the exception leaves this method,
		/// m_ConnectionPoint stays null, and the next add_ call tries Init again.
		/// </summary>
		public void add_BeforeSave(ReportEvents_BeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_BeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeSave subscription by handler equality; the loop bound can stay fixed
		/// at the starting count because the loop stops at the first removal.
		/// </summary>
		public void remove_BeforeSave(ReportEvents_BeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_BeforeSaveDelegate != null && (reportEvents_SinkHelper.m_BeforeSaveDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers a BeforePrint handler; the cookie from Advise is written into the helper
		/// before the helper enters the list.
		/// </summary>
		public void add_BeforePrint(ReportEvents_BeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_BeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first BeforePrint helper equal to A_1 and ends its connection with the
		/// stored cookie.
		/// </summary>
		public void remove_BeforePrint(ReportEvents_BeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_BeforePrintDelegate != null && (reportEvents_SinkHelper.m_BeforePrintDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers an OnClose handler; the connection point found by Init serves this event and
		/// all the others.
		/// </summary>
		public void add_OnClose(ReportEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_OnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// With OnClose, OnClose (same handler) and Open in the list, one call removes only the
		/// first OnClose helper, and since num = 3 the connection stays.
		/// </summary>
		public void remove_OnClose(ReportEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_OnCloseDelegate != null && (reportEvents_SinkHelper.m_OnCloseDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers a BeforeAddToWorkbook handler with its own helper and cookie.
		/// </summary>
		public void add_BeforeAddToWorkbook(ReportEvents_BeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_BeforeAddToWorkbookDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeAddToWorkbook subscription; its Unadvise call goes to the same
		/// connection point that advised it.
		/// </summary>
		public void remove_BeforeAddToWorkbook(ReportEvents_BeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_BeforeAddToWorkbookDelegate != null && (reportEvents_SinkHelper.m_BeforeAddToWorkbookDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers an EnterpriseLoad handler; a new helper and a new connection per call.
		/// </summary>
		public void add_EnterpriseLoad(ReportEvents_EnterpriseLoadEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_EnterpriseLoadDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first EnterpriseLoad helper whose handler equals A_1; releasing the
		/// connection happens only when that helper was the last one of any kind.
		/// </summary>
		public void remove_EnterpriseLoad(ReportEvents_EnterpriseLoadEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_EnterpriseLoadDelegate != null && (reportEvents_SinkHelper.m_EnterpriseLoadDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers an EnterpriseAfterInsert handler in the shared list.
		/// </summary>
		public void add_EnterpriseAfterInsert(ReportEvents_EnterpriseAfterInsertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_EnterpriseAfterInsertDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one EnterpriseAfterInsert subscription; other helpers keep their indexes
		/// relative order after RemoveAt.
		/// </summary>
		public void remove_EnterpriseAfterInsert(ReportEvents_EnterpriseAfterInsertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_EnterpriseAfterInsertDelegate != null && (reportEvents_SinkHelper.m_EnterpriseAfterInsertDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers an EnterpriseBeforeOutput handler; if Advise throws, the connection point
		/// stays set but no helper is added.
		/// </summary>
		public void add_EnterpriseBeforeOutput(ReportEvents_EnterpriseBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_EnterpriseBeforeOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one EnterpriseBeforeOutput subscription; a list that was emptied and set to null
		/// makes this a no-op.
		/// </summary>
		public void remove_EnterpriseBeforeOutput(ReportEvents_EnterpriseBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_EnterpriseBeforeOutputDelegate != null && (reportEvents_SinkHelper.m_EnterpriseBeforeOutputDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// Registers an EnterpriseAfterOutput handler with its own helper and cookie.
		/// </summary>
		public void add_EnterpriseAfterOutput(ReportEvents_EnterpriseAfterOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ReportEvents_SinkHelper reportEvents_SinkHelper = new ReportEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(reportEvents_SinkHelper, out dwCookie);
				reportEvents_SinkHelper.m_dwCookie = dwCookie;
				reportEvents_SinkHelper.m_EnterpriseAfterOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(reportEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one EnterpriseAfterOutput subscription following the same first-match,
		/// last-helper-releases rule as the other remove_ methods.
		/// </summary>
		public void remove_EnterpriseAfterOutput(ReportEvents_EnterpriseAfterOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					while (num2 < num)
					{
						ReportEvents_SinkHelper reportEvents_SinkHelper = (ReportEvents_SinkHelper)m_aEventSinkHelpers[num2];
						if (reportEvents_SinkHelper.m_EnterpriseAfterOutputDelegate != null && (reportEvents_SinkHelper.m_EnterpriseAfterOutputDelegate.Equals((object)A_1) ? true : false))
						{
							m_aEventSinkHelpers.RemoveAt(num2);
							m_ConnectionPoint.Unadvise(reportEvents_SinkHelper.m_dwCookie);
							if (num > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						num2++;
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

		/// <summary>
		/// A_1 must implement IConnectionPointContainer, or the cast throws InvalidCastException;
		/// no connection is made until the first add_ call.
		/// </summary>
		public ReportEvents_EventProvider(object A_1)
		{
			m_aEventSinkHelpers = null;
			m_ConnectionPoint = null;
			// false gives a short weak reference, which stops tracking the object once it is
			// finalized.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
		}

		public void Dispose()
		{
			ReleaseConnection();
			// Tells the garbage collector to skip finalization of this object, since Dispose has
			// already called ReleaseConnection.
			GC.SuppressFinalize(this);
		}
	}
}
