namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ProgressBarEvents as .NET events; ProgressBarEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(ProgressBarEvents), typeof(ProgressBarEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface ProgressBarEvents_Event
    {
        event ProgressBarEvents_OnInitEventHandler OnInit;
        event ProgressBarEvents_OnCloseEventHandler OnClose;
        event ProgressBarEvents_OnCancelEventHandler OnCancel;
    }

    /// <summary>
    /// ProgressBarEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class ProgressBarEvents_EventProvider
    {
        event ProgressBarEvents_OnInitEventHandler ProgressBarEvents_Event.OnInit { add { add_OnInit(value); } remove { remove_OnInit(value); } }
        event ProgressBarEvents_OnCloseEventHandler ProgressBarEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event ProgressBarEvents_OnCancelEventHandler ProgressBarEvents_Event.OnCancel { add { add_OnCancel(value); } remove { remove_OnCancel(value); } }

        ~ProgressBarEvents_EventProvider()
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
                    foreach (ProgressBarEvents_SinkHelper helper in m_aEventSinkHelpers)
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
