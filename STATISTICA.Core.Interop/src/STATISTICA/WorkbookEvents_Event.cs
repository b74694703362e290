namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of WorkbookEvents as .NET events; WorkbookEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(WorkbookEvents), typeof(WorkbookEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface WorkbookEvents_Event
    {
        event WorkbookEvents_OpenEventHandler Open;
        event WorkbookEvents_ActivateEventHandler Activate;
        event WorkbookEvents_DeactivateEventHandler Deactivate;
        event WorkbookEvents_SelectionChangedEventHandler SelectionChanged;
        event WorkbookEvents_BeforeRightClickEventHandler BeforeRightClick;
        event WorkbookEvents_BeforeCloseEventHandler BeforeClose;
        event WorkbookEvents_BeforeSaveEventHandler BeforeSave;
        event WorkbookEvents_BeforePrintEventHandler BeforePrint;
        event WorkbookEvents_OnCloseEventHandler OnClose;
        event WorkbookEvents_BeforeInsertObjectEventHandler BeforeInsertObject;
        event WorkbookEvents_BeforeMultiItemActivateEventHandler BeforeMultiItemActivate;
        event WorkbookEvents_BeforeMultiItemDisplayEventHandler BeforeMultiItemDisplay;
    }

    /// <summary>
    /// WorkbookEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class WorkbookEvents_EventProvider
    {
        event WorkbookEvents_OpenEventHandler WorkbookEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }
        event WorkbookEvents_ActivateEventHandler WorkbookEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event WorkbookEvents_DeactivateEventHandler WorkbookEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event WorkbookEvents_SelectionChangedEventHandler WorkbookEvents_Event.SelectionChanged { add { add_SelectionChanged(value); } remove { remove_SelectionChanged(value); } }
        event WorkbookEvents_BeforeRightClickEventHandler WorkbookEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event WorkbookEvents_BeforeCloseEventHandler WorkbookEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event WorkbookEvents_BeforeSaveEventHandler WorkbookEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event WorkbookEvents_BeforePrintEventHandler WorkbookEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event WorkbookEvents_OnCloseEventHandler WorkbookEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event WorkbookEvents_BeforeInsertObjectEventHandler WorkbookEvents_Event.BeforeInsertObject { add { add_BeforeInsertObject(value); } remove { remove_BeforeInsertObject(value); } }
        event WorkbookEvents_BeforeMultiItemActivateEventHandler WorkbookEvents_Event.BeforeMultiItemActivate { add { add_BeforeMultiItemActivate(value); } remove { remove_BeforeMultiItemActivate(value); } }
        event WorkbookEvents_BeforeMultiItemDisplayEventHandler WorkbookEvents_Event.BeforeMultiItemDisplay { add { add_BeforeMultiItemDisplay(value); } remove { remove_BeforeMultiItemDisplay(value); } }

        ~WorkbookEvents_EventProvider()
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
                    foreach (WorkbookEvents_SinkHelper helper in m_aEventSinkHelpers)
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
