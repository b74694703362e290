namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of DBTableEvents as .NET events; DBTableEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(DBTableEvents), typeof(DBTableEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface DBTableEvents_Event
    {
        event DBTableEvents_BeforePrintEventHandler BeforePrint;
        event DBTableEvents_BeforeSaveEventHandler BeforeSave;
        event DBTableEvents_BeforeCloseEventHandler BeforeClose;
        event DBTableEvents_OnCloseEventHandler OnClose;
        event DBTableEvents_OnQueryChangedEventHandler OnQueryChanged;
        event DBTableEvents_BeforeRightClickEventHandler BeforeRightClick;
        event DBTableEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event DBTableEvents_DeactivateEventHandler Deactivate;
        event DBTableEvents_ActivateEventHandler Activate;
        event DBTableEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event DBTableEvents_OpenEventHandler Open;
    }

    /// <summary>
    /// DBTableEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class DBTableEvents_EventProvider
    {
        event DBTableEvents_BeforePrintEventHandler DBTableEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event DBTableEvents_BeforeSaveEventHandler DBTableEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event DBTableEvents_BeforeCloseEventHandler DBTableEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event DBTableEvents_OnCloseEventHandler DBTableEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event DBTableEvents_OnQueryChangedEventHandler DBTableEvents_Event.OnQueryChanged { add { add_OnQueryChanged(value); } remove { remove_OnQueryChanged(value); } }
        event DBTableEvents_BeforeRightClickEventHandler DBTableEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event DBTableEvents_BeforeDoubleClickEventHandler DBTableEvents_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event DBTableEvents_DeactivateEventHandler DBTableEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event DBTableEvents_ActivateEventHandler DBTableEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event DBTableEvents_BeforeAddToWorkbookEventHandler DBTableEvents_Event.BeforeAddToWorkbook { add { add_BeforeAddToWorkbook(value); } remove { remove_BeforeAddToWorkbook(value); } }
        event DBTableEvents_OpenEventHandler DBTableEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }

        ~DBTableEvents_EventProvider()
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
                    foreach (DBTableEvents_SinkHelper helper in m_aEventSinkHelpers)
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
