namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ReportEvents as .NET events; ReportEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(ReportEvents), typeof(ReportEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface ReportEvents_Event
    {
        event ReportEvents_OpenEventHandler Open;
        event ReportEvents_ActivateEventHandler Activate;
        event ReportEvents_DeactivateEventHandler Deactivate;
        event ReportEvents_SelectionChangedEventHandler SelectionChanged;
        event ReportEvents_BeforeRightClickEventHandler BeforeRightClick;
        event ReportEvents_BeforeCloseEventHandler BeforeClose;
        event ReportEvents_BeforeSaveEventHandler BeforeSave;
        event ReportEvents_BeforePrintEventHandler BeforePrint;
        event ReportEvents_OnCloseEventHandler OnClose;
        event ReportEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event ReportEvents_EnterpriseLoadEventHandler EnterpriseLoad;
        event ReportEvents_EnterpriseAfterInsertEventHandler EnterpriseAfterInsert;
        event ReportEvents_EnterpriseBeforeOutputEventHandler EnterpriseBeforeOutput;
        event ReportEvents_EnterpriseAfterOutputEventHandler EnterpriseAfterOutput;
    }

    /// <summary>
    /// ReportEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class ReportEvents_EventProvider
    {
        event ReportEvents_OpenEventHandler ReportEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }
        event ReportEvents_ActivateEventHandler ReportEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event ReportEvents_DeactivateEventHandler ReportEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event ReportEvents_SelectionChangedEventHandler ReportEvents_Event.SelectionChanged { add { add_SelectionChanged(value); } remove { remove_SelectionChanged(value); } }
        event ReportEvents_BeforeRightClickEventHandler ReportEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event ReportEvents_BeforeCloseEventHandler ReportEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event ReportEvents_BeforeSaveEventHandler ReportEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event ReportEvents_BeforePrintEventHandler ReportEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event ReportEvents_OnCloseEventHandler ReportEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event ReportEvents_BeforeAddToWorkbookEventHandler ReportEvents_Event.BeforeAddToWorkbook { add { add_BeforeAddToWorkbook(value); } remove { remove_BeforeAddToWorkbook(value); } }
        event ReportEvents_EnterpriseLoadEventHandler ReportEvents_Event.EnterpriseLoad { add { add_EnterpriseLoad(value); } remove { remove_EnterpriseLoad(value); } }
        event ReportEvents_EnterpriseAfterInsertEventHandler ReportEvents_Event.EnterpriseAfterInsert { add { add_EnterpriseAfterInsert(value); } remove { remove_EnterpriseAfterInsert(value); } }
        event ReportEvents_EnterpriseBeforeOutputEventHandler ReportEvents_Event.EnterpriseBeforeOutput { add { add_EnterpriseBeforeOutput(value); } remove { remove_EnterpriseBeforeOutput(value); } }
        event ReportEvents_EnterpriseAfterOutputEventHandler ReportEvents_Event.EnterpriseAfterOutput { add { add_EnterpriseAfterOutput(value); } remove { remove_EnterpriseAfterOutput(value); } }

        ~ReportEvents_EventProvider()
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
                    foreach (ReportEvents_SinkHelper helper in m_aEventSinkHelpers)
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
