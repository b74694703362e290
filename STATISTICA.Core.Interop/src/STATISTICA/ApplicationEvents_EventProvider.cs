/*
 * Connects .NET delegates to the COM connection-point events of a container object. Each add_
 * method takes the instance lock and, on first use, calls Init to find the connection point. It
 * then advises a new ApplicationEvents_SinkHelper, stores the returned cookie and the handler on
 * that helper, and appends the helper to a shared list. Each remove_ method looks in that list for
 * the first helper whose slot for the same event equals the handler and unadvises it by its
 * cookie. If that helper was the last one for any event, the remove also releases the connection
 * point, so the next add starts again from Init. The container is held only through a weak
 * reference, and Dispose passes teardown to ReleaseConnection.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace STATISTICA
{
	internal sealed partial class ApplicationEvents_EventProvider : ApplicationEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak handle to the object that supplies connection points. The constructor creates it
		/// with trackResurrection false, and only Init reads it, so this provider never keeps that
		/// object alive on its own.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Holds one ApplicationEvents_SinkHelper per subscription, for every event kind, in the
		/// order they were added. It is null before the first add and again after the last remove.
		/// Its Count before a removal decides when the connection point is let go.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Connection point found by Init and used for every Advise and Unadvise. Null means no
		/// subscription is live, and that is how the add methods know to call Init again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Resolves the connection point and starts an empty helper list. It is called only from
		/// the add methods while they hold the instance lock, and only when m_ConnectionPoint is
		/// null, so it runs once per stretch of live subscriptions. It needs the weakly held
		/// container to still be alive, because it uses the Target directly.
		/// </summary>
		private void Init()
		{
			// Filled by FindConnectionPoint through the out parameter below; the initial null is
			// only there for definite assignment.
			IConnectionPoint pCP = null;
			// These 16 bytes form the interface id passed to FindConnectionPoint. Every sink
			// advised later attaches to the connection point found for this id, so changing it
			// moves every handler to a different event interface.
			Guid iID = new Guid(new byte[16]
			{
				1, 160, 226, 201, 69, 61, 212, 17, 159, 244,
				0, 192, 79, 160, 213, 64
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iID, out pCP);
			// Set before the list, so the two fields become non-null together. If
			// FindConnectionPoint throws, neither field is assigned and the next add runs Init
			// again.
			m_ConnectionPoint = (IConnectionPoint)pCP;
			// A new list is created each time, because the remove methods set the old one to null
			// when the last helper goes.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes a handler to OnInit by giving it its own sink on the connection point. The
		/// helper is advised first, then tagged with the returned cookie and the handler, then
		/// added to the list. Every add method below follows these same steps and differs only in
		/// which delegate slot it fills.
		/// </summary>
		public void add_OnInit(ApplicationEvents_OnInitEventHandler A_1)
		{
			// lockTaken starts false and is set by Monitor.Enter only once the lock is held. The
			// finally block therefore exits the monitor only when it was really acquired.
			bool lockTaken = false;
			try
			{
				// The provider instance itself is the lock shared by every add and remove method,
				// so list edits, Init and the Advise and Unadvise calls never interleave between
				// threads.
				Monitor.Enter(this, ref lockTaken);
				// Null here means either no add has run yet or the last remove released the
				// connection point. Both cases need a fresh Init before Advise can be called.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// Each handler gets its own helper, so two handlers on OnInit produce two
				// independent connections with two different cookies.
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				// The cookie returned by Advise is the only key Unadvise accepts, so it must be
				// kept on the helper. If Advise throws, the helper never reaches the list and the
				// finally still frees the lock.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				// Only this one delegate slot is set; every other event slot on the helper stays
				// null. That null is what keeps the remove methods for other events from matching
				// this helper.
				sinkHelper.m_OnInitDelegate = A_1;
				// The helper is listed only after a successful Advise, so every entry in the list
				// has a live cookie.
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Unsubscribes one OnInit handler. It finds the first helper whose OnInit delegate equals
		/// A_1 and detaches it from both the list and the connection point. If it was the only
		/// helper left, the connection point is released entirely. A handler that was never added,
		/// or a null A_1, leaves everything unchanged.
		/// </summary>
		public void remove_OnInit(ApplicationEvents_OnInitEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// A null list means nothing is subscribed to any event, so there is no sink to
				// unadvise and no connection point to touch.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// This is the number of helpers for all events together, taken before any removal.
				// It bounds the scan and later tells whether this removal empties the list.
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Delegate equality compares target and method, so a new delegate built from
					// the same method on the same object matches the one that was added. Helpers
					// created for other events have a null value in this slot and are skipped
					// before Equals is called.
					if (sinkHelper.m_OnInitDelegate != null && sinkHelper.m_OnInitDelegate.Equals(A_1))
					{
						// The helper leaves the list before Unadvise. If Unadvise throws, the
						// entry is already gone and the finally block still releases the lock.
						m_aEventSinkHelpers.RemoveAt(index);
						// The cookie saved by the add method identifies exactly this sink, so
						// other handlers on the same connection point stay attached.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// count is the size before RemoveAt, so a value of 1 means the list is now
						// empty. Example: a single OnInit helper and nothing else gives count 1,
						// the connection point is released and both fields become null. With three
						// helpers, count is 3 and everything stays.
						if (count <= 1)
						{
							// Releases this runtime wrapper's reference to the connection point.
							// Setting the fields to null right after makes the next add call Init
							// again instead of using the released object.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stops after the first match, so a handler added twice needs two removes.
						// It also keeps the loop from reading past the end of the list that
						// RemoveAt just shortened, since count is not updated.
						break;
					}
					index++;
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
		/// Registers an OnClose handler on its own sink. If the connection point was never made or
		/// has been released, Init runs first under the lock, so the first subscription of any
		/// event pays for the lookup and later ones reuse it.
		/// </summary>
		public void add_OnClose(ApplicationEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				// Stores the handler in the OnClose slot, leaving every other slot on this helper
				// null so that only remove_OnClose can match it.
				sinkHelper.m_OnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes the first OnClose subscription whose delegate equals A_1. Example: helpers
		/// [OnInit, OnClose] give count 2. The OnClose match at index 1 is removed and unadvised,
		/// and because 2 is greater than 1 the connection point stays for the OnInit handler.
		/// </summary>
		public void remove_OnClose(ApplicationEvents_OnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnCloseDelegate != null && sinkHelper.m_OnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an OnActiveDataSet handler. The instance lock is held from before the Init check
		/// through the list insert. Two threads adding handlers at the same time therefore cannot
		/// both run Init or see a half-built list.
		/// </summary>
		public void add_OnActiveDataSet(ApplicationEvents_OnActiveDataSetEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnActiveDataSetDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one OnActiveDataSet subscription. The early return on a null list covers both a
		/// provider that never had a handler and one whose last handler was already removed, so
		/// calling this twice for the same handler has no further effect.
		/// </summary>
		public void remove_OnActiveDataSet(ApplicationEvents_OnActiveDataSetEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnActiveDataSetDelegate != null && sinkHelper.m_OnActiveDataSetDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a BeforeAddToWorkbook handler. The zero given to pdwCookie only satisfies definite
		/// assignment. Advise overwrites it, and the stored value is what the matching remove
		/// passes to Unadvise.
		/// </summary>
		public void add_BeforeAddToWorkbook(ApplicationEvents_BeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_BeforeAddToWorkbookDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one BeforeAddToWorkbook subscription by scanning the shared list from index 0.
		/// Example: helpers [A, B, B2], where B and B2 both hold the same handler. The first call
		/// removes B at index 1; the second call then finds B2 at index 1 and removes it.
		/// </summary>
		public void remove_BeforeAddToWorkbook(ApplicationEvents_BeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_BeforeAddToWorkbookDelegate != null && sinkHelper.m_BeforeAddToWorkbookDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an OnActiveInputDataSet handler. Adding the same delegate twice is not merged: each
		/// call advises again and lists another helper carrying that delegate, with its own cookie.
		/// </summary>
		public void add_OnActiveInputDataSet(ApplicationEvents_OnActiveInputDataSetEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnActiveInputDataSetDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one OnActiveInputDataSet subscription. The null check on the helper's slot comes
		/// before Equals, so helpers made for other events, whose slot here is null, are passed
		/// over without calling a method on null.
		/// </summary>
		public void remove_OnActiveInputDataSet(ApplicationEvents_OnActiveInputDataSetEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnActiveInputDataSetDelegate != null && sinkHelper.m_OnActiveInputDataSetDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a BeforeClose handler. The lock is entered with the lockTaken overload so the
		/// finally block exits it only when it was acquired, even if an exception occurs during
		/// Enter itself.
		/// </summary>
		public void add_BeforeClose(ApplicationEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				// A null A_1 would still be advised and listed here, but no remove method can
				// match it later, because each one skips null delegate slots.
				sinkHelper.m_BeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one BeforeClose subscription. When the handler is not in the list, the loop runs
		/// to count and exits without changes, so no Unadvise is attempted and the connection point
		/// is kept.
		/// </summary>
		public void remove_BeforeClose(ApplicationEvents_BeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_BeforeCloseDelegate != null && sinkHelper.m_BeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an OnActiveDocument handler. The helper is listed last, after its cookie and
		/// delegate are set, so any reader that takes the same lock only ever sees complete helpers
		/// in the list.
		/// </summary>
		public void add_OnActiveDocument(ApplicationEvents_OnActiveDocumentEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnActiveDocumentDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one OnActiveDocument subscription. The release check uses the total helper
		/// count, not only the OnActiveDocument helpers. Example: with two OnActiveDocument helpers
		/// and one SpreadsheetNew helper, removing both OnActiveDocument handlers still leaves the
		/// connection point in place.
		/// </summary>
		public void remove_OnActiveDocument(ApplicationEvents_OnActiveDocumentEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnActiveDocumentDelegate != null && sinkHelper.m_OnActiveDocumentDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an OnFileOutput handler. Every event in this class shares the one connection point,
		/// so this Advise adds a sink beside any sinks already attached for other events.
		/// </summary>
		public void add_OnFileOutput(ApplicationEvents_OnFileOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnFileOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one OnFileOutput subscription. Example: a single helper in the list gives count
		/// 1. After RemoveAt(0) and Unadvise, the branch releases the connection point and sets
		/// both fields to null, leaving the provider as it was before the first add.
		/// </summary>
		public void remove_OnFileOutput(ApplicationEvents_OnFileOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnFileOutputDelegate != null && sinkHelper.m_OnFileOutputDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetNew handler. If Init throws because the container cannot supply the
		/// connection point, the finally releases the lock and neither field changes, so a later
		/// add can try again from scratch.
		/// </summary>
		public void add_SpreadsheetNew(ApplicationEvents_SpreadsheetNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetNew subscription. Because RemoveAt comes before Unadvise, the
		/// list never holds a helper whose cookie has already been unadvised.
		/// </summary>
		public void remove_SpreadsheetNew(ApplicationEvents_SpreadsheetNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetNewDelegate != null && sinkHelper.m_SpreadsheetNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetOpen handler. The lock is held while Advise is called, so a concurrent
		/// remove cannot release the connection point between the null check and this call.
		/// </summary>
		public void add_SpreadsheetOpen(ApplicationEvents_SpreadsheetOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetOpen subscription. Matching by Equals rather than by reference
		/// lets a caller pass a newly created delegate for the same method and target, so the
		/// original delegate instance does not have to be kept.
		/// </summary>
		public void remove_SpreadsheetOpen(ApplicationEvents_SpreadsheetOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetOpenDelegate != null && sinkHelper.m_SpreadsheetOpenDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetActivate handler. Any number of handlers may be added. Each adds one
		/// helper to the list and one sink to the connection point, and no limit on list size is
		/// set here.
		/// </summary>
		public void add_SpreadsheetActivate(ApplicationEvents_SpreadsheetActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetActivate subscription. The index moves forward only when the
		/// current helper does not match, so the helper found is the earliest one added for this
		/// handler.
		/// </summary>
		public void remove_SpreadsheetActivate(ApplicationEvents_SpreadsheetActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetActivateDelegate != null && sinkHelper.m_SpreadsheetActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetDeactivate handler after making sure, under the lock, that a
		/// connection point exists. The new sink is then recorded with its cookie for the matching
		/// remove.
		/// </summary>
		public void add_SpreadsheetDeactivate(ApplicationEvents_SpreadsheetDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetDeactivate subscription. The release happens only inside the
		/// match branch, so a call that finds nothing never releases the connection point, even
		/// when the list holds only helpers for other events.
		/// </summary>
		public void remove_SpreadsheetDeactivate(ApplicationEvents_SpreadsheetDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetDeactivateDelegate != null && sinkHelper.m_SpreadsheetDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetSelectionChange handler. The helper keeps the cookie assigned here for
		/// as long as it stays in the list; nothing in these methods changes it afterwards.
		/// </summary>
		public void add_SpreadsheetSelectionChange(ApplicationEvents_SpreadsheetSelectionChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetSelectionChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetSelectionChange subscription. Example: list [OnInit,
		/// SpreadsheetSelectionChange, GraphNew] gives count 3. The scan skips index 0 because its
		/// slot here is null, matches index 1, and keeps the connection point because 3 is more
		/// than 1.
		/// </summary>
		public void remove_SpreadsheetSelectionChange(ApplicationEvents_SpreadsheetSelectionChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetSelectionChangeDelegate != null && sinkHelper.m_SpreadsheetSelectionChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeDoubleClick handler. Helpers are not linked to each other, so
		/// this subscription can later be removed without affecting any other handler on the same
		/// event.
		/// </summary>
		public void add_SpreadsheetBeforeDoubleClick(ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeDoubleClick subscription. After Unadvise with the stored
		/// cookie, the connection point no longer delivers to that sink, while other sinks stay
		/// attached.
		/// </summary>
		public void remove_SpreadsheetBeforeDoubleClick(ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate != null && sinkHelper.m_SpreadsheetBeforeDoubleClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeRightClick handler. The lock, then Init, then Advise order must
		/// be kept, because Advise on a null m_ConnectionPoint would throw before any helper is
		/// recorded.
		/// </summary>
		public void add_SpreadsheetBeforeRightClick(ApplicationEvents_SpreadsheetBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeRightClick subscription. Both fields are set to null
		/// together on the last removal, so the null-list check here and the null-connection-point
		/// check in the add methods stay in agreement.
		/// </summary>
		public void remove_SpreadsheetBeforeRightClick(ApplicationEvents_SpreadsheetBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeRightClickDelegate != null && sinkHelper.m_SpreadsheetBeforeRightClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetDataChanged handler. The helper is created before Advise because the
		/// connection point takes the sink object itself as its argument.
		/// </summary>
		public void add_SpreadsheetDataChanged(ApplicationEvents_SpreadsheetDataChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetDataChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetDataChanged subscription. The search runs under the same instance
		/// lock the add methods hold, so no helper can be inserted into the list halfway through
		/// this scan.
		/// </summary>
		public void remove_SpreadsheetDataChanged(ApplicationEvents_SpreadsheetDataChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetDataChangedDelegate != null && sinkHelper.m_SpreadsheetDataChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetStructureChanged handler as one more sink on the shared connection
		/// point, recorded with the cookie Advise returns.
		/// </summary>
		public void add_SpreadsheetStructureChanged(ApplicationEvents_SpreadsheetStructureChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetStructureChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetStructureChanged subscription. If the list still holds helpers
		/// for other events, only this sink is unadvised, and the connection point and list stay
		/// for them.
		/// </summary>
		public void remove_SpreadsheetStructureChanged(ApplicationEvents_SpreadsheetStructureChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetStructureChangedDelegate != null && sinkHelper.m_SpreadsheetStructureChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeClose handler. After the first add, m_ConnectionPoint stays
		/// non-null until a remove call takes the list from one helper to none, so later adds skip
		/// Init.
		/// </summary>
		public void add_SpreadsheetBeforeClose(ApplicationEvents_SpreadsheetBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeClose subscription. The count snapshot is not updated after
		/// RemoveAt; this works because break follows right after, before the loop condition is
		/// checked again.
		/// </summary>
		public void remove_SpreadsheetBeforeClose(ApplicationEvents_SpreadsheetBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeCloseDelegate != null && sinkHelper.m_SpreadsheetBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeSave handler. The returned cookie is copied to the helper before
		/// the helper is listed, so a remove never reads an unset cookie.
		/// </summary>
		public void add_SpreadsheetBeforeSave(ApplicationEvents_SpreadsheetBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeSave subscription. Example: list [SpreadsheetBeforeSave]
		/// with handler h. Remove with h finds index 0 and count is 1, so after Unadvise the
		/// connection point is released, and the next add of any event calls Init again.
		/// </summary>
		public void remove_SpreadsheetBeforeSave(ApplicationEvents_SpreadsheetBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeSaveDelegate != null && sinkHelper.m_SpreadsheetBeforeSaveDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforePrint handler. The finally block makes sure the lock is released
		/// whether Init, Advise or the list insert throws.
		/// </summary>
		public void add_SpreadsheetBeforePrint(ApplicationEvents_SpreadsheetBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforePrint subscription. A handler that was added for a
		/// different event is not affected here, because only the SpreadsheetBeforePrint slot is
		/// compared.
		/// </summary>
		public void remove_SpreadsheetBeforePrint(ApplicationEvents_SpreadsheetBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforePrintDelegate != null && sinkHelper.m_SpreadsheetBeforePrintDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetOnClose handler, first creating the connection point and the list if
		/// no subscription is live.
		/// </summary>
		public void add_SpreadsheetOnClose(ApplicationEvents_SpreadsheetOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetOnClose subscription. ReleaseComObject runs only on the last
		/// removal. While other helpers remain, the connection point wrapper is kept so that they
		/// can still be unadvised later.
		/// </summary>
		public void remove_SpreadsheetOnClose(ApplicationEvents_SpreadsheetOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetOnCloseDelegate != null && sinkHelper.m_SpreadsheetOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetOnQueryRunComplete handler. The helper goes to the end of the list, so
		/// subscriptions keep the order in which they were added.
		/// </summary>
		public void add_SpreadsheetOnQueryRunComplete(ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetOnQueryRunComplete subscription. The scan is linear over all
		/// helpers, so its cost grows with the total number of subscriptions on the provider, not
		/// only those for this event.
		/// </summary>
		public void remove_SpreadsheetOnQueryRunComplete(ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate != null && sinkHelper.m_SpreadsheetOnQueryRunCompleteDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetOnQueryRunError handler by advising a new sink and listing it with its
		/// cookie and the delegate in its SpreadsheetOnQueryRunError slot.
		/// </summary>
		public void add_SpreadsheetOnQueryRunError(ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetOnQueryRunError subscription. A null A_1 never matches, because
		/// Delegate.Equals returns false for null; in that case the method scans the list and
		/// returns.
		/// </summary>
		public void remove_SpreadsheetOnQueryRunError(ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate != null && sinkHelper.m_SpreadsheetOnQueryRunErrorDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeDataChange handler. The lock object is the provider itself, so
		/// code elsewhere that locks on this instance waits on the same monitor as these methods.
		/// </summary>
		public void add_SpreadsheetBeforeDataChange(ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeDataChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeDataChange subscription. Example: count 4 with the match at
		/// index 3. The loop checks indexes 0 to 2, removes index 3, unadvises it, and keeps the
		/// connection point for the remaining three.
		/// </summary>
		public void remove_SpreadsheetBeforeDataChange(ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeDataChangeDelegate != null && sinkHelper.m_SpreadsheetBeforeDataChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a SpreadsheetBeforeStructureChange handler. A failed Advise leaves the list exactly
		/// as it was, because the insert is the last step.
		/// </summary>
		public void add_SpreadsheetBeforeStructureChange(ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one SpreadsheetBeforeStructureChange subscription. The list entry and the sink
		/// are removed together, so the list and the connection point agree on which handlers are
		/// attached.
		/// </summary>
		public void remove_SpreadsheetBeforeStructureChange(ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate != null && sinkHelper.m_SpreadsheetBeforeStructureChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookNew handler. Like every add method, it does not check whether A_1 is
		/// already subscribed, so duplicates are kept as separate helpers.
		/// </summary>
		public void add_WorkbookNew(ApplicationEvents_WorkbookNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookNew subscription. The list is an ArrayList of objects, so each entry
		/// is cast back to ApplicationEvents_SinkHelper. Every entry the add methods insert is of
		/// that type, and this cast relies on it.
		/// </summary>
		public void remove_WorkbookNew(ApplicationEvents_WorkbookNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookNewDelegate != null && sinkHelper.m_WorkbookNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookOpen handler. While subscriptions stay live, the connection point is
		/// looked up at most once, no matter how many events are subscribed.
		/// </summary>
		public void add_WorkbookOpen(ApplicationEvents_WorkbookOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookOpen subscription. When it removes the last helper, the list
		/// reference is dropped as well, so the next remove call for any event returns at the null
		/// check.
		/// </summary>
		public void remove_WorkbookOpen(ApplicationEvents_WorkbookOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookOpenDelegate != null && sinkHelper.m_WorkbookOpenDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookActivate handler. The method returns nothing; the only record of the
		/// subscription is the helper left in m_aEventSinkHelpers, which the matching remove method
		/// looks up.
		/// </summary>
		public void add_WorkbookActivate(ApplicationEvents_WorkbookActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookActivate subscription. The local count keeps the size from before
		/// the removal, so count &lt;= 1 is true only when this call removed the last remaining
		/// helper.
		/// </summary>
		public void remove_WorkbookActivate(ApplicationEvents_WorkbookActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookActivateDelegate != null && sinkHelper.m_WorkbookActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookDeactivate handler in four steps: make sure the connection point exists,
		/// advise a new helper, record the cookie and handler, then list the helper.
		/// </summary>
		public void add_WorkbookDeactivate(ApplicationEvents_WorkbookDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookDeactivate subscription. If the handler appears on several helpers,
		/// the earliest one is taken and the others stay subscribed.
		/// </summary>
		public void remove_WorkbookDeactivate(ApplicationEvents_WorkbookDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookDeactivateDelegate != null && sinkHelper.m_WorkbookDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookSelectionChanged handler. Init creates the list only together with the
		/// connection point, so once m_ConnectionPoint is non-null the final list insert can rely
		/// on the list existing.
		/// </summary>
		public void add_WorkbookSelectionChanged(ApplicationEvents_WorkbookSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookSelectionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookSelectionChanged subscription. Example: list
		/// [WorkbookSelectionChanged(h1), WorkbookSelectionChanged(h2)] and A_1 = h2. Index 0 fails
		/// Equals, index 1 matches, and count 2 keeps the connection point for h1.
		/// </summary>
		public void remove_WorkbookSelectionChanged(ApplicationEvents_WorkbookSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookSelectionChangedDelegate != null && sinkHelper.m_WorkbookSelectionChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookBeforeRightClick handler as an independent sink with its own cookie and
		/// its own list entry.
		/// </summary>
		public void add_WorkbookBeforeRightClick(ApplicationEvents_WorkbookBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookBeforeRightClick subscription. The lock is held through Unadvise and
		/// the possible release, so no add can advise onto a connection point that is being
		/// released.
		/// </summary>
		public void remove_WorkbookBeforeRightClick(ApplicationEvents_WorkbookBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookBeforeRightClickDelegate != null && sinkHelper.m_WorkbookBeforeRightClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookBeforeClose handler. The list keeps the helper object referenced on the
		/// .NET side for as long as it remains in the list.
		/// </summary>
		public void add_WorkbookBeforeClose(ApplicationEvents_WorkbookBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookBeforeClose subscription. Calling it before any add is allowed: the
		/// list is null, and the method returns after taking and releasing the lock.
		/// </summary>
		public void remove_WorkbookBeforeClose(ApplicationEvents_WorkbookBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookBeforeCloseDelegate != null && sinkHelper.m_WorkbookBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookBeforeSave handler. Init runs first whenever no connection point is held,
		/// then the new sink is advised.
		/// </summary>
		public void add_WorkbookBeforeSave(ApplicationEvents_WorkbookBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookBeforeSave subscription. Only the WorkbookBeforeSave slot is read,
		/// so a helper holding this same delegate for another event is left alone.
		/// </summary>
		public void remove_WorkbookBeforeSave(ApplicationEvents_WorkbookBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookBeforeSaveDelegate != null && sinkHelper.m_WorkbookBeforeSaveDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookBeforePrint handler. Sinks are not shared between handlers, so each add
		/// costs one Advise call on the connection point.
		/// </summary>
		public void add_WorkbookBeforePrint(ApplicationEvents_WorkbookBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookBeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookBeforePrint subscription. Example: after three adds of h and three
		/// removes of h, the first two removes see counts 3 and 2 and keep the connection point,
		/// and the third sees 1 and releases it.
		/// </summary>
		public void remove_WorkbookBeforePrint(ApplicationEvents_WorkbookBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookBeforePrintDelegate != null && sinkHelper.m_WorkbookBeforePrintDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a WorkbookOnClose handler. The stored delegate is what the remove method later
		/// compares against A_1 with Equals.
		/// </summary>
		public void add_WorkbookOnClose(ApplicationEvents_WorkbookOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_WorkbookOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one WorkbookOnClose subscription. After the last helper goes, no list or
		/// connection point is held until another add runs Init.
		/// </summary>
		public void remove_WorkbookOnClose(ApplicationEvents_WorkbookOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_WorkbookOnCloseDelegate != null && sinkHelper.m_WorkbookOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a BeforeInsertObject handler. If the weakly held container has been collected
		/// before Init runs, Init cannot reach it and this add throws instead of subscribing.
		/// </summary>
		public void add_BeforeInsertObject(ApplicationEvents_BeforeInsertObjectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_BeforeInsertObjectDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one BeforeInsertObject subscription. It does not touch
		/// m_wkConnectionPointContainer, so releasing the connection point leaves the weak
		/// reference available for a later Init.
		/// </summary>
		public void remove_BeforeInsertObject(ApplicationEvents_BeforeInsertObjectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_BeforeInsertObjectDelegate != null && sinkHelper.m_BeforeInsertObjectDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a BeforeMultiItemActivate handler using the same advise-then-record sequence as
		/// every event here, with only the BeforeMultiItemActivate slot filled.
		/// </summary>
		public void add_BeforeMultiItemActivate(ApplicationEvents_BeforeMultiItemActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_BeforeMultiItemActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one BeforeMultiItemActivate subscription. Unadvise uses the cookie of the helper
		/// that was found, not of any other helper for the same handler, so exactly one sink is
		/// detached per call.
		/// </summary>
		public void remove_BeforeMultiItemActivate(ApplicationEvents_BeforeMultiItemActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_BeforeMultiItemActivateDelegate != null && sinkHelper.m_BeforeMultiItemActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a BeforeMultiItemDisplay handler. Its helper fills only the BeforeMultiItemDisplay
		/// slot, so it is invisible to every other remove method.
		/// </summary>
		public void add_BeforeMultiItemDisplay(ApplicationEvents_BeforeMultiItemDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_BeforeMultiItemDisplayDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one BeforeMultiItemDisplay subscription. If Unadvise throws, the helper is
		/// already out of the list and the release branch is skipped. The connection point then
		/// stays held even if the list is now empty.
		/// </summary>
		public void remove_BeforeMultiItemDisplay(ApplicationEvents_BeforeMultiItemDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_BeforeMultiItemDisplayDelegate != null && sinkHelper.m_BeforeMultiItemDisplayDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportNew handler. The lock also covers Init, so only one thread ever creates the
		/// list that all later subscriptions share.
		/// </summary>
		public void add_ReportNew(ApplicationEvents_ReportNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportNew subscription, scanning helpers from the oldest to the newest and
		/// stopping at the first equal ReportNew delegate.
		/// </summary>
		public void remove_ReportNew(ApplicationEvents_ReportNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportNewDelegate != null && sinkHelper.m_ReportNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportOpen handler. remove_ReportOpen takes this helper out only when it is given
		/// a delegate equal to A_1.
		/// </summary>
		public void add_ReportOpen(ApplicationEvents_ReportOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportOpen subscription. Example: list [ReportOpen(h)] and A_1 is a
		/// different handler g. Index 0 fails Equals, the loop ends at count 1, and nothing is
		/// released because the release is inside the match branch.
		/// </summary>
		public void remove_ReportOpen(ApplicationEvents_ReportOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportOpenDelegate != null && sinkHelper.m_ReportOpenDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportActivate handler. Init is skipped here whenever any other subscription is
		/// already live, because all events share one connection point.
		/// </summary>
		public void add_ReportActivate(ApplicationEvents_ReportActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportActivate subscription. On the last removal, ReleaseComObject is given
		/// the wrapper held in m_ConnectionPoint, and the field is cleared so nothing calls it
		/// afterwards.
		/// </summary>
		public void remove_ReportActivate(ApplicationEvents_ReportActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportActivateDelegate != null && sinkHelper.m_ReportActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportDeactivate handler. Nothing is returned to the caller; removal depends only
		/// on passing an equal delegate later.
		/// </summary>
		public void add_ReportDeactivate(ApplicationEvents_ReportDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportDeactivate subscription. The loop bound is the count snapshot; the
		/// list does not change until a match is found, so the snapshot equals the live count for
		/// every index checked.
		/// </summary>
		public void remove_ReportDeactivate(ApplicationEvents_ReportDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportDeactivateDelegate != null && sinkHelper.m_ReportDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportSelectionChanged handler. The sink is advised before the helper is
		/// recorded, so the list holds only attached sinks.
		/// </summary>
		public void add_ReportSelectionChanged(ApplicationEvents_ReportSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportSelectionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportSelectionChanged subscription. A list holding only helpers for other
		/// events is scanned in full and left as it was.
		/// </summary>
		public void remove_ReportSelectionChanged(ApplicationEvents_ReportSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportSelectionChangedDelegate != null && sinkHelper.m_ReportSelectionChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportBeforeRightClick handler. Two threads adding at once are serialized by the
		/// lock: the first runs Init, and the second finds m_ConnectionPoint already set and goes
		/// straight to Advise.
		/// </summary>
		public void add_ReportBeforeRightClick(ApplicationEvents_ReportBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportBeforeRightClick subscription. Example: when the only two helpers are
		/// removed one after the other, the counts before each removal are 2 and then 1, so only
		/// the second call releases the connection point.
		/// </summary>
		public void remove_ReportBeforeRightClick(ApplicationEvents_ReportBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportBeforeRightClickDelegate != null && sinkHelper.m_ReportBeforeRightClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportBeforeClose handler as its own advised sink, with the ReportBeforeClose
		/// slot holding A_1.
		/// </summary>
		public void add_ReportBeforeClose(ApplicationEvents_ReportBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportBeforeClose subscription. The break right after a match means a second
		/// equal helper further along is left for another call.
		/// </summary>
		public void remove_ReportBeforeClose(ApplicationEvents_ReportBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportBeforeCloseDelegate != null && sinkHelper.m_ReportBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportBeforeSave handler. The cookie and delegate are written after Advise
		/// returns, because the cookie exists only once Advise succeeds.
		/// </summary>
		public void add_ReportBeforeSave(ApplicationEvents_ReportBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportBeforeSave subscription, keeping the list and the connection point
		/// consistent: each RemoveAt is paired with one Unadvise.
		/// </summary>
		public void remove_ReportBeforeSave(ApplicationEvents_ReportBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportBeforeSaveDelegate != null && sinkHelper.m_ReportBeforeSaveDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportBeforePrint handler. Its helper differs from other helpers only in which
		/// delegate slot is filled.
		/// </summary>
		public void add_ReportBeforePrint(ApplicationEvents_ReportBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportBeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportBeforePrint subscription. When A_1 matches nothing, no COM call is
		/// made at all.
		/// </summary>
		public void remove_ReportBeforePrint(ApplicationEvents_ReportBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportBeforePrintDelegate != null && sinkHelper.m_ReportBeforePrintDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportOnClose handler, running Init first if the last removal released the
		/// connection point.
		/// </summary>
		public void add_ReportOnClose(ApplicationEvents_ReportOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportOnClose subscription. The null-list return happens after the lock is
		/// taken, so the finally still exits the monitor on that path.
		/// </summary>
		public void remove_ReportOnClose(ApplicationEvents_ReportOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportOnCloseDelegate != null && sinkHelper.m_ReportOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportBeforeAddToWorkbook handler. Each call grows the shared list by exactly one
		/// helper when it succeeds and by none when it throws.
		/// </summary>
		public void add_ReportBeforeAddToWorkbook(ApplicationEvents_ReportBeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportBeforeAddToWorkbookDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportBeforeAddToWorkbook subscription. Example: list
		/// [BeforeAddToWorkbook(h), ReportBeforeAddToWorkbook(h)]. This method skips index 0, whose
		/// ReportBeforeAddToWorkbook slot is null, and removes index 1, even though both helpers
		/// hold h.
		/// </summary>
		public void remove_ReportBeforeAddToWorkbook(ApplicationEvents_ReportBeforeAddToWorkbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportBeforeAddToWorkbookDelegate != null && sinkHelper.m_ReportBeforeAddToWorkbookDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportEnterpriseLoad handler under the instance lock, calling Init first when no
		/// connection point is held.
		/// </summary>
		public void add_ReportEnterpriseLoad(ApplicationEvents_ReportEnterpriseLoadEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportEnterpriseLoadDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportEnterpriseLoad subscription. A successful removal shrinks the list by
		/// one and detaches one sink.
		/// </summary>
		public void remove_ReportEnterpriseLoad(ApplicationEvents_ReportEnterpriseLoadEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportEnterpriseLoadDelegate != null && sinkHelper.m_ReportEnterpriseLoadDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportEnterpriseAfterInsert handler. The connection point found by Init is reused
		/// for this Advise, so all sinks attach to the same source object.
		/// </summary>
		public void add_ReportEnterpriseAfterInsert(ApplicationEvents_ReportEnterpriseAfterInsertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportEnterpriseAfterInsertDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportEnterpriseAfterInsert subscription. Helpers after the removed index
		/// shift down by one but otherwise keep their order.
		/// </summary>
		public void remove_ReportEnterpriseAfterInsert(ApplicationEvents_ReportEnterpriseAfterInsertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportEnterpriseAfterInsertDelegate != null && sinkHelper.m_ReportEnterpriseAfterInsertDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportEnterpriseBeforeOutput handler. The helper must be listed for
		/// remove_ReportEnterpriseBeforeOutput to find its cookie, which is why the insert follows
		/// the Advise inside the same lock.
		/// </summary>
		public void add_ReportEnterpriseBeforeOutput(ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportEnterpriseBeforeOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportEnterpriseBeforeOutput subscription. Example: count 2 with this
		/// handler at index 0. RemoveAt(0) moves the other helper to index 0, and since 2 is more
		/// than 1 the connection point stays.
		/// </summary>
		public void remove_ReportEnterpriseBeforeOutput(ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportEnterpriseBeforeOutputDelegate != null && sinkHelper.m_ReportEnterpriseBeforeOutputDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a ReportEnterpriseAfterOutput handler on a new sink, recorded with its cookie in
		/// the shared list.
		/// </summary>
		public void add_ReportEnterpriseAfterOutput(ApplicationEvents_ReportEnterpriseAfterOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ReportEnterpriseAfterOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one ReportEnterpriseAfterOutput subscription. Once the provider holds no
		/// helpers, a remove call for any event returns early on the null list.
		/// </summary>
		public void remove_ReportEnterpriseAfterOutput(ApplicationEvents_ReportEnterpriseAfterOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_ReportEnterpriseAfterOutputDelegate != null && sinkHelper.m_ReportEnterpriseAfterOutputDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisNew handler. The same handler object can be added to several events;
		/// each add makes a separate helper with only its own event's slot set.
		/// </summary>
		public void add_AnalysisNew(ApplicationEvents_AnalysisNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisNew subscription by its cookie, so other sinks on the connection
		/// point are not touched.
		/// </summary>
		public void remove_AnalysisNew(ApplicationEvents_AnalysisNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisNewDelegate != null && sinkHelper.m_AnalysisNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisActivate handler in the order Init, Advise, record, list, which keeps
		/// every listed helper attached.
		/// </summary>
		public void add_AnalysisActivate(ApplicationEvents_AnalysisActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisActivate subscription. The release test uses &lt;= rather than ==,
		/// which gives the same result here because a match means the list held at least one
		/// helper.
		/// </summary>
		public void remove_AnalysisActivate(ApplicationEvents_AnalysisActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisActivateDelegate != null && sinkHelper.m_AnalysisActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisDeactivate handler. The lock is held for the whole add, including the
		/// COM Advise call.
		/// </summary>
		public void add_AnalysisDeactivate(ApplicationEvents_AnalysisDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisDeactivate subscription. Equals is called on the stored delegate
		/// with A_1 as the argument, so a null A_1 simply yields no match.
		/// </summary>
		public void remove_AnalysisDeactivate(ApplicationEvents_AnalysisDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisDeactivateDelegate != null && sinkHelper.m_AnalysisDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisBeforeClose handler. After the first successful add of any event,
		/// m_aEventSinkHelpers is non-null for as long as at least one helper remains.
		/// </summary>
		public void add_AnalysisBeforeClose(ApplicationEvents_AnalysisBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisBeforeClose subscription. Example: removing the only helper sets
		/// both m_ConnectionPoint and m_aEventSinkHelpers to null, so a later
		/// remove_AnalysisBeforeClose with the same delegate returns at the null-list check.
		/// </summary>
		public void remove_AnalysisBeforeClose(ApplicationEvents_AnalysisBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisBeforeCloseDelegate != null && sinkHelper.m_AnalysisBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisOnClose handler on a helper with its own cookie.
		/// </summary>
		public void add_AnalysisOnClose(ApplicationEvents_AnalysisOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisOnClose subscription. The list and connection point are dropped
		/// together only when this was the final helper.
		/// </summary>
		public void remove_AnalysisOnClose(ApplicationEvents_AnalysisOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisOnCloseDelegate != null && sinkHelper.m_AnalysisOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisBeforeStart handler. Init is reached only from these locked add methods
		/// and never from a remove, so a remove cannot recreate a released connection point.
		/// </summary>
		public void add_AnalysisBeforeStart(ApplicationEvents_AnalysisBeforeStartEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisBeforeStartDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisBeforeStart subscription. With n helpers in the list, the worst case
		/// checks all n before returning without a match.
		/// </summary>
		public void remove_AnalysisBeforeStart(ApplicationEvents_AnalysisBeforeStartEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisBeforeStartDelegate != null && sinkHelper.m_AnalysisBeforeStartDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisBeforeOutput handler. The helper records the cookie Advise hands back so
		/// the remove can detach this exact sink.
		/// </summary>
		public void add_AnalysisBeforeOutput(ApplicationEvents_AnalysisBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisBeforeOutputDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisBeforeOutput subscription. The first match wins, so duplicate
		/// handlers are removed oldest first.
		/// </summary>
		public void remove_AnalysisBeforeOutput(ApplicationEvents_AnalysisBeforeOutputEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisBeforeOutputDelegate != null && sinkHelper.m_AnalysisBeforeOutputDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds an AnalysisEnd handler, creating the connection point if none is held.
		/// </summary>
		public void add_AnalysisEnd(ApplicationEvents_AnalysisEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_AnalysisEndDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one AnalysisEnd subscription. Only the first matching helper is removed, so the
		/// method detaches at most one sink per call.
		/// </summary>
		public void remove_AnalysisEnd(ApplicationEvents_AnalysisEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_AnalysisEndDelegate != null && sinkHelper.m_AnalysisEndDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphNew handler. The helper list is not grouped by event, so GraphNew helpers
		/// sit among helpers for every other event in plain insertion order.
		/// </summary>
		public void add_GraphNew(ApplicationEvents_GraphNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphNew subscription. Example: list [GraphNew(h), GraphNew(h)] with count
		/// 2. The first call removes index 0 and keeps the connection point; the second sees count
		/// 1, removes index 0 and releases it.
		/// </summary>
		public void remove_GraphNew(ApplicationEvents_GraphNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphNewDelegate != null && sinkHelper.m_GraphNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOpen handler under the shared lock, calling Init first when needed.
		/// </summary>
		public void add_GraphOpen(ApplicationEvents_GraphOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOpen subscription. RemoveAt shifts later helpers down by one, which is
		/// why the scan stops right after it instead of continuing with the old indexes.
		/// </summary>
		public void remove_GraphOpen(ApplicationEvents_GraphOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOpenDelegate != null && sinkHelper.m_GraphOpenDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphActivate handler. Advise needs a connection point, so the null check and
		/// Init come first; without them the first add would call Advise on null.
		/// </summary>
		public void add_GraphActivate(ApplicationEvents_GraphActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphActivate subscription, leaving the connection point in place for any
		/// remaining helper.
		/// </summary>
		public void remove_GraphActivate(ApplicationEvents_GraphActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphActivateDelegate != null && sinkHelper.m_GraphActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphDeactivate handler on a new helper whose other slots stay null.
		/// </summary>
		public void add_GraphDeactivate(ApplicationEvents_GraphDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphDeactivate subscription. A call for a handler that was already removed
		/// finds nothing and returns without changes.
		/// </summary>
		public void remove_GraphDeactivate(ApplicationEvents_GraphDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphDeactivateDelegate != null && sinkHelper.m_GraphDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphSelectionChange handler. The cookie value is opaque here: it is stored and
		/// handed back, never read or compared.
		/// </summary>
		public void add_GraphSelectionChange(ApplicationEvents_GraphSelectionChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphSelectionChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphSelectionChange subscription. Example: list [MacroNew,
		/// GraphSelectionChange(h)] with A_1 = h gives count 2. Index 1 is removed and unadvised,
		/// and the MacroNew helper keeps the connection point alive.
		/// </summary>
		public void remove_GraphSelectionChange(ApplicationEvents_GraphSelectionChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphSelectionChangeDelegate != null && sinkHelper.m_GraphSelectionChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphBeforeDoubleClick handler. Advising first and listing last keeps the list
		/// free of helpers that were never attached.
		/// </summary>
		public void add_GraphBeforeDoubleClick(ApplicationEvents_GraphBeforeDoubleClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphBeforeDoubleClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphBeforeDoubleClick subscription under the instance lock, using the
		/// GraphBeforeDoubleClick slot to identify the helper.
		/// </summary>
		public void remove_GraphBeforeDoubleClick(ApplicationEvents_GraphBeforeDoubleClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphBeforeDoubleClickDelegate != null && sinkHelper.m_GraphBeforeDoubleClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphBeforeRightClick handler. The first add after a full release rebuilds both
		/// the connection point and the list in Init.
		/// </summary>
		public void add_GraphBeforeRightClick(ApplicationEvents_GraphBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphBeforeRightClick subscription. A handler registered for
		/// GraphBeforeDoubleClick does not match here, even if it is the same delegate.
		/// </summary>
		public void remove_GraphBeforeRightClick(ApplicationEvents_GraphBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphBeforeRightClickDelegate != null && sinkHelper.m_GraphBeforeRightClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphBeforeClose handler with the same lock-guarded sequence: Init when needed,
		/// Advise, record, list.
		/// </summary>
		public void add_GraphBeforeClose(ApplicationEvents_GraphBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphBeforeClose subscription. Example: count 1, but the only helper is for
		/// GraphOpen. The scan finds no match, and neither the list nor the connection point
		/// changes.
		/// </summary>
		public void remove_GraphBeforeClose(ApplicationEvents_GraphBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphBeforeCloseDelegate != null && sinkHelper.m_GraphBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphBeforeSave handler. If A_1 is added again later, a second helper and a
		/// second cookie are created.
		/// </summary>
		public void add_GraphBeforeSave(ApplicationEvents_GraphBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphBeforeSave subscription. The helper taken out of the list is the same
		/// one whose cookie is then unadvised, so the list and the connection point stay in step.
		/// </summary>
		public void remove_GraphBeforeSave(ApplicationEvents_GraphBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphBeforeSaveDelegate != null && sinkHelper.m_GraphBeforeSaveDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphBeforePrint handler on its own sink, listed with its cookie.
		/// </summary>
		public void add_GraphBeforePrint(ApplicationEvents_GraphBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphBeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphBeforePrint subscription, releasing the connection point only when the
		/// list had a single helper before this call.
		/// </summary>
		public void remove_GraphBeforePrint(ApplicationEvents_GraphBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphBeforePrintDelegate != null && sinkHelper.m_GraphBeforePrintDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnClose handler. These methods touch the list only while the lock is held,
		/// so they never edit the ArrayList from two threads at once.
		/// </summary>
		public void add_GraphOnClose(ApplicationEvents_GraphOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnClose subscription. Past the early return for a null list,
		/// m_ConnectionPoint can be used directly because it is set and cleared together with the
		/// list.
		/// </summary>
		public void remove_GraphOnClose(ApplicationEvents_GraphOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnCloseDelegate != null && sinkHelper.m_GraphOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnEODragSelect handler, with Init run lazily under the lock.
		/// </summary>
		public void add_GraphOnEODragSelect(ApplicationEvents_GraphOnEODragSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnEODragSelectDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnEODragSelect subscription: the first helper whose GraphOnEODragSelect
		/// slot holds an equal delegate.
		/// </summary>
		public void remove_GraphOnEODragSelect(ApplicationEvents_GraphOnEODragSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnEODragSelectDelegate != null && sinkHelper.m_GraphOnEODragSelectDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnEODrag handler. Its helper is separate from any GraphOnEODragSelect or
		/// GraphOnEODragEnd helper, even when the same delegate is used.
		/// </summary>
		public void add_GraphOnEODrag(ApplicationEvents_GraphOnEODragEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnEODragDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnEODrag subscription. Example: three helpers with the match at index
		/// 2. Indexes 0 and 1 are checked and skipped, index 2 is removed, and count 3 keeps the
		/// connection point.
		/// </summary>
		public void remove_GraphOnEODrag(ApplicationEvents_GraphOnEODragEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnEODragDelegate != null && sinkHelper.m_GraphOnEODragDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnEODragEnd handler under the lock, as one more sink on the shared
		/// connection point.
		/// </summary>
		public void add_GraphOnEODragEnd(ApplicationEvents_GraphOnEODragEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnEODragEndDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnEODragEnd subscription. Nothing is returned to tell the caller
		/// whether a match was found.
		/// </summary>
		public void remove_GraphOnEODragEnd(ApplicationEvents_GraphOnEODragEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnEODragEndDelegate != null && sinkHelper.m_GraphOnEODragEndDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphCaseStatesChange handler, advising a new sink and recording its cookie.
		/// </summary>
		public void add_GraphCaseStatesChange(ApplicationEvents_GraphCaseStatesChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphCaseStatesChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphCaseStatesChange subscription. Because of the lock, other add and
		/// remove calls see the count snapshot, the removal and the release decision as a single
		/// step.
		/// </summary>
		public void remove_GraphCaseStatesChange(ApplicationEvents_GraphCaseStatesChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphCaseStatesChangeDelegate != null && sinkHelper.m_GraphCaseStatesChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnToolTipDisplay handler. Like every other event, a subscription here costs
		/// one helper, one Advise and one list slot.
		/// </summary>
		public void add_GraphOnToolTipDisplay(ApplicationEvents_GraphOnToolTipDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnToolTipDisplayDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnToolTipDisplay subscription. After a release the list is null rather
		/// than empty, so this call returns at the first check without running the loop.
		/// </summary>
		public void remove_GraphOnToolTipDisplay(ApplicationEvents_GraphOnToolTipDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnToolTipDisplayDelegate != null && sinkHelper.m_GraphOnToolTipDisplayDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnPointSelect handler with its own helper and cookie.
		/// </summary>
		public void add_GraphOnPointSelect(ApplicationEvents_GraphOnPointSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnPointSelectDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnPointSelect subscription, unadvising it with the cookie stored at add
		/// time.
		/// </summary>
		public void remove_GraphOnPointSelect(ApplicationEvents_GraphOnPointSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnPointSelectDelegate != null && sinkHelper.m_GraphOnPointSelectDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnScaleChange handler. Helpers are never reused, so a removed subscription's
		/// cookie goes with its helper, and a new add always gets a fresh cookie.
		/// </summary>
		public void add_GraphOnScaleChange(ApplicationEvents_GraphOnScaleChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnScaleChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnScaleChange subscription. Only the GraphOnScaleChange slot is
		/// compared, so helpers for other events can never be removed here by mistake.
		/// </summary>
		public void remove_GraphOnScaleChange(ApplicationEvents_GraphOnScaleChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnScaleChangeDelegate != null && sinkHelper.m_GraphOnScaleChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnGroupingSelect handler, running Init first when needed.
		/// </summary>
		public void add_GraphOnGroupingSelect(ApplicationEvents_GraphOnGroupingSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnGroupingSelectDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnGroupingSelect subscription. Example: [GraphOnGroupingSelect(h)] and
		/// nothing else. Count 1 triggers ReleaseComObject and both fields become null.
		/// </summary>
		public void remove_GraphOnGroupingSelect(ApplicationEvents_GraphOnGroupingSelectEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnGroupingSelectDelegate != null && sinkHelper.m_GraphOnGroupingSelectDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a GraphOnReferenceLineMoved handler. Monitor locks are re-entrant for the same
		/// thread, so an add made from code already holding this provider's monitor does not
		/// deadlock here.
		/// </summary>
		public void add_GraphOnReferenceLineMoved(ApplicationEvents_GraphOnReferenceLineMovedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_GraphOnReferenceLineMovedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one GraphOnReferenceLineMoved subscription. Like every remove here, it reports
		/// nothing and ignores handlers it does not find.
		/// </summary>
		public void remove_GraphOnReferenceLineMoved(ApplicationEvents_GraphOnReferenceLineMovedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_GraphOnReferenceLineMovedDelegate != null && sinkHelper.m_GraphOnReferenceLineMovedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroNew handler as one more sink on the shared connection point.
		/// </summary>
		public void add_MacroNew(ApplicationEvents_MacroNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroNewDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroNew subscription. Example: list [MacroNew(h), MacroOpen(h)] and
		/// remove_MacroNew(h). Index 0 matches, count 2 keeps the connection point, and the
		/// MacroOpen helper moves to index 0.
		/// </summary>
		public void remove_MacroNew(ApplicationEvents_MacroNewEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroNewDelegate != null && sinkHelper.m_MacroNewDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroOpen handler. The helper keeps its cookie while it is listed, so a matching
		/// remove can detach this sink.
		/// </summary>
		public void add_MacroOpen(ApplicationEvents_MacroOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroOpenDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroOpen subscription, checking only the MacroOpen slot of each helper.
		/// </summary>
		public void remove_MacroOpen(ApplicationEvents_MacroOpenEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroOpenDelegate != null && sinkHelper.m_MacroOpenDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroActivate handler. Init runs only if no connection point is held.
		/// </summary>
		public void add_MacroActivate(ApplicationEvents_MacroActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroActivate subscription. Each successful call pairs exactly one RemoveAt
		/// with one Unadvise, and releases the connection point at most once.
		/// </summary>
		public void remove_MacroActivate(ApplicationEvents_MacroActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroActivateDelegate != null && sinkHelper.m_MacroActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroDeactivate handler. The lock is freed in the finally block even when Advise
		/// throws.
		/// </summary>
		public void add_MacroDeactivate(ApplicationEvents_MacroDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroDeactivate subscription. For a handler added twice, a single call
		/// leaves one subscription in place.
		/// </summary>
		public void remove_MacroDeactivate(ApplicationEvents_MacroDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroDeactivateDelegate != null && sinkHelper.m_MacroDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroSelectionChanged handler on a new sink with its own cookie.
		/// </summary>
		public void add_MacroSelectionChanged(ApplicationEvents_MacroSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroSelectionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroSelectionChanged subscription. Example: helpers for h at indexes 1 and
		/// 3 of a four-item list. This call removes index 1, and the other helper moves to index 2.
		/// </summary>
		public void remove_MacroSelectionChanged(ApplicationEvents_MacroSelectionChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroSelectionChangedDelegate != null && sinkHelper.m_MacroSelectionChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroBeforeRightClick handler under the instance lock, calling Init first when no
		/// connection point is held.
		/// </summary>
		public void add_MacroBeforeRightClick(ApplicationEvents_MacroBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroBeforeRightClickDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroBeforeRightClick subscription. The connection point is kept while any
		/// helper for any event remains.
		/// </summary>
		public void remove_MacroBeforeRightClick(ApplicationEvents_MacroBeforeRightClickEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroBeforeRightClickDelegate != null && sinkHelper.m_MacroBeforeRightClickDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroBeforeClose handler, creating the connection point on first use.
		/// </summary>
		public void add_MacroBeforeClose(ApplicationEvents_MacroBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroBeforeCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroBeforeClose subscription, stopping at the first equal delegate.
		/// </summary>
		public void remove_MacroBeforeClose(ApplicationEvents_MacroBeforeCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroBeforeCloseDelegate != null && sinkHelper.m_MacroBeforeCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroBeforeSave handler. On removal, the stored delegate is compared with Equals
		/// rather than by reference.
		/// </summary>
		public void add_MacroBeforeSave(ApplicationEvents_MacroBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroBeforeSaveDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroBeforeSave subscription. Example: count 1 with a MacroBeforeSave helper
		/// holding h. Remove with h releases the connection point, while remove with another
		/// delegate changes nothing.
		/// </summary>
		public void remove_MacroBeforeSave(ApplicationEvents_MacroBeforeSaveEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroBeforeSaveDelegate != null && sinkHelper.m_MacroBeforeSaveDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroBeforePrint handler with the same advise-then-list steps used for every
		/// event here.
		/// </summary>
		public void add_MacroBeforePrint(ApplicationEvents_MacroBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroBeforePrintDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroBeforePrint subscription under the lock, detaching the first equal
		/// MacroBeforePrint delegate.
		/// </summary>
		public void remove_MacroBeforePrint(ApplicationEvents_MacroBeforePrintEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroBeforePrintDelegate != null && sinkHelper.m_MacroBeforePrintDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroOnClose handler on a new helper, recorded with its cookie.
		/// </summary>
		public void add_MacroOnClose(ApplicationEvents_MacroOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroOnCloseDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroOnClose subscription. On the last removal, the provider returns to its
		/// unsubscribed state.
		/// </summary>
		public void remove_MacroOnClose(ApplicationEvents_MacroOnCloseEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroOnCloseDelegate != null && sinkHelper.m_MacroOnCloseDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroBegin handler. Init and Advise both run with the lock held.
		/// </summary>
		public void add_MacroBegin(ApplicationEvents_MacroBeginEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroBeginDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroBegin subscription. Example: list [MacroBegin(h), MacroEnd(h)].
		/// remove_MacroBegin(h) takes index 0 and leaves MacroEnd(h), so a later remove_MacroEnd(h)
		/// sees count 1 and releases.
		/// </summary>
		public void remove_MacroBegin(ApplicationEvents_MacroBeginEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroBeginDelegate != null && sinkHelper.m_MacroBeginDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroEnd handler; each call creates one more sink.
		/// </summary>
		public void add_MacroEnd(ApplicationEvents_MacroEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroEndDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroEnd subscription, found through its MacroEnd slot.
		/// </summary>
		public void remove_MacroEnd(ApplicationEvents_MacroEndEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroEndDelegate != null && sinkHelper.m_MacroEndDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroErrorAlert handler. If Advise fails, the helper is dropped and no list entry
		/// remains.
		/// </summary>
		public void add_MacroErrorAlert(ApplicationEvents_MacroErrorAlertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroErrorAlertDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroErrorAlert subscription. If nothing matches, every field is left as it
		/// was.
		/// </summary>
		public void remove_MacroErrorAlert(ApplicationEvents_MacroErrorAlertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroErrorAlertDelegate != null && sinkHelper.m_MacroErrorAlertDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Adds a MacroCodeChanged handler using the same lazy-Init pattern as the other add
		/// methods.
		/// </summary>
		public void add_MacroCodeChanged(ApplicationEvents_MacroCodeChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ApplicationEvents_SinkHelper sinkHelper = new ApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MacroCodeChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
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
		/// Removes one MacroCodeChanged subscription. Example: a single helper for MacroCodeChanged
		/// gives count 1, which releases the connection point, leaving the provider holding only
		/// the weak reference.
		/// </summary>
		public void remove_MacroCodeChanged(ApplicationEvents_MacroCodeChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				while (index < count)
				{
					ApplicationEvents_SinkHelper sinkHelper = (ApplicationEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_MacroCodeChangedDelegate != null && sinkHelper.m_MacroCodeChangedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					index++;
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
		/// Keeps only a weak reference to A_1, cast to IConnectionPointContainer; no connection
		/// point is looked up here, as that waits for the first add. The cast throws
		/// InvalidCastException when A_1 does not support that interface, and a null A_1 is stored
		/// as a weak reference to null.
		/// </summary>
		public ApplicationEvents_EventProvider(object A_1)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
		}

		/// <summary>
		/// Passes teardown to ReleaseConnection, then calls GC.SuppressFinalize so the runtime
		/// skips any finalizer for this instance. Because the order is fixed, an exception from
		/// ReleaseConnection leaves finalization in place.
		/// </summary>
		public void Dispose()
		{
			ReleaseConnection();
			GC.SuppressFinalize(this);
		}
	}
}
