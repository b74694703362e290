namespace DebugLog
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IDbgLogEvents as .NET events; _IDbgLogEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(_IDbgLogEvents), typeof(_IDbgLogEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IDbgLogEvents_Event
    {
        event _IDbgLogEvents_OnLogEntryEventHandler OnLogEntry;
    }

    /// <summary>
    /// _IDbgLogEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class _IDbgLogEvents_EventProvider
    {
        event _IDbgLogEvents_OnLogEntryEventHandler _IDbgLogEvents_Event.OnLogEntry { add { add_OnLogEntry(value); } remove { remove_OnLogEntry(value); } }

        ~_IDbgLogEvents_EventProvider()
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
                    foreach (_IDbgLogEvents_SinkHelper helper in m_aEventSinkHelpers)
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
