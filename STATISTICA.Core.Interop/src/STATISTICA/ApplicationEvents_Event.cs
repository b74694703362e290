namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ApplicationEvents as .NET events; ApplicationEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(ApplicationEvents), typeof(ApplicationEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface ApplicationEvents_Event
    {
        event ApplicationEvents_OnInitEventHandler OnInit;
        event ApplicationEvents_OnCloseEventHandler OnClose;
        event ApplicationEvents_OnActiveDataSetEventHandler OnActiveDataSet;
        event ApplicationEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event ApplicationEvents_OnActiveInputDataSetEventHandler OnActiveInputDataSet;
        event ApplicationEvents_BeforeCloseEventHandler BeforeClose;
        event ApplicationEvents_OnActiveDocumentEventHandler OnActiveDocument;
        event ApplicationEvents_OnFileOutputEventHandler OnFileOutput;
        event ApplicationEvents_SpreadsheetNewEventHandler SpreadsheetNew;
        event ApplicationEvents_SpreadsheetOpenEventHandler SpreadsheetOpen;
        event ApplicationEvents_SpreadsheetActivateEventHandler SpreadsheetActivate;
        event ApplicationEvents_SpreadsheetDeactivateEventHandler SpreadsheetDeactivate;
        event ApplicationEvents_SpreadsheetSelectionChangeEventHandler SpreadsheetSelectionChange;
        event ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler SpreadsheetBeforeDoubleClick;
        event ApplicationEvents_SpreadsheetBeforeRightClickEventHandler SpreadsheetBeforeRightClick;
        event ApplicationEvents_SpreadsheetDataChangedEventHandler SpreadsheetDataChanged;
        event ApplicationEvents_SpreadsheetStructureChangedEventHandler SpreadsheetStructureChanged;
        event ApplicationEvents_SpreadsheetBeforeCloseEventHandler SpreadsheetBeforeClose;
        event ApplicationEvents_SpreadsheetBeforeSaveEventHandler SpreadsheetBeforeSave;
        event ApplicationEvents_SpreadsheetBeforePrintEventHandler SpreadsheetBeforePrint;
        event ApplicationEvents_SpreadsheetOnCloseEventHandler SpreadsheetOnClose;
        event ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler SpreadsheetOnQueryRunComplete;
        event ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler SpreadsheetOnQueryRunError;
        event ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler SpreadsheetBeforeDataChange;
        event ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler SpreadsheetBeforeStructureChange;
        event ApplicationEvents_WorkbookNewEventHandler WorkbookNew;
        event ApplicationEvents_WorkbookOpenEventHandler WorkbookOpen;
        event ApplicationEvents_WorkbookActivateEventHandler WorkbookActivate;
        event ApplicationEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        event ApplicationEvents_WorkbookSelectionChangedEventHandler WorkbookSelectionChanged;
        event ApplicationEvents_WorkbookBeforeRightClickEventHandler WorkbookBeforeRightClick;
        event ApplicationEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event ApplicationEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event ApplicationEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        event ApplicationEvents_WorkbookOnCloseEventHandler WorkbookOnClose;
        event ApplicationEvents_BeforeInsertObjectEventHandler BeforeInsertObject;
        event ApplicationEvents_BeforeMultiItemActivateEventHandler BeforeMultiItemActivate;
        event ApplicationEvents_BeforeMultiItemDisplayEventHandler BeforeMultiItemDisplay;
        event ApplicationEvents_ReportNewEventHandler ReportNew;
        event ApplicationEvents_ReportOpenEventHandler ReportOpen;
        event ApplicationEvents_ReportActivateEventHandler ReportActivate;
        event ApplicationEvents_ReportDeactivateEventHandler ReportDeactivate;
        event ApplicationEvents_ReportSelectionChangedEventHandler ReportSelectionChanged;
        event ApplicationEvents_ReportBeforeRightClickEventHandler ReportBeforeRightClick;
        event ApplicationEvents_ReportBeforeCloseEventHandler ReportBeforeClose;
        event ApplicationEvents_ReportBeforeSaveEventHandler ReportBeforeSave;
        event ApplicationEvents_ReportBeforePrintEventHandler ReportBeforePrint;
        event ApplicationEvents_ReportOnCloseEventHandler ReportOnClose;
        event ApplicationEvents_ReportBeforeAddToWorkbookEventHandler ReportBeforeAddToWorkbook;
        event ApplicationEvents_ReportEnterpriseLoadEventHandler ReportEnterpriseLoad;
        event ApplicationEvents_ReportEnterpriseAfterInsertEventHandler ReportEnterpriseAfterInsert;
        event ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler ReportEnterpriseBeforeOutput;
        event ApplicationEvents_ReportEnterpriseAfterOutputEventHandler ReportEnterpriseAfterOutput;
        event ApplicationEvents_AnalysisNewEventHandler AnalysisNew;
        event ApplicationEvents_AnalysisActivateEventHandler AnalysisActivate;
        event ApplicationEvents_AnalysisDeactivateEventHandler AnalysisDeactivate;
        event ApplicationEvents_AnalysisBeforeCloseEventHandler AnalysisBeforeClose;
        event ApplicationEvents_AnalysisOnCloseEventHandler AnalysisOnClose;
        event ApplicationEvents_AnalysisBeforeStartEventHandler AnalysisBeforeStart;
        event ApplicationEvents_AnalysisBeforeOutputEventHandler AnalysisBeforeOutput;
        event ApplicationEvents_AnalysisEndEventHandler AnalysisEnd;
        event ApplicationEvents_GraphNewEventHandler GraphNew;
        event ApplicationEvents_GraphOpenEventHandler GraphOpen;
        event ApplicationEvents_GraphActivateEventHandler GraphActivate;
        event ApplicationEvents_GraphDeactivateEventHandler GraphDeactivate;
        event ApplicationEvents_GraphSelectionChangeEventHandler GraphSelectionChange;
        event ApplicationEvents_GraphBeforeDoubleClickEventHandler GraphBeforeDoubleClick;
        event ApplicationEvents_GraphBeforeRightClickEventHandler GraphBeforeRightClick;
        event ApplicationEvents_GraphBeforeCloseEventHandler GraphBeforeClose;
        event ApplicationEvents_GraphBeforeSaveEventHandler GraphBeforeSave;
        event ApplicationEvents_GraphBeforePrintEventHandler GraphBeforePrint;
        event ApplicationEvents_GraphOnCloseEventHandler GraphOnClose;
        event ApplicationEvents_GraphOnEODragSelectEventHandler GraphOnEODragSelect;
        event ApplicationEvents_GraphOnEODragEventHandler GraphOnEODrag;
        event ApplicationEvents_GraphOnEODragEndEventHandler GraphOnEODragEnd;
        event ApplicationEvents_GraphCaseStatesChangeEventHandler GraphCaseStatesChange;
        event ApplicationEvents_GraphOnToolTipDisplayEventHandler GraphOnToolTipDisplay;
        event ApplicationEvents_GraphOnPointSelectEventHandler GraphOnPointSelect;
        event ApplicationEvents_GraphOnScaleChangeEventHandler GraphOnScaleChange;
        event ApplicationEvents_GraphOnGroupingSelectEventHandler GraphOnGroupingSelect;
        event ApplicationEvents_GraphOnReferenceLineMovedEventHandler GraphOnReferenceLineMoved;
        event ApplicationEvents_MacroNewEventHandler MacroNew;
        event ApplicationEvents_MacroOpenEventHandler MacroOpen;
        event ApplicationEvents_MacroActivateEventHandler MacroActivate;
        event ApplicationEvents_MacroDeactivateEventHandler MacroDeactivate;
        event ApplicationEvents_MacroSelectionChangedEventHandler MacroSelectionChanged;
        event ApplicationEvents_MacroBeforeRightClickEventHandler MacroBeforeRightClick;
        event ApplicationEvents_MacroBeforeCloseEventHandler MacroBeforeClose;
        event ApplicationEvents_MacroBeforeSaveEventHandler MacroBeforeSave;
        event ApplicationEvents_MacroBeforePrintEventHandler MacroBeforePrint;
        event ApplicationEvents_MacroOnCloseEventHandler MacroOnClose;
        event ApplicationEvents_MacroBeginEventHandler MacroBegin;
        event ApplicationEvents_MacroEndEventHandler MacroEnd;
        event ApplicationEvents_MacroErrorAlertEventHandler MacroErrorAlert;
        event ApplicationEvents_MacroCodeChangedEventHandler MacroCodeChanged;
    }

    /// <summary>
    /// ApplicationEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class ApplicationEvents_EventProvider
    {
        event ApplicationEvents_OnInitEventHandler ApplicationEvents_Event.OnInit { add { add_OnInit(value); } remove { remove_OnInit(value); } }
        event ApplicationEvents_OnCloseEventHandler ApplicationEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event ApplicationEvents_OnActiveDataSetEventHandler ApplicationEvents_Event.OnActiveDataSet { add { add_OnActiveDataSet(value); } remove { remove_OnActiveDataSet(value); } }
        event ApplicationEvents_BeforeAddToWorkbookEventHandler ApplicationEvents_Event.BeforeAddToWorkbook { add { add_BeforeAddToWorkbook(value); } remove { remove_BeforeAddToWorkbook(value); } }
        event ApplicationEvents_OnActiveInputDataSetEventHandler ApplicationEvents_Event.OnActiveInputDataSet { add { add_OnActiveInputDataSet(value); } remove { remove_OnActiveInputDataSet(value); } }
        event ApplicationEvents_BeforeCloseEventHandler ApplicationEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event ApplicationEvents_OnActiveDocumentEventHandler ApplicationEvents_Event.OnActiveDocument { add { add_OnActiveDocument(value); } remove { remove_OnActiveDocument(value); } }
        event ApplicationEvents_OnFileOutputEventHandler ApplicationEvents_Event.OnFileOutput { add { add_OnFileOutput(value); } remove { remove_OnFileOutput(value); } }
        event ApplicationEvents_SpreadsheetNewEventHandler ApplicationEvents_Event.SpreadsheetNew { add { add_SpreadsheetNew(value); } remove { remove_SpreadsheetNew(value); } }
        event ApplicationEvents_SpreadsheetOpenEventHandler ApplicationEvents_Event.SpreadsheetOpen { add { add_SpreadsheetOpen(value); } remove { remove_SpreadsheetOpen(value); } }
        event ApplicationEvents_SpreadsheetActivateEventHandler ApplicationEvents_Event.SpreadsheetActivate { add { add_SpreadsheetActivate(value); } remove { remove_SpreadsheetActivate(value); } }
        event ApplicationEvents_SpreadsheetDeactivateEventHandler ApplicationEvents_Event.SpreadsheetDeactivate { add { add_SpreadsheetDeactivate(value); } remove { remove_SpreadsheetDeactivate(value); } }
        event ApplicationEvents_SpreadsheetSelectionChangeEventHandler ApplicationEvents_Event.SpreadsheetSelectionChange { add { add_SpreadsheetSelectionChange(value); } remove { remove_SpreadsheetSelectionChange(value); } }
        event ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler ApplicationEvents_Event.SpreadsheetBeforeDoubleClick { add { add_SpreadsheetBeforeDoubleClick(value); } remove { remove_SpreadsheetBeforeDoubleClick(value); } }
        event ApplicationEvents_SpreadsheetBeforeRightClickEventHandler ApplicationEvents_Event.SpreadsheetBeforeRightClick { add { add_SpreadsheetBeforeRightClick(value); } remove { remove_SpreadsheetBeforeRightClick(value); } }
        event ApplicationEvents_SpreadsheetDataChangedEventHandler ApplicationEvents_Event.SpreadsheetDataChanged { add { add_SpreadsheetDataChanged(value); } remove { remove_SpreadsheetDataChanged(value); } }
        event ApplicationEvents_SpreadsheetStructureChangedEventHandler ApplicationEvents_Event.SpreadsheetStructureChanged { add { add_SpreadsheetStructureChanged(value); } remove { remove_SpreadsheetStructureChanged(value); } }
        event ApplicationEvents_SpreadsheetBeforeCloseEventHandler ApplicationEvents_Event.SpreadsheetBeforeClose { add { add_SpreadsheetBeforeClose(value); } remove { remove_SpreadsheetBeforeClose(value); } }
        event ApplicationEvents_SpreadsheetBeforeSaveEventHandler ApplicationEvents_Event.SpreadsheetBeforeSave { add { add_SpreadsheetBeforeSave(value); } remove { remove_SpreadsheetBeforeSave(value); } }
        event ApplicationEvents_SpreadsheetBeforePrintEventHandler ApplicationEvents_Event.SpreadsheetBeforePrint { add { add_SpreadsheetBeforePrint(value); } remove { remove_SpreadsheetBeforePrint(value); } }
        event ApplicationEvents_SpreadsheetOnCloseEventHandler ApplicationEvents_Event.SpreadsheetOnClose { add { add_SpreadsheetOnClose(value); } remove { remove_SpreadsheetOnClose(value); } }
        event ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler ApplicationEvents_Event.SpreadsheetOnQueryRunComplete { add { add_SpreadsheetOnQueryRunComplete(value); } remove { remove_SpreadsheetOnQueryRunComplete(value); } }
        event ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler ApplicationEvents_Event.SpreadsheetOnQueryRunError { add { add_SpreadsheetOnQueryRunError(value); } remove { remove_SpreadsheetOnQueryRunError(value); } }
        event ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler ApplicationEvents_Event.SpreadsheetBeforeDataChange { add { add_SpreadsheetBeforeDataChange(value); } remove { remove_SpreadsheetBeforeDataChange(value); } }
        event ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler ApplicationEvents_Event.SpreadsheetBeforeStructureChange { add { add_SpreadsheetBeforeStructureChange(value); } remove { remove_SpreadsheetBeforeStructureChange(value); } }
        event ApplicationEvents_WorkbookNewEventHandler ApplicationEvents_Event.WorkbookNew { add { add_WorkbookNew(value); } remove { remove_WorkbookNew(value); } }
        event ApplicationEvents_WorkbookOpenEventHandler ApplicationEvents_Event.WorkbookOpen { add { add_WorkbookOpen(value); } remove { remove_WorkbookOpen(value); } }
        event ApplicationEvents_WorkbookActivateEventHandler ApplicationEvents_Event.WorkbookActivate { add { add_WorkbookActivate(value); } remove { remove_WorkbookActivate(value); } }
        event ApplicationEvents_WorkbookDeactivateEventHandler ApplicationEvents_Event.WorkbookDeactivate { add { add_WorkbookDeactivate(value); } remove { remove_WorkbookDeactivate(value); } }
        event ApplicationEvents_WorkbookSelectionChangedEventHandler ApplicationEvents_Event.WorkbookSelectionChanged { add { add_WorkbookSelectionChanged(value); } remove { remove_WorkbookSelectionChanged(value); } }
        event ApplicationEvents_WorkbookBeforeRightClickEventHandler ApplicationEvents_Event.WorkbookBeforeRightClick { add { add_WorkbookBeforeRightClick(value); } remove { remove_WorkbookBeforeRightClick(value); } }
        event ApplicationEvents_WorkbookBeforeCloseEventHandler ApplicationEvents_Event.WorkbookBeforeClose { add { add_WorkbookBeforeClose(value); } remove { remove_WorkbookBeforeClose(value); } }
        event ApplicationEvents_WorkbookBeforeSaveEventHandler ApplicationEvents_Event.WorkbookBeforeSave { add { add_WorkbookBeforeSave(value); } remove { remove_WorkbookBeforeSave(value); } }
        event ApplicationEvents_WorkbookBeforePrintEventHandler ApplicationEvents_Event.WorkbookBeforePrint { add { add_WorkbookBeforePrint(value); } remove { remove_WorkbookBeforePrint(value); } }
        event ApplicationEvents_WorkbookOnCloseEventHandler ApplicationEvents_Event.WorkbookOnClose { add { add_WorkbookOnClose(value); } remove { remove_WorkbookOnClose(value); } }
        event ApplicationEvents_BeforeInsertObjectEventHandler ApplicationEvents_Event.BeforeInsertObject { add { add_BeforeInsertObject(value); } remove { remove_BeforeInsertObject(value); } }
        event ApplicationEvents_BeforeMultiItemActivateEventHandler ApplicationEvents_Event.BeforeMultiItemActivate { add { add_BeforeMultiItemActivate(value); } remove { remove_BeforeMultiItemActivate(value); } }
        event ApplicationEvents_BeforeMultiItemDisplayEventHandler ApplicationEvents_Event.BeforeMultiItemDisplay { add { add_BeforeMultiItemDisplay(value); } remove { remove_BeforeMultiItemDisplay(value); } }
        event ApplicationEvents_ReportNewEventHandler ApplicationEvents_Event.ReportNew { add { add_ReportNew(value); } remove { remove_ReportNew(value); } }
        event ApplicationEvents_ReportOpenEventHandler ApplicationEvents_Event.ReportOpen { add { add_ReportOpen(value); } remove { remove_ReportOpen(value); } }
        event ApplicationEvents_ReportActivateEventHandler ApplicationEvents_Event.ReportActivate { add { add_ReportActivate(value); } remove { remove_ReportActivate(value); } }
        event ApplicationEvents_ReportDeactivateEventHandler ApplicationEvents_Event.ReportDeactivate { add { add_ReportDeactivate(value); } remove { remove_ReportDeactivate(value); } }
        event ApplicationEvents_ReportSelectionChangedEventHandler ApplicationEvents_Event.ReportSelectionChanged { add { add_ReportSelectionChanged(value); } remove { remove_ReportSelectionChanged(value); } }
        event ApplicationEvents_ReportBeforeRightClickEventHandler ApplicationEvents_Event.ReportBeforeRightClick { add { add_ReportBeforeRightClick(value); } remove { remove_ReportBeforeRightClick(value); } }
        event ApplicationEvents_ReportBeforeCloseEventHandler ApplicationEvents_Event.ReportBeforeClose { add { add_ReportBeforeClose(value); } remove { remove_ReportBeforeClose(value); } }
        event ApplicationEvents_ReportBeforeSaveEventHandler ApplicationEvents_Event.ReportBeforeSave { add { add_ReportBeforeSave(value); } remove { remove_ReportBeforeSave(value); } }
        event ApplicationEvents_ReportBeforePrintEventHandler ApplicationEvents_Event.ReportBeforePrint { add { add_ReportBeforePrint(value); } remove { remove_ReportBeforePrint(value); } }
        event ApplicationEvents_ReportOnCloseEventHandler ApplicationEvents_Event.ReportOnClose { add { add_ReportOnClose(value); } remove { remove_ReportOnClose(value); } }
        event ApplicationEvents_ReportBeforeAddToWorkbookEventHandler ApplicationEvents_Event.ReportBeforeAddToWorkbook { add { add_ReportBeforeAddToWorkbook(value); } remove { remove_ReportBeforeAddToWorkbook(value); } }
        event ApplicationEvents_ReportEnterpriseLoadEventHandler ApplicationEvents_Event.ReportEnterpriseLoad { add { add_ReportEnterpriseLoad(value); } remove { remove_ReportEnterpriseLoad(value); } }
        event ApplicationEvents_ReportEnterpriseAfterInsertEventHandler ApplicationEvents_Event.ReportEnterpriseAfterInsert { add { add_ReportEnterpriseAfterInsert(value); } remove { remove_ReportEnterpriseAfterInsert(value); } }
        event ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler ApplicationEvents_Event.ReportEnterpriseBeforeOutput { add { add_ReportEnterpriseBeforeOutput(value); } remove { remove_ReportEnterpriseBeforeOutput(value); } }
        event ApplicationEvents_ReportEnterpriseAfterOutputEventHandler ApplicationEvents_Event.ReportEnterpriseAfterOutput { add { add_ReportEnterpriseAfterOutput(value); } remove { remove_ReportEnterpriseAfterOutput(value); } }
        event ApplicationEvents_AnalysisNewEventHandler ApplicationEvents_Event.AnalysisNew { add { add_AnalysisNew(value); } remove { remove_AnalysisNew(value); } }
        event ApplicationEvents_AnalysisActivateEventHandler ApplicationEvents_Event.AnalysisActivate { add { add_AnalysisActivate(value); } remove { remove_AnalysisActivate(value); } }
        event ApplicationEvents_AnalysisDeactivateEventHandler ApplicationEvents_Event.AnalysisDeactivate { add { add_AnalysisDeactivate(value); } remove { remove_AnalysisDeactivate(value); } }
        event ApplicationEvents_AnalysisBeforeCloseEventHandler ApplicationEvents_Event.AnalysisBeforeClose { add { add_AnalysisBeforeClose(value); } remove { remove_AnalysisBeforeClose(value); } }
        event ApplicationEvents_AnalysisOnCloseEventHandler ApplicationEvents_Event.AnalysisOnClose { add { add_AnalysisOnClose(value); } remove { remove_AnalysisOnClose(value); } }
        event ApplicationEvents_AnalysisBeforeStartEventHandler ApplicationEvents_Event.AnalysisBeforeStart { add { add_AnalysisBeforeStart(value); } remove { remove_AnalysisBeforeStart(value); } }
        event ApplicationEvents_AnalysisBeforeOutputEventHandler ApplicationEvents_Event.AnalysisBeforeOutput { add { add_AnalysisBeforeOutput(value); } remove { remove_AnalysisBeforeOutput(value); } }
        event ApplicationEvents_AnalysisEndEventHandler ApplicationEvents_Event.AnalysisEnd { add { add_AnalysisEnd(value); } remove { remove_AnalysisEnd(value); } }
        event ApplicationEvents_GraphNewEventHandler ApplicationEvents_Event.GraphNew { add { add_GraphNew(value); } remove { remove_GraphNew(value); } }
        event ApplicationEvents_GraphOpenEventHandler ApplicationEvents_Event.GraphOpen { add { add_GraphOpen(value); } remove { remove_GraphOpen(value); } }
        event ApplicationEvents_GraphActivateEventHandler ApplicationEvents_Event.GraphActivate { add { add_GraphActivate(value); } remove { remove_GraphActivate(value); } }
        event ApplicationEvents_GraphDeactivateEventHandler ApplicationEvents_Event.GraphDeactivate { add { add_GraphDeactivate(value); } remove { remove_GraphDeactivate(value); } }
        event ApplicationEvents_GraphSelectionChangeEventHandler ApplicationEvents_Event.GraphSelectionChange { add { add_GraphSelectionChange(value); } remove { remove_GraphSelectionChange(value); } }
        event ApplicationEvents_GraphBeforeDoubleClickEventHandler ApplicationEvents_Event.GraphBeforeDoubleClick { add { add_GraphBeforeDoubleClick(value); } remove { remove_GraphBeforeDoubleClick(value); } }
        event ApplicationEvents_GraphBeforeRightClickEventHandler ApplicationEvents_Event.GraphBeforeRightClick { add { add_GraphBeforeRightClick(value); } remove { remove_GraphBeforeRightClick(value); } }
        event ApplicationEvents_GraphBeforeCloseEventHandler ApplicationEvents_Event.GraphBeforeClose { add { add_GraphBeforeClose(value); } remove { remove_GraphBeforeClose(value); } }
        event ApplicationEvents_GraphBeforeSaveEventHandler ApplicationEvents_Event.GraphBeforeSave { add { add_GraphBeforeSave(value); } remove { remove_GraphBeforeSave(value); } }
        event ApplicationEvents_GraphBeforePrintEventHandler ApplicationEvents_Event.GraphBeforePrint { add { add_GraphBeforePrint(value); } remove { remove_GraphBeforePrint(value); } }
        event ApplicationEvents_GraphOnCloseEventHandler ApplicationEvents_Event.GraphOnClose { add { add_GraphOnClose(value); } remove { remove_GraphOnClose(value); } }
        event ApplicationEvents_GraphOnEODragSelectEventHandler ApplicationEvents_Event.GraphOnEODragSelect { add { add_GraphOnEODragSelect(value); } remove { remove_GraphOnEODragSelect(value); } }
        event ApplicationEvents_GraphOnEODragEventHandler ApplicationEvents_Event.GraphOnEODrag { add { add_GraphOnEODrag(value); } remove { remove_GraphOnEODrag(value); } }
        event ApplicationEvents_GraphOnEODragEndEventHandler ApplicationEvents_Event.GraphOnEODragEnd { add { add_GraphOnEODragEnd(value); } remove { remove_GraphOnEODragEnd(value); } }
        event ApplicationEvents_GraphCaseStatesChangeEventHandler ApplicationEvents_Event.GraphCaseStatesChange { add { add_GraphCaseStatesChange(value); } remove { remove_GraphCaseStatesChange(value); } }
        event ApplicationEvents_GraphOnToolTipDisplayEventHandler ApplicationEvents_Event.GraphOnToolTipDisplay { add { add_GraphOnToolTipDisplay(value); } remove { remove_GraphOnToolTipDisplay(value); } }
        event ApplicationEvents_GraphOnPointSelectEventHandler ApplicationEvents_Event.GraphOnPointSelect { add { add_GraphOnPointSelect(value); } remove { remove_GraphOnPointSelect(value); } }
        event ApplicationEvents_GraphOnScaleChangeEventHandler ApplicationEvents_Event.GraphOnScaleChange { add { add_GraphOnScaleChange(value); } remove { remove_GraphOnScaleChange(value); } }
        event ApplicationEvents_GraphOnGroupingSelectEventHandler ApplicationEvents_Event.GraphOnGroupingSelect { add { add_GraphOnGroupingSelect(value); } remove { remove_GraphOnGroupingSelect(value); } }
        event ApplicationEvents_GraphOnReferenceLineMovedEventHandler ApplicationEvents_Event.GraphOnReferenceLineMoved { add { add_GraphOnReferenceLineMoved(value); } remove { remove_GraphOnReferenceLineMoved(value); } }
        event ApplicationEvents_MacroNewEventHandler ApplicationEvents_Event.MacroNew { add { add_MacroNew(value); } remove { remove_MacroNew(value); } }
        event ApplicationEvents_MacroOpenEventHandler ApplicationEvents_Event.MacroOpen { add { add_MacroOpen(value); } remove { remove_MacroOpen(value); } }
        event ApplicationEvents_MacroActivateEventHandler ApplicationEvents_Event.MacroActivate { add { add_MacroActivate(value); } remove { remove_MacroActivate(value); } }
        event ApplicationEvents_MacroDeactivateEventHandler ApplicationEvents_Event.MacroDeactivate { add { add_MacroDeactivate(value); } remove { remove_MacroDeactivate(value); } }
        event ApplicationEvents_MacroSelectionChangedEventHandler ApplicationEvents_Event.MacroSelectionChanged { add { add_MacroSelectionChanged(value); } remove { remove_MacroSelectionChanged(value); } }
        event ApplicationEvents_MacroBeforeRightClickEventHandler ApplicationEvents_Event.MacroBeforeRightClick { add { add_MacroBeforeRightClick(value); } remove { remove_MacroBeforeRightClick(value); } }
        event ApplicationEvents_MacroBeforeCloseEventHandler ApplicationEvents_Event.MacroBeforeClose { add { add_MacroBeforeClose(value); } remove { remove_MacroBeforeClose(value); } }
        event ApplicationEvents_MacroBeforeSaveEventHandler ApplicationEvents_Event.MacroBeforeSave { add { add_MacroBeforeSave(value); } remove { remove_MacroBeforeSave(value); } }
        event ApplicationEvents_MacroBeforePrintEventHandler ApplicationEvents_Event.MacroBeforePrint { add { add_MacroBeforePrint(value); } remove { remove_MacroBeforePrint(value); } }
        event ApplicationEvents_MacroOnCloseEventHandler ApplicationEvents_Event.MacroOnClose { add { add_MacroOnClose(value); } remove { remove_MacroOnClose(value); } }
        event ApplicationEvents_MacroBeginEventHandler ApplicationEvents_Event.MacroBegin { add { add_MacroBegin(value); } remove { remove_MacroBegin(value); } }
        event ApplicationEvents_MacroEndEventHandler ApplicationEvents_Event.MacroEnd { add { add_MacroEnd(value); } remove { remove_MacroEnd(value); } }
        event ApplicationEvents_MacroErrorAlertEventHandler ApplicationEvents_Event.MacroErrorAlert { add { add_MacroErrorAlert(value); } remove { remove_MacroErrorAlert(value); } }
        event ApplicationEvents_MacroCodeChangedEventHandler ApplicationEvents_Event.MacroCodeChanged { add { add_MacroCodeChanged(value); } remove { remove_MacroCodeChanged(value); } }

        ~ApplicationEvents_EventProvider()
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
                    foreach (ApplicationEvents_SinkHelper helper in m_aEventSinkHelpers)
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
