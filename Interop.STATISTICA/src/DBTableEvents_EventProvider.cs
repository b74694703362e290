#pragma warning disable 1591

namespace STATISTICA
{
    using System.Collections;
    using System;
    using System.Runtime.InteropServices;
    
    internal sealed partial class DBTableEvents_EventProvider : DBTableEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init asks it for the event connection point every time the
        /// provider has to connect again after being emptied.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink helper per subscription, kept in the order added and shared by all ten event
        /// pairs. It is null before the first add runs Init and is set back to null when the last
        /// helper is removed, which is how the remove accessors tell that nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected: every add accessor tests it to decide whether to call Init,
        /// and a remove accessor releases it and sets it back to null when the last helper of any
        /// event is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Must run before any Advise call. The add accessors call it while holding the instance
        /// lock whenever m_ConnectionPoint is null, so it runs on the very first add and again
        /// after a remove has torn the connection down.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // The interface ID of the event source is built from a fixed 16-byte array;
            // FindConnectionPoint takes it by reference.
            System.Guid tmp2 = new System.Guid(new byte[] {
                            109,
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
                            64});
            // If this call throws, m_ConnectionPoint stays null and no list is created, so the
            // exception leaves the add accessor through its finally block and the next add simply
            // tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            // A new, empty list is made on every connect. This point is reached only when
            // m_ConnectionPoint was null, and the remove path nulls both fields together, so no
            // live helpers are lost.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call is its own subscription: adding the same handler twice advises two helpers
        /// with two cookies, and it then takes two remove_Open calls to drop both.
        /// </summary>
        public void add_Open(DBTableEvents_OpenEventHandler handler)
        {
            // Locks on the provider instance so the null check, Init, Advise and the list update
            // act as one step against other add and remove calls on this provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // The helper is the sink object handed to the COM source. Only its Open delegate
                // field is set here, and that field is what remove_Open matches on.
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink and returns a cookie that identifies this one
                // connection; Unadvise needs that cookie later, so it is kept on the helper. If
                // Advise throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_OpenDelegate = handler;
                // Listed only after Advise succeeded, so every helper in the list has a live
                // cookie.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                // Released in finally so an exception from Init or Advise cannot leave the
                // instance locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in add order, whose Open delegate
        /// equals handler. A handler that was never added, or a call while the list is null,
        /// changes nothing and raises no error.
        /// </summary>
        public void remove_Open(DBTableEvents_OpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before any add and after the last helper was removed; in both cases there
                // is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is taken before any removal, so the later test Count > 1 means other
                    // helpers will still be in the list afterwards.
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers made by the other add accessors leave their Open field null
                            // and are skipped. Delegate Equals compares target and method, so a
                            // second delegate built from the same method on the same object
                            // matches the one added.
                            if (((tmpSinkHelper.m_OpenDelegate != null) 
                                        && tmpSinkHelper.m_OpenDelegate.Equals(handler)))
                            {
                                // Removed from the list and then unadvised with the cookie saved
                                // by add_Open, both under the lock.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: with three helpers Count is 3, so two remain after this
                                // removal and the connection point is kept. With one helper Count
                                // is 1, the break is skipped and the lines below tear the
                                // connection down.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // Releases the COM connection point and clears both fields,
                                // returning the provider to its unconnected state; the next add of
                                // any event goes through Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index; the loop ends once every helper present at
                            // the start has been checked.
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, but the new helper carries the Activate delegate instead.
        /// </summary>
        public void add_Activate(DBTableEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects on the first subscription of any event, or on the first after every
                // helper was removed.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // Each handler gets its own COM connection: five handlers spread over any events
                // mean five Advise calls and five cookies.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ActivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the Activate delegate field.
        /// </summary>
        public void remove_Activate(DBTableEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only helpers made by add_Activate have this field set; the rest are
                            // skipped.
                            if (((tmpSinkHelper.m_ActivateDelegate != null) 
                                        && tmpSinkHelper.m_ActivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Count covers helpers of all events, not only Activate ones.
                                // Example: one Activate handler and two BeforeSave handlers give
                                // Count 3, so removing the Activate handler keeps the connection
                                // open.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // Reached only when the matched helper was the single one in the
                                // list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the Deactivate delegate.
        /// </summary>
        public void add_Deactivate(DBTableEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is the only handle Unadvise can use for this
                // subscription later.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DeactivateDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the Deactivate delegate field; only the first
        /// equal helper is removed.
        /// </summary>
        public void remove_Deactivate(DBTableEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tmpSinkHelper.m_DeactivateDelegate != null) 
                                        && tmpSinkHelper.m_DeactivateDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: a list holding just this Deactivate helper gives Count
                                // 1, so the code below releases the connection point.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforeDoubleClick delegate.
        /// </summary>
        public void add_BeforeDoubleClick(DBTableEvents_BeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, Init may already have created the connection point and list;
                // they stay in place for the next add.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeDoubleClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforeDoubleClick delegate field.
        /// </summary>
        public void remove_BeforeDoubleClick(DBTableEvents_BeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A null handler never matches, because helpers with a null field are
                            // skipped before Equals is called.
                            if (((tmpSinkHelper.m_BeforeDoubleClickDelegate != null) 
                                        && tmpSinkHelper.m_BeforeDoubleClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // After this, m_aEventSinkHelpers is null, so further remove calls
                                // return at the null check until an add connects again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforeRightClick delegate.
        /// </summary>
        public void add_BeforeRightClick(DBTableEvents_BeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                // The delegate is stored after Advise returns, but both happen inside the lock, so
                // no remove call sees the helper before it is listed.
                tmpSinkHelper.m_BeforeRightClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforeRightClick delegate field.
        /// </summary>
        public void remove_BeforeRightClick(DBTableEvents_BeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tmpSinkHelper.m_BeforeRightClickDelegate != null) 
                                        && tmpSinkHelper.m_BeforeRightClickDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The break ends the scan right after the first match, so a
                                // handler added twice keeps its second subscription.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforeClose delegate.
        /// </summary>
        public void add_BeforeClose(DBTableEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // A new helper and a new connection are made even when an equal handler is already
                // subscribed.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforeClose delegate field.
        /// </summary>
        public void remove_BeforeClose(DBTableEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matching is per field, so a BeforeClose handler can only be removed
                            // here, even if the same delegate object was also added for another
                            // event.
                            if (((tmpSinkHelper.m_BeforeCloseDelegate != null) 
                                        && tmpSinkHelper.m_BeforeCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // Only the last remaining helper of any event brings the provider
                                // back to the unconnected state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforeSave delegate.
        /// </summary>
        public void add_BeforeSave(DBTableEvents_BeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // Advise runs under the instance lock, so concurrent adds on this provider receive
                // their cookies one after another.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeSaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforeSave delegate field.
        /// </summary>
        public void remove_BeforeSave(DBTableEvents_BeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tmpSinkHelper.m_BeforeSaveDelegate != null) 
                                        && tmpSinkHelper.m_BeforeSaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Count was read before RemoveAt, so it still includes the helper
                                // just removed.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforePrint delegate.
        /// </summary>
        public void add_BeforePrint(DBTableEvents_BeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                // Only this field is set; remove_BeforePrint looks at this field alone.
                tmpSinkHelper.m_BeforePrintDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforePrint delegate field.
        /// </summary>
        public void remove_BeforePrint(DBTableEvents_BeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tmpSinkHelper.m_BeforePrintDelegate != null) 
                                        && tmpSinkHelper.m_BeforePrintDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // Example: Count 2 means one helper remains after removal, so the
                                // connection point stays open for it.
                                if ((Count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the OnClose delegate.
        /// </summary>
        public void add_OnClose(DBTableEvents_OnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                // Kept next to the cookie so remove_OnClose can find the right connection by
                // delegate and end it by cookie.
                tmpSinkHelper.m_OnCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OnClose's siblings, matching on the OnClose delegate field; no
        /// match leaves the list and connection untouched.
        /// </summary>
        public void remove_OnClose(DBTableEvents_OnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tmpSinkHelper.m_OnCloseDelegate != null) 
                                        && tmpSinkHelper.m_OnCloseDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // Both fields are cleared together, which keeps the rule that the
                                // list exists exactly while a connection point is held.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Open, storing the BeforeAddToWorkbook delegate.
        /// </summary>
        public void add_BeforeAddToWorkbook(DBTableEvents_BeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DBTableEvents_SinkHelper tmpSinkHelper = new DBTableEvents_SinkHelper();
                int cookie = 0;
                // Every add accessor shares this one connection point, so all ten events reach
                // their helpers through the same source interface.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeAddToWorkbookDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_Open, matching on the BeforeAddToWorkbook delegate field.
        /// </summary>
        public void remove_BeforeAddToWorkbook(DBTableEvents_BeforeAddToWorkbookEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < Count))
                    {
                        do
                        {
                            DBTableEvents_SinkHelper tmpSinkHelper = ((DBTableEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The first helper in add order that matches is the one removed; later
                            // equal helpers stay subscribed.
                            if (((tmpSinkHelper.m_BeforeAddToWorkbookDelegate != null) 
                                        && tmpSinkHelper.m_BeforeAddToWorkbookDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if ((Count > 1))
                                {
                                    break;
                                }
                                // When the list held only this helper, the COM connection point is
                                // released here and the provider reconnects on the next add.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < Count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container only; no connection is made until the first add accessor runs.
        /// </summary>
        public DBTableEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object passed in does not support
            // IConnectionPointContainer, so the provider is never built around an unusable
            // container.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Cleanup and then tells the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            // Called after Cleanup, so finalization is skipped only once Cleanup has returned
            // without throwing.
            System.GC.SuppressFinalize(this);
        }
    }
}
