namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of SpreadsheetEvents as .NET events; SpreadsheetEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(SpreadsheetEvents), typeof(SpreadsheetEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface SpreadsheetEvents_Event
    {
        event SpreadsheetEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event SpreadsheetEvents_BeforeCloseEventHandler BeforeClose;
        event SpreadsheetEvents_BeforeDataChangeEventHandler BeforeDataChange;
        event SpreadsheetEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event SpreadsheetEvents_BeforePrintEventHandler BeforePrint;
        event SpreadsheetEvents_BeforeRightClickEventHandler BeforeRightClick;
        event SpreadsheetEvents_BeforeSaveEventHandler BeforeSave;
        event SpreadsheetEvents_BeforeStructureChangeEventHandler BeforeStructureChange;
        event SpreadsheetEvents_DataChangedEventHandler DataChanged;
        event SpreadsheetEvents_OnCloseEventHandler OnClose;
        event SpreadsheetEvents_OnQueryRunCompleteEventHandler OnQueryRunComplete;
        event SpreadsheetEvents_OnQueryRunErrorEventHandler OnQueryRunError;
        event SpreadsheetEvents_OpenEventHandler Open;
        event SpreadsheetEvents_SelectionChangeEventHandler SelectionChange;
        event SpreadsheetEvents_StructureChangedEventHandler StructureChanged;
        event SpreadsheetEvents_ActivateEventHandler Activate;
        event SpreadsheetEvents_DeactivateEventHandler Deactivate;
    }

    /// <summary>
    /// SpreadsheetEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class SpreadsheetEvents_EventProvider
    {
        event SpreadsheetEvents_BeforeAddToWorkbookEventHandler SpreadsheetEvents_Event.BeforeAddToWorkbook { add { add_BeforeAddToWorkbook(value); } remove { remove_BeforeAddToWorkbook(value); } }
        event SpreadsheetEvents_BeforeCloseEventHandler SpreadsheetEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event SpreadsheetEvents_BeforeDataChangeEventHandler SpreadsheetEvents_Event.BeforeDataChange { add { add_BeforeDataChange(value); } remove { remove_BeforeDataChange(value); } }
        event SpreadsheetEvents_BeforeDoubleClickEventHandler SpreadsheetEvents_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event SpreadsheetEvents_BeforePrintEventHandler SpreadsheetEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event SpreadsheetEvents_BeforeRightClickEventHandler SpreadsheetEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event SpreadsheetEvents_BeforeSaveEventHandler SpreadsheetEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event SpreadsheetEvents_BeforeStructureChangeEventHandler SpreadsheetEvents_Event.BeforeStructureChange { add { add_BeforeStructureChange(value); } remove { remove_BeforeStructureChange(value); } }
        event SpreadsheetEvents_DataChangedEventHandler SpreadsheetEvents_Event.DataChanged { add { add_DataChanged(value); } remove { remove_DataChanged(value); } }
        event SpreadsheetEvents_OnCloseEventHandler SpreadsheetEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event SpreadsheetEvents_OnQueryRunCompleteEventHandler SpreadsheetEvents_Event.OnQueryRunComplete { add { add_OnQueryRunComplete(value); } remove { remove_OnQueryRunComplete(value); } }
        event SpreadsheetEvents_OnQueryRunErrorEventHandler SpreadsheetEvents_Event.OnQueryRunError { add { add_OnQueryRunError(value); } remove { remove_OnQueryRunError(value); } }
        event SpreadsheetEvents_OpenEventHandler SpreadsheetEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }
        event SpreadsheetEvents_SelectionChangeEventHandler SpreadsheetEvents_Event.SelectionChange { add { add_SelectionChange(value); } remove { remove_SelectionChange(value); } }
        event SpreadsheetEvents_StructureChangedEventHandler SpreadsheetEvents_Event.StructureChanged { add { add_StructureChanged(value); } remove { remove_StructureChanged(value); } }
        event SpreadsheetEvents_ActivateEventHandler SpreadsheetEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event SpreadsheetEvents_DeactivateEventHandler SpreadsheetEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }

        ~SpreadsheetEvents_EventProvider()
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
                    foreach (SpreadsheetEvents_SinkHelper helper in m_aEventSinkHelpers)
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
