namespace SolteNor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of GraphEvents as .NET events; GraphEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(GraphEvents), typeof(GraphEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface GraphEvents_Event
    {
        event GraphEvents_OpenEventHandler Open;
        event GraphEvents_ActivateEventHandler Activate;
        event GraphEvents_DeactivateEventHandler Deactivate;
        event GraphEvents_SelectionChangeEventHandler SelectionChange;
        event GraphEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event GraphEvents_BeforeRightClickEventHandler BeforeRightClick;
        event GraphEvents_BeforeCloseEventHandler BeforeClose;
        event GraphEvents_BeforeSaveEventHandler BeforeSave;
        event GraphEvents_BeforePrintEventHandler BeforePrint;
        event GraphEvents_OnCloseEventHandler OnClose;
        event GraphEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event GraphEvents_OnEODragSelectEventHandler OnEODragSelect;
        event GraphEvents_OnEODragEventHandler OnEODrag;
        event GraphEvents_OnEODragEndEventHandler OnEODragEnd;
        event GraphEvents_CaseStatesChangeEventHandler CaseStatesChange;
        event GraphEvents_OnToolTipDisplayEventHandler OnToolTipDisplay;
        event GraphEvents_OnPointSelectEventHandler OnPointSelect;
        event GraphEvents_OnScaleChangeEventHandler OnScaleChange;
        event GraphEvents_OnCalculateFit2DEventHandler OnCalculateFit2D;
        event GraphEvents_OnCalculateFit3DEventHandler OnCalculateFit3D;
        event GraphEvents_OnLegendSelectEventHandler OnLegendSelect;
        event GraphEvents_OnGroupingSelectEventHandler OnGroupingSelect;
        event GraphEvents_OnReferenceLineMovedEventHandler OnReferenceLineMoved;
    }

    internal sealed partial class GraphEvents_EventProvider
    {
        ~GraphEvents_EventProvider()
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
                    foreach (GraphEvents_SinkHelper helper in m_aEventSinkHelpers)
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
