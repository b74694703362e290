namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of DocumentHostEvents as .NET events; DocumentHostEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(DocumentHostEvents), typeof(DocumentHostEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface DocumentHostEvents_Event
    {
        event DocumentHostEvents_OnCloseEventHandler OnClose;
        event DocumentHostEvents_BeforeCloseEventHandler BeforeClose;
    }

    /// <summary>
    /// DocumentHostEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class DocumentHostEvents_EventProvider
    {
        event DocumentHostEvents_OnCloseEventHandler DocumentHostEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event DocumentHostEvents_BeforeCloseEventHandler DocumentHostEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }

        ~DocumentHostEvents_EventProvider()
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
                    foreach (DocumentHostEvents_SinkHelper helper in m_aEventSinkHelpers)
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
