namespace TalreRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The finalization cleanup of the two event providers:
    /// unadvises every sink still connected and releases the connection point. Dispose runs it
    /// too.
    /// </summary>
    internal sealed partial class UserGroupReporterEvents_EventProvider
    {
        ~UserGroupReporterEvents_EventProvider()
        {
            ReleaseConnection();
        }

        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                try
                {
                    foreach (UserGroupReporterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

    internal sealed partial class ObjectReporterEvents_EventProvider
    {
        ~ObjectReporterEvents_EventProvider()
        {
            ReleaseConnection();
        }

        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                try
                {
                    foreach (ObjectReporterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
