namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of BrowserWindowEvents as .NET events; BrowserWindowEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(BrowserWindowEvents), typeof(BrowserWindowEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface BrowserWindowEvents_Event
    {
        event BrowserWindowEvents_OpenEventHandler Open;
        event BrowserWindowEvents_ActivateEventHandler Activate;
        event BrowserWindowEvents_DeactivateEventHandler Deactivate;
        event BrowserWindowEvents_BeforeRightClickEventHandler BeforeRightClick;
        event BrowserWindowEvents_BeforeCloseEventHandler BeforeClose;
        event BrowserWindowEvents_BeforeSaveEventHandler BeforeSave;
        event BrowserWindowEvents_BeforePrintEventHandler BeforePrint;
        event BrowserWindowEvents_OnCloseEventHandler OnClose;
    }

    /// <summary>
    /// BrowserWindowEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class BrowserWindowEvents_EventProvider
    {
        event BrowserWindowEvents_OpenEventHandler BrowserWindowEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }
        event BrowserWindowEvents_ActivateEventHandler BrowserWindowEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event BrowserWindowEvents_DeactivateEventHandler BrowserWindowEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event BrowserWindowEvents_BeforeRightClickEventHandler BrowserWindowEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event BrowserWindowEvents_BeforeCloseEventHandler BrowserWindowEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event BrowserWindowEvents_BeforeSaveEventHandler BrowserWindowEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event BrowserWindowEvents_BeforePrintEventHandler BrowserWindowEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event BrowserWindowEvents_OnCloseEventHandler BrowserWindowEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }

        ~BrowserWindowEvents_EventProvider()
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
                    foreach (BrowserWindowEvents_SinkHelper helper in m_aEventSinkHelpers)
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
