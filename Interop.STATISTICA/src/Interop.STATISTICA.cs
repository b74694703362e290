/*
 * Connects COM connection-point events from a browser window object and a document host object to
 * .NET delegates. Each provider keeps the container object passed to its constructor. When the
 * first handler is added, it looks up one connection point by a fixed interface id. Every add call
 * registers its own sink helper with that connection point and records the helper, its cookie and
 * the handler in a shared list. A remove call finds the first helper holding an equal handler and
 * ends that connection; when the list becomes empty, the connection point is released and looked
 * up again on the next add. Dispose ends whatever connections remain, and all of these steps run
 * under a lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	
	/// <summary>
	/// Event class for event IBrowserWindowEvents
	/// </summary>
	internal sealed class BrowserWindowEvents_EventProvider : BrowserWindowEvents_Event, IDisposable
	{
				// Private implementation details

		// The following objects keep track of the event connection points
		// and the event sinks that are attached to them
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add call, in the order added. It is null until Init
		/// runs and is set back to null when the last helper is removed or on Dispose, which is why
		/// the remove methods test it before use.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Serves as the marker that Init has run: the add methods call Init whenever this is null,
		/// and it is reset together with the helper list.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the interface id held in the byte array below and
		/// starts an empty helper list. Callers hold the lock and call this only while
		/// m_ConnectionPoint is null, so the lookup is repeated after the last handler is removed.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid IID_IBrowserWindowEvents = new Guid(new byte[] {
				8, 124, 112, 211, 49, 198, 110, 66,
				164, 97, 254, 169, 92, 16, 220, 37 });
			// The interop signature takes the id by ref, and the container hands back the
			// connection point through the out parameter.
			m_ConnectionPointContainer.FindConnectionPoint(
				ref IID_IBrowserWindowEvents,out pConnectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		// Public implementation details 

		// Event adding and removing 
		public void add_Open(BrowserWindowEvents_OpenEventHandler handler)
		{
			// The lock serializes all add and remove methods and Dispose, which read and rewrite
			// m_ConnectionPoint and m_aEventSinkHelpers together.
			lock(this)
			{
				// The lookup happens on the first subscription, or on the first one after the list
				// was emptied and the connection point released.
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				// Each handler gets its own Advise, so three added handlers mean three separate
				// connections with three cookies.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				// The cookie is the only handle for ending this connection later; remove_Open and
				// Dispose pass it to Unadvise.
				eventSinkHelper.m_dwCookie = cookie;			
				// remove_Open finds this subscription by comparing this field with the handler it
				// is given.
				eventSinkHelper.m_OpenDelegate = handler;
				// The helper is recorded only after Advise returns, so a throwing Advise leaves
				// the list unchanged.
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_Open(BrowserWindowEvents_OpenEventHandler handler)
		{
			lock(this)
			{
				// A null list means nothing was added since the last reset, so there is no
				// connection point to touch.
				if ( m_aEventSinkHelpers == null ) return;
				// len is read before RemoveAt shrinks the list; the loop breaks right after a
				// removal, so the old bound is never used against the shorter list.
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_OpenDelegate == null) continue;
					// For a single-method delegate, equality compares target and method, so a
					// newly built delegate for the same method and object matches. Adding one
					// handler twice creates two helpers, and two remove_Open calls are needed to
					// end both.
					if (eventSinkHelper.m_OpenDelegate.Equals(handler))
					{
						// The helper leaves the list before Unadvise runs, so it is gone from the
						// list even if Unadvise throws.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						// len is the count before removal, so len == 1 means the list is now
						// empty. Example: with two handlers added, the first removal sees len 2
						// and keeps the connection point; the second sees len 1, releases it and
						// resets both fields, so the next add runs Init.
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only the first matching helper is removed per call; a handler that is
						// not found leaves everything unchanged.
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Follows the same steps as add_Open but stores the handler in the Activate field, again
		/// with one connection per handler.
		/// </summary>
		public void add_Activate(BrowserWindowEvents_ActivateEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_ActivateDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		/// <summary>
		/// Matches helpers only by their Activate field; the removal, cookie and release rules are
		/// those of remove_Open.
		/// </summary>
		public void remove_Activate(BrowserWindowEvents_ActivateEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_ActivateDelegate == null) continue;
					if (eventSinkHelper.m_ActivateDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Gives one new connection per call, with the handler kept in the Deactivate field.
		/// </summary>
		public void add_Deactivate(BrowserWindowEvents_DeactivateEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_DeactivateDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		/// <summary>
		/// Looks only at the Deactivate field when searching for the handler to remove.
		/// </summary>
		public void remove_Deactivate(BrowserWindowEvents_DeactivateEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_DeactivateDelegate == null) continue;
					if (eventSinkHelper.m_DeactivateDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Registers a connection whose helper carries the BeforeRightClick handler.
		/// </summary>
		public void add_BeforeRightClick(BrowserWindowEvents_BeforeRightClickEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_BeforeRightClickDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose BeforeRightClick field equals the handler, releasing the
		/// connection point if the list empties.
		/// </summary>
		public void remove_BeforeRightClick(BrowserWindowEvents_BeforeRightClickEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_BeforeRightClickDelegate == null) continue;
					if (eventSinkHelper.m_BeforeRightClickDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Registers a connection whose helper carries the BeforeClose handler.
		/// </summary>
		public void add_BeforeClose(BrowserWindowEvents_BeforeCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_BeforeCloseDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_BeforeClose(BrowserWindowEvents_BeforeCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_BeforeCloseDelegate == null) continue;
					if (eventSinkHelper.m_BeforeCloseDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Registers a connection whose helper carries the BeforeSave handler.
		/// </summary>
		public void add_BeforeSave(BrowserWindowEvents_BeforeSaveEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_BeforeSaveDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_BeforeSave(BrowserWindowEvents_BeforeSaveEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_BeforeSaveDelegate == null) continue;
					if (eventSinkHelper.m_BeforeSaveDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Registers a connection whose helper carries the BeforePrint handler.
		/// </summary>
		public void add_BeforePrint(BrowserWindowEvents_BeforePrintEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_BeforePrintDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_BeforePrint(BrowserWindowEvents_BeforePrintEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_BeforePrintDelegate == null) continue;
					if (eventSinkHelper.m_BeforePrintDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		/// <summary>
		/// Registers a connection whose helper carries the OnClose handler.
		/// </summary>
		public void add_OnClose(BrowserWindowEvents_OnCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				BrowserWindowEvents_SinkHelper eventSinkHelper = 
					new BrowserWindowEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_OnCloseDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		/// <summary>
		/// Matches by the OnClose field; after this removal, handlers for other events on the same
		/// provider keep their own connections.
		/// </summary>
		public void remove_OnClose(BrowserWindowEvents_OnCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					BrowserWindowEvents_SinkHelper eventSinkHelper = 
						(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_OnCloseDelegate == null) continue;
					if (eventSinkHelper.m_OnCloseDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		// Constructor 
		public BrowserWindowEvents_EventProvider(Object container)
		{
			// The cast happens here, so an object lacking IConnectionPointContainer fails at
			// construction rather than at the first add. No connection point is looked up yet.
			m_ConnectionPointContainer = 
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		// cleanup code
		public void Dispose()
		{
			// Connections still open from add_* calls are ended here and the connection point is released.
			lock(this)
			{
				// Runs only while a connection point is held, so a second Dispose, or one after
				// all handlers were removed, does nothing here.
				if ( m_ConnectionPoint != null )
				{
					// Exceptions from Unadvise or from the release are swallowed, so the fields
					// below are reset either way.
					try
					{
						// Unlike the remove methods, this loop unadvises every helper regardless
						// of which event handler it carries.
						int len = m_aEventSinkHelpers.Count;
						for(int i=0; i<len; i++)
						{
							BrowserWindowEvents_SinkHelper eventSinkHelper = 
								(BrowserWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
					// After this reset, a later add call would run Init again and reconnect.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Called whether or not anything was connected.
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Event class for event IDocumentHostEvents
	/// </summary>
	internal sealed class DocumentHostEvents_EventProvider : DocumentHostEvents_Event, IDisposable
	{
				// Private implementation details

		// The following objects keep track of the event connection points
		// and the event sinks that are attached to them
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Has the same lifecycle as the browser provider's list: null until the first add, and
		/// null again once emptied or disposed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for this provider's own interface id, different from the
		/// browser provider's, and starts an empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid IID_IDocumentHostEvents = new Guid(new byte[] {
				164, 179, 32, 245, 128, 110, 218, 17,
				180, 29, 0, 17, 17, 113, 52, 45 });
			m_ConnectionPointContainer.FindConnectionPoint(
				ref IID_IDocumentHostEvents,out pConnectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		// Public implementation details 

		// Event adding and removing 
		public void add_OnClose(DocumentHostEvents_OnCloseEventHandler handler)
		{
			// Shares one lock with remove_OnClose, add_BeforeClose, remove_BeforeClose and
			// Dispose.
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				DocumentHostEvents_SinkHelper eventSinkHelper = 
					new DocumentHostEvents_SinkHelper();
				int cookie = 0;
				// Makes one Advise per handler; the returned cookie is stored on the helper for
				// later Unadvise.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_OnCloseDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_OnClose(DocumentHostEvents_OnCloseEventHandler handler)
		{
			lock(this)
			{
				// Returns at once when nothing has been added since the last reset.
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					DocumentHostEvents_SinkHelper eventSinkHelper = 
						(DocumentHostEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_OnCloseDelegate == null) continue;
					if (eventSinkHelper.m_OnCloseDelegate.Equals(handler))
					{
						// len still holds the pre-removal count, and the break below stops the
						// loop before that bound could index past the shorter list.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						// An empty list releases the connection point, so the next add of either
						// event runs Init again.
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		public void add_BeforeClose(DocumentHostEvents_BeforeCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null ) Init();
				DocumentHostEvents_SinkHelper eventSinkHelper = 
					new DocumentHostEvents_SinkHelper();
				int cookie = 0;
				// Makes a separate connection from any OnClose subscription; the two events'
				// helpers share one list and one connection point.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;			
				eventSinkHelper.m_BeforeCloseDelegate = handler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}
		
		public void remove_BeforeClose(DocumentHostEvents_BeforeCloseEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers == null ) return;
				int len = m_aEventSinkHelpers.Count;
				for(int i=0; i<len; i++)
				{
					DocumentHostEvents_SinkHelper eventSinkHelper = 
						(DocumentHostEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eventSinkHelper.m_BeforeCloseDelegate == null) continue;
					// Only the first helper with an equal BeforeClose handler is removed, and
					// OnClose helpers are left connected.
					if (eventSinkHelper.m_BeforeCloseDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if ( len == 1 ) 
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				} // end for
			}
		}
		// Constructor 
		public DocumentHostEvents_EventProvider(Object container)
		{
			// The container is only cast and stored here; the connection point is looked up lazily
			// by the first add.
			m_ConnectionPointContainer = 
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		// cleanup code
		public void Dispose()
		{
			// Connections still open from add_OnClose or add_BeforeClose are ended here and the
			// connection point is released.
			lock(this)
			{
				if ( m_ConnectionPoint != null )
				{
					try
					{
						// Every helper is unadvised whether it holds an OnClose or a BeforeClose
						// handler.
						int len = m_aEventSinkHelpers.Count;
						for(int i=0; i<len; i++)
						{
							DocumentHostEvents_SinkHelper eventSinkHelper = 
								(DocumentHostEvents_SinkHelper)m_aEventSinkHelpers[i];
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
					// The reset happens even if the loop or the release threw, so a later add
					// starts over with Init.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Called unconditionally, including when no connection was ever made.
			GC.SuppressFinalize(this);
		}
	}
}
