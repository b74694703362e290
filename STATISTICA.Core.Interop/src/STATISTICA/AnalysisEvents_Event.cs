namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of AnalysisEvents as .NET events; AnalysisEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(AnalysisEvents), typeof(AnalysisEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface AnalysisEvents_Event
    {
        event AnalysisEvents_ActivateEventHandler Activate;
        event AnalysisEvents_DeactivateEventHandler Deactivate;
        event AnalysisEvents_BeforeCloseEventHandler BeforeClose;
        event AnalysisEvents_OnCloseEventHandler OnClose;
        event AnalysisEvents_BeforeStartEventHandler BeforeStart;
        event AnalysisEvents_BeforeOutputEventHandler BeforeOutput;
        event AnalysisEvents_EndEventHandler End;
    }

    /// <summary>
    /// AnalysisEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class AnalysisEvents_EventProvider
    {
        event AnalysisEvents_ActivateEventHandler AnalysisEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event AnalysisEvents_DeactivateEventHandler AnalysisEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event AnalysisEvents_BeforeCloseEventHandler AnalysisEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event AnalysisEvents_OnCloseEventHandler AnalysisEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event AnalysisEvents_BeforeStartEventHandler AnalysisEvents_Event.BeforeStart { add { add_BeforeStart(value); } remove { remove_BeforeStart(value); } }
        event AnalysisEvents_BeforeOutputEventHandler AnalysisEvents_Event.BeforeOutput { add { add_BeforeOutput(value); } remove { remove_BeforeOutput(value); } }
        event AnalysisEvents_EndEventHandler AnalysisEvents_Event.End { add { add_End(value); } remove { remove_End(value); } }

        ~AnalysisEvents_EventProvider()
        {
            ReleaseConnection();
        }

        /// <summary>
        /// The cleanup that the type library importer puts in Finalize: unadvises every sink still
        /// connected and releases the connection point. Dispose runs it too.
        /// </summary>
        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (AnalysisEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (System.Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
