namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ApplicationEventHelperEvents as .NET events; ApplicationEventHelperEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(ApplicationEventHelperEvents), typeof(ApplicationEventHelperEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface ApplicationEventHelperEvents_Event
    {
        event ApplicationEventHelperEvents_OnActiveDataSetEventHandler OnActiveDataSet;
        event ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler AnalysisBeforeOutput;
        event ApplicationEventHelperEvents_OnFileOutputEventHandler OnFileOutput;
    }

    /// <summary>
    /// ApplicationEventHelperEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class ApplicationEventHelperEvents_EventProvider
    {
        event ApplicationEventHelperEvents_OnActiveDataSetEventHandler ApplicationEventHelperEvents_Event.OnActiveDataSet { add { add_OnActiveDataSet(value); } remove { remove_OnActiveDataSet(value); } }
        event ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler ApplicationEventHelperEvents_Event.AnalysisBeforeOutput { add { add_AnalysisBeforeOutput(value); } remove { remove_AnalysisBeforeOutput(value); } }
        event ApplicationEventHelperEvents_OnFileOutputEventHandler ApplicationEventHelperEvents_Event.OnFileOutput { add { add_OnFileOutput(value); } remove { remove_OnFileOutput(value); } }

        ~ApplicationEventHelperEvents_EventProvider()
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
                    foreach (ApplicationEventHelperEvents_SinkHelper helper in m_aEventSinkHelpers)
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
