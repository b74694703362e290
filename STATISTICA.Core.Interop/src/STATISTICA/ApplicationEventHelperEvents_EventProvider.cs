/*
 * Connects .NET handlers for three events to a COM connection point on a container that is held
 * only by a weak reference. Each add call runs Init if there is no connection point yet. It then
 * creates a new sink helper, calls Advise with it, stores the returned cookie and the handler on
 * the helper, and keeps the helper in a list. Each remove call finds the first helper whose field
 * for that event equals the handler, calls Unadvise with its cookie, and drops it. When that
 * helper was the last one, it also releases the connection point and clears the list, so the next
 * add calls Init again. Every add and remove locks on the provider, so the list and the connection
 * point change together.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace STATISTICA
{
    internal sealed partial class ApplicationEventHelperEvents_EventProvider :
      ApplicationEventHelperEvents_Event,
      System.IDisposable
    {
        /// <summary>
        /// A weak reference, so the provider does not keep the COM container alive. Init reads its
        /// Target each time it connects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, each with its own cookie. It is null before
        /// Init and again after the last handler is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means the provider is not connected. Each add method tests it to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Every call advises a separate helper, so adding the same delegate twice gives two
        /// advisements, and the handler runs twice for each event.
        /// </summary>
        public void add_OnActiveDataSet(ApplicationEventHelperEvents_OnActiveDataSetEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    // Init sets both the connection point and the list, so the Advise and Add
                    // calls below can rely on them.
                    Init();
                }
                ApplicationEventHelperEvents_SinkHelper item = new ApplicationEventHelperEvents_SinkHelper();
                int adviseCookie = 0;
                // Advise returns the cookie that remove_OnActiveDataSet later passes to Unadvise,
                // so the cookie is stored on the helper before the helper goes into the list.
                m_ConnectionPoint.Advise(item, out adviseCookie);
                item.m_dwCookie = adviseCookie;
                item.m_OnActiveDataSetDelegate = A_1;
                m_aEventSinkHelpers.Add(item);
            }
        }

        /// <summary>
        /// Compares only each helper's OnActiveDataSet field, so helpers made for the other events
        /// are skipped because that field is null on them. Each call removes at most the first
        /// match, and a handler that was never added changes nothing.
        /// </summary>
        public void remove_OnActiveDataSet(ApplicationEventHelperEvents_OnActiveDataSetEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal. The loop breaks straight after
                    // RemoveAt, so the shortened list is never indexed with the old count.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        ApplicationEventHelperEvents_SinkHelper eventSinkHelper = (ApplicationEventHelperEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (eventSinkHelper.m_OnActiveDataSetDelegate != null && eventSinkHelper.m_OnActiveDataSetDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // For example, with two helpers in the list, count is 2 and the
                            // connection stays open for the remaining helper. With one helper,
                            // count is 1, the list is now empty, and the connection is torn down.
                            if (count > 1)
                            {
                                break;
                            }

                            // Releasing the COM reference and nulling both fields returns the
                            // provider to its unconnected state, so a later add calls Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as add_OnActiveDataSet, but sets only the AnalysisBeforeOutput field
        /// on the new helper.
        /// </summary>
        public void add_AnalysisBeforeOutput(
          ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ApplicationEventHelperEvents_SinkHelper item = new ApplicationEventHelperEvents_SinkHelper();
                int adviseCookie = 0;
                m_ConnectionPoint.Advise(item, out adviseCookie);
                item.m_dwCookie = adviseCookie;
                item.m_AnalysisBeforeOutputDelegate = A_1;
                m_aEventSinkHelpers.Add(item);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnActiveDataSet, matching on the AnalysisBeforeOutput
        /// field.
        /// </summary>
        public void remove_AnalysisBeforeOutput(
          ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        ApplicationEventHelperEvents_SinkHelper eventSinkHelper = (ApplicationEventHelperEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (eventSinkHelper.m_AnalysisBeforeOutputDelegate != null && eventSinkHelper.m_AnalysisBeforeOutputDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as add_OnActiveDataSet, but sets only the OnFileOutput field on the
        /// new helper.
        /// </summary>
        public void add_OnFileOutput(ApplicationEventHelperEvents_OnFileOutputEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ApplicationEventHelperEvents_SinkHelper item = new ApplicationEventHelperEvents_SinkHelper();
                int adviseCookie = 0;
                m_ConnectionPoint.Advise(item, out adviseCookie);
                item.m_dwCookie = adviseCookie;
                item.m_OnFileOutputDelegate = A_1;
                m_aEventSinkHelpers.Add(item);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnActiveDataSet, matching on the OnFileOutput field.
        /// </summary>
        public void remove_OnFileOutput(ApplicationEventHelperEvents_OnFileOutputEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        ApplicationEventHelperEvents_SinkHelper eventSinkHelper = (ApplicationEventHelperEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (eventSinkHelper.m_OnFileOutputDelegate != null && eventSinkHelper.m_OnFileOutputDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException right away if the argument is not an
        /// IConnectionPointContainer. No connection is made until the first add call.
        /// </summary>
        public ApplicationEventHelperEvents_EventProvider(object A_1) => m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)A_1, false);

        /// <summary>
        /// Asks the container for the connection point of the event interface named by the fixed
        /// GUID. If the container has already been collected, Target is null and the
        /// FindConnectionPoint call throws NullReferenceException.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Built with the Guid(byte[]) constructor, which needs exactly 16 bytes.
            Guid riid = new Guid(new byte[16]
            {
                152,
                156,
                153,
                112,
                188,
                136,
                168,
                68,
                180,
                110,
                28,
                230,
                99,
                208,
                229,
                205
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = (IConnectionPoint)connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Calls ReleaseConnection and then SuppressFinalize, so the runtime does not run a
        /// finalizer for this instance after it has been disposed.
        /// </summary>
        public void Dispose()
        {
            ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }
}
