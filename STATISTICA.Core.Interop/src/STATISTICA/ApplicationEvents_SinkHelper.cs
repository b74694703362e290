namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by ApplicationEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApplicationEvents_SinkHelper : ApplicationEvents
    {
        public ApplicationEvents_OnInitEventHandler m_OnInitDelegate;
        public ApplicationEvents_OnCloseEventHandler m_OnCloseDelegate;
        public ApplicationEvents_OnActiveDataSetEventHandler m_OnActiveDataSetDelegate;
        public ApplicationEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;
        public ApplicationEvents_OnActiveInputDataSetEventHandler m_OnActiveInputDataSetDelegate;
        public ApplicationEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public ApplicationEvents_OnActiveDocumentEventHandler m_OnActiveDocumentDelegate;
        public ApplicationEvents_OnFileOutputEventHandler m_OnFileOutputDelegate;
        public ApplicationEvents_SpreadsheetNewEventHandler m_SpreadsheetNewDelegate;
        public ApplicationEvents_SpreadsheetOpenEventHandler m_SpreadsheetOpenDelegate;
        public ApplicationEvents_SpreadsheetActivateEventHandler m_SpreadsheetActivateDelegate;
        public ApplicationEvents_SpreadsheetDeactivateEventHandler m_SpreadsheetDeactivateDelegate;
        public ApplicationEvents_SpreadsheetSelectionChangeEventHandler m_SpreadsheetSelectionChangeDelegate;
        public ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler m_SpreadsheetBeforeDoubleClickDelegate;
        public ApplicationEvents_SpreadsheetBeforeRightClickEventHandler m_SpreadsheetBeforeRightClickDelegate;
        public ApplicationEvents_SpreadsheetDataChangedEventHandler m_SpreadsheetDataChangedDelegate;
        public ApplicationEvents_SpreadsheetStructureChangedEventHandler m_SpreadsheetStructureChangedDelegate;
        public ApplicationEvents_SpreadsheetBeforeCloseEventHandler m_SpreadsheetBeforeCloseDelegate;
        public ApplicationEvents_SpreadsheetBeforeSaveEventHandler m_SpreadsheetBeforeSaveDelegate;
        public ApplicationEvents_SpreadsheetBeforePrintEventHandler m_SpreadsheetBeforePrintDelegate;
        public ApplicationEvents_SpreadsheetOnCloseEventHandler m_SpreadsheetOnCloseDelegate;
        public ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler m_SpreadsheetOnQueryRunCompleteDelegate;
        public ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler m_SpreadsheetOnQueryRunErrorDelegate;
        public ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler m_SpreadsheetBeforeDataChangeDelegate;
        public ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler m_SpreadsheetBeforeStructureChangeDelegate;
        public ApplicationEvents_WorkbookNewEventHandler m_WorkbookNewDelegate;
        public ApplicationEvents_WorkbookOpenEventHandler m_WorkbookOpenDelegate;
        public ApplicationEvents_WorkbookActivateEventHandler m_WorkbookActivateDelegate;
        public ApplicationEvents_WorkbookDeactivateEventHandler m_WorkbookDeactivateDelegate;
        public ApplicationEvents_WorkbookSelectionChangedEventHandler m_WorkbookSelectionChangedDelegate;
        public ApplicationEvents_WorkbookBeforeRightClickEventHandler m_WorkbookBeforeRightClickDelegate;
        public ApplicationEvents_WorkbookBeforeCloseEventHandler m_WorkbookBeforeCloseDelegate;
        public ApplicationEvents_WorkbookBeforeSaveEventHandler m_WorkbookBeforeSaveDelegate;
        public ApplicationEvents_WorkbookBeforePrintEventHandler m_WorkbookBeforePrintDelegate;
        public ApplicationEvents_WorkbookOnCloseEventHandler m_WorkbookOnCloseDelegate;
        public ApplicationEvents_BeforeInsertObjectEventHandler m_BeforeInsertObjectDelegate;
        public ApplicationEvents_BeforeMultiItemActivateEventHandler m_BeforeMultiItemActivateDelegate;
        public ApplicationEvents_BeforeMultiItemDisplayEventHandler m_BeforeMultiItemDisplayDelegate;
        public ApplicationEvents_ReportNewEventHandler m_ReportNewDelegate;
        public ApplicationEvents_ReportOpenEventHandler m_ReportOpenDelegate;
        public ApplicationEvents_ReportActivateEventHandler m_ReportActivateDelegate;
        public ApplicationEvents_ReportDeactivateEventHandler m_ReportDeactivateDelegate;
        public ApplicationEvents_ReportSelectionChangedEventHandler m_ReportSelectionChangedDelegate;
        public ApplicationEvents_ReportBeforeRightClickEventHandler m_ReportBeforeRightClickDelegate;
        public ApplicationEvents_ReportBeforeCloseEventHandler m_ReportBeforeCloseDelegate;
        public ApplicationEvents_ReportBeforeSaveEventHandler m_ReportBeforeSaveDelegate;
        public ApplicationEvents_ReportBeforePrintEventHandler m_ReportBeforePrintDelegate;
        public ApplicationEvents_ReportOnCloseEventHandler m_ReportOnCloseDelegate;
        public ApplicationEvents_ReportBeforeAddToWorkbookEventHandler m_ReportBeforeAddToWorkbookDelegate;
        public ApplicationEvents_ReportEnterpriseLoadEventHandler m_ReportEnterpriseLoadDelegate;
        public ApplicationEvents_ReportEnterpriseAfterInsertEventHandler m_ReportEnterpriseAfterInsertDelegate;
        public ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler m_ReportEnterpriseBeforeOutputDelegate;
        public ApplicationEvents_ReportEnterpriseAfterOutputEventHandler m_ReportEnterpriseAfterOutputDelegate;
        public ApplicationEvents_AnalysisNewEventHandler m_AnalysisNewDelegate;
        public ApplicationEvents_AnalysisActivateEventHandler m_AnalysisActivateDelegate;
        public ApplicationEvents_AnalysisDeactivateEventHandler m_AnalysisDeactivateDelegate;
        public ApplicationEvents_AnalysisBeforeCloseEventHandler m_AnalysisBeforeCloseDelegate;
        public ApplicationEvents_AnalysisOnCloseEventHandler m_AnalysisOnCloseDelegate;
        public ApplicationEvents_AnalysisBeforeStartEventHandler m_AnalysisBeforeStartDelegate;
        public ApplicationEvents_AnalysisBeforeOutputEventHandler m_AnalysisBeforeOutputDelegate;
        public ApplicationEvents_AnalysisEndEventHandler m_AnalysisEndDelegate;
        public ApplicationEvents_GraphNewEventHandler m_GraphNewDelegate;
        public ApplicationEvents_GraphOpenEventHandler m_GraphOpenDelegate;
        public ApplicationEvents_GraphActivateEventHandler m_GraphActivateDelegate;
        public ApplicationEvents_GraphDeactivateEventHandler m_GraphDeactivateDelegate;
        public ApplicationEvents_GraphSelectionChangeEventHandler m_GraphSelectionChangeDelegate;
        public ApplicationEvents_GraphBeforeDoubleClickEventHandler m_GraphBeforeDoubleClickDelegate;
        public ApplicationEvents_GraphBeforeRightClickEventHandler m_GraphBeforeRightClickDelegate;
        public ApplicationEvents_GraphBeforeCloseEventHandler m_GraphBeforeCloseDelegate;
        public ApplicationEvents_GraphBeforeSaveEventHandler m_GraphBeforeSaveDelegate;
        public ApplicationEvents_GraphBeforePrintEventHandler m_GraphBeforePrintDelegate;
        public ApplicationEvents_GraphOnCloseEventHandler m_GraphOnCloseDelegate;
        public ApplicationEvents_GraphOnEODragSelectEventHandler m_GraphOnEODragSelectDelegate;
        public ApplicationEvents_GraphOnEODragEventHandler m_GraphOnEODragDelegate;
        public ApplicationEvents_GraphOnEODragEndEventHandler m_GraphOnEODragEndDelegate;
        public ApplicationEvents_GraphCaseStatesChangeEventHandler m_GraphCaseStatesChangeDelegate;
        public ApplicationEvents_GraphOnToolTipDisplayEventHandler m_GraphOnToolTipDisplayDelegate;
        public ApplicationEvents_GraphOnPointSelectEventHandler m_GraphOnPointSelectDelegate;
        public ApplicationEvents_GraphOnScaleChangeEventHandler m_GraphOnScaleChangeDelegate;
        public ApplicationEvents_GraphOnGroupingSelectEventHandler m_GraphOnGroupingSelectDelegate;
        public ApplicationEvents_GraphOnReferenceLineMovedEventHandler m_GraphOnReferenceLineMovedDelegate;
        public ApplicationEvents_MacroNewEventHandler m_MacroNewDelegate;
        public ApplicationEvents_MacroOpenEventHandler m_MacroOpenDelegate;
        public ApplicationEvents_MacroActivateEventHandler m_MacroActivateDelegate;
        public ApplicationEvents_MacroDeactivateEventHandler m_MacroDeactivateDelegate;
        public ApplicationEvents_MacroSelectionChangedEventHandler m_MacroSelectionChangedDelegate;
        public ApplicationEvents_MacroBeforeRightClickEventHandler m_MacroBeforeRightClickDelegate;
        public ApplicationEvents_MacroBeforeCloseEventHandler m_MacroBeforeCloseDelegate;
        public ApplicationEvents_MacroBeforeSaveEventHandler m_MacroBeforeSaveDelegate;
        public ApplicationEvents_MacroBeforePrintEventHandler m_MacroBeforePrintDelegate;
        public ApplicationEvents_MacroOnCloseEventHandler m_MacroOnCloseDelegate;
        public ApplicationEvents_MacroBeginEventHandler m_MacroBeginDelegate;
        public ApplicationEvents_MacroEndEventHandler m_MacroEndDelegate;
        public ApplicationEvents_MacroErrorAlertEventHandler m_MacroErrorAlertDelegate;
        public ApplicationEvents_MacroCodeChangedEventHandler m_MacroCodeChangedDelegate;

        public int m_dwCookie;

        public void OnInit()
        {
            if (m_OnInitDelegate != null)
            {
                m_OnInitDelegate();
                return;
            }
        }

        public void OnClose()
        {
            if (m_OnCloseDelegate != null)
            {
                m_OnCloseDelegate();
                return;
            }
        }

        public void OnActiveDataSet(_Application A_1, ref _Spreadsheet A_2)
        {
            if (m_OnActiveDataSetDelegate != null)
            {
                m_OnActiveDataSetDelegate(A_1, ref A_2);
                return;
            }
        }

        public void BeforeAddToWorkbook(object A_1, ref int A_2)
        {
            if (m_BeforeAddToWorkbookDelegate != null)
            {
                m_BeforeAddToWorkbookDelegate(A_1, ref A_2);
                return;
            }
        }

        public void OnActiveInputDataSet(_Application A_1, ref _Spreadsheet A_2)
        {
            if (m_OnActiveInputDataSetDelegate != null)
            {
                m_OnActiveInputDataSetDelegate(A_1, ref A_2);
                return;
            }
        }

        public void BeforeClose(ref bool A_1)
        {
            if (m_BeforeCloseDelegate != null)
            {
                m_BeforeCloseDelegate(ref A_1);
                return;
            }
        }

        public void OnActiveDocument(_Application A_1, ref object A_2)
        {
            if (m_OnActiveDocumentDelegate != null)
            {
                m_OnActiveDocumentDelegate(A_1, ref A_2);
                return;
            }
        }

        public void OnFileOutput(string A_1, string A_2, ref bool A_3)
        {
            if (m_OnFileOutputDelegate != null)
            {
                m_OnFileOutputDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void SpreadsheetNew(Spreadsheet A_1)
        {
            if (m_SpreadsheetNewDelegate != null)
            {
                m_SpreadsheetNewDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetOpen(Spreadsheet A_1)
        {
            if (m_SpreadsheetOpenDelegate != null)
            {
                m_SpreadsheetOpenDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetActivate(Spreadsheet A_1)
        {
            if (m_SpreadsheetActivateDelegate != null)
            {
                m_SpreadsheetActivateDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetDeactivate(Spreadsheet A_1)
        {
            if (m_SpreadsheetDeactivateDelegate != null)
            {
                m_SpreadsheetDeactivateDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetSelectionChange(Spreadsheet A_1)
        {
            if (m_SpreadsheetSelectionChangeDelegate != null)
            {
                m_SpreadsheetSelectionChangeDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetBeforeDoubleClick(Spreadsheet A_1, int A_2, int A_3, int A_4, ref bool A_5)
        {
            if (m_SpreadsheetBeforeDoubleClickDelegate != null)
            {
                m_SpreadsheetBeforeDoubleClickDelegate(A_1, A_2, A_3, A_4, ref A_5);
                return;
            }
        }

        public void SpreadsheetBeforeRightClick(Spreadsheet A_1, int A_2, int A_3, int A_4, ref bool A_5)
        {
            if (m_SpreadsheetBeforeRightClickDelegate != null)
            {
                m_SpreadsheetBeforeRightClickDelegate(A_1, A_2, A_3, A_4, ref A_5);
                return;
            }
        }

        public void SpreadsheetDataChanged(Spreadsheet A_1, int A_2, int A_3, int A_4, int A_5, int A_6, bool A_7)
        {
            if (m_SpreadsheetDataChangedDelegate != null)
            {
                m_SpreadsheetDataChangedDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7);
                return;
            }
        }

        public void SpreadsheetStructureChanged(Spreadsheet A_1, int A_2, int A_3, int A_4, int A_5, bool A_6)
        {
            if (m_SpreadsheetStructureChangedDelegate != null)
            {
                m_SpreadsheetStructureChangedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
                return;
            }
        }

        public void SpreadsheetBeforeClose(Spreadsheet A_1, ref bool A_2)
        {
            if (m_SpreadsheetBeforeCloseDelegate != null)
            {
                m_SpreadsheetBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void SpreadsheetBeforeSave(Spreadsheet A_1, bool A_2, ref bool A_3)
        {
            if (m_SpreadsheetBeforeSaveDelegate != null)
            {
                m_SpreadsheetBeforeSaveDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void SpreadsheetBeforePrint(Spreadsheet A_1, ref bool A_2)
        {
            if (m_SpreadsheetBeforePrintDelegate != null)
            {
                m_SpreadsheetBeforePrintDelegate(A_1, ref A_2);
                return;
            }
        }

        public void SpreadsheetOnClose(Spreadsheet A_1)
        {
            if (m_SpreadsheetOnCloseDelegate != null)
            {
                m_SpreadsheetOnCloseDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetOnQueryRunComplete(Spreadsheet A_1)
        {
            if (m_SpreadsheetOnQueryRunCompleteDelegate != null)
            {
                m_SpreadsheetOnQueryRunCompleteDelegate(A_1);
                return;
            }
        }

        public void SpreadsheetOnQueryRunError(Spreadsheet A_1, string A_2)
        {
            if (m_SpreadsheetOnQueryRunErrorDelegate != null)
            {
                m_SpreadsheetOnQueryRunErrorDelegate(A_1, A_2);
                return;
            }
        }

        public void SpreadsheetBeforeDataChange(Spreadsheet A_1, int A_2, int A_3, int A_4, int A_5, int A_6, bool A_7)
        {
            if (m_SpreadsheetBeforeDataChangeDelegate != null)
            {
                m_SpreadsheetBeforeDataChangeDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7);
                return;
            }
        }

        public void SpreadsheetBeforeStructureChange(Spreadsheet A_1, int A_2, int A_3, int A_4, int A_5, bool A_6)
        {
            if (m_SpreadsheetBeforeStructureChangeDelegate != null)
            {
                m_SpreadsheetBeforeStructureChangeDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
                return;
            }
        }

        public void WorkbookNew(Workbook A_1)
        {
            if (m_WorkbookNewDelegate != null)
            {
                m_WorkbookNewDelegate(A_1);
                return;
            }
        }

        public void WorkbookOpen(Workbook A_1)
        {
            if (m_WorkbookOpenDelegate != null)
            {
                m_WorkbookOpenDelegate(A_1);
                return;
            }
        }

        public void WorkbookActivate(Workbook A_1)
        {
            if (m_WorkbookActivateDelegate != null)
            {
                m_WorkbookActivateDelegate(A_1);
                return;
            }
        }

        public void WorkbookDeactivate(Workbook A_1)
        {
            if (m_WorkbookDeactivateDelegate != null)
            {
                m_WorkbookDeactivateDelegate(A_1);
                return;
            }
        }

        public void WorkbookSelectionChanged(Workbook A_1)
        {
            if (m_WorkbookSelectionChangedDelegate != null)
            {
                m_WorkbookSelectionChangedDelegate(A_1);
                return;
            }
        }

        public void WorkbookBeforeRightClick(Workbook A_1, WorkbookItem A_2, ref bool A_3)
        {
            if (m_WorkbookBeforeRightClickDelegate != null)
            {
                m_WorkbookBeforeRightClickDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void WorkbookBeforeClose(Workbook A_1, ref bool A_2)
        {
            if (m_WorkbookBeforeCloseDelegate != null)
            {
                m_WorkbookBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void WorkbookBeforeSave(Workbook A_1, bool A_2, ref bool A_3)
        {
            if (m_WorkbookBeforeSaveDelegate != null)
            {
                m_WorkbookBeforeSaveDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void WorkbookBeforePrint(Workbook A_1, ref bool A_2)
        {
            if (m_WorkbookBeforePrintDelegate != null)
            {
                m_WorkbookBeforePrintDelegate(A_1, ref A_2);
                return;
            }
        }

        public void WorkbookOnClose(Workbook A_1)
        {
            if (m_WorkbookOnCloseDelegate != null)
            {
                m_WorkbookOnCloseDelegate(A_1);
                return;
            }
        }

        public void BeforeInsertObject(Workbook A_1, object A_2, ref bool A_3)
        {
            if (m_BeforeInsertObjectDelegate != null)
            {
                m_BeforeInsertObjectDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void BeforeMultiItemActivate(Workbook A_1, WorkbookItem A_2, ref bool A_3)
        {
            if (m_BeforeMultiItemActivateDelegate != null)
            {
                m_BeforeMultiItemActivateDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void BeforeMultiItemDisplay(Workbook A_1, WorkbookItem A_2, ref bool A_3)
        {
            if (m_BeforeMultiItemDisplayDelegate != null)
            {
                m_BeforeMultiItemDisplayDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void ReportNew(Report A_1)
        {
            if (m_ReportNewDelegate != null)
            {
                m_ReportNewDelegate(A_1);
                return;
            }
        }

        public void ReportOpen(Report A_1)
        {
            if (m_ReportOpenDelegate != null)
            {
                m_ReportOpenDelegate(A_1);
                return;
            }
        }

        public void ReportActivate(Report A_1)
        {
            if (m_ReportActivateDelegate != null)
            {
                m_ReportActivateDelegate(A_1);
                return;
            }
        }

        public void ReportDeactivate(Report A_1)
        {
            if (m_ReportDeactivateDelegate != null)
            {
                m_ReportDeactivateDelegate(A_1);
                return;
            }
        }

        public void ReportSelectionChanged(Report A_1)
        {
            if (m_ReportSelectionChangedDelegate != null)
            {
                m_ReportSelectionChangedDelegate(A_1);
                return;
            }
        }

        public void ReportBeforeRightClick(Report A_1, int A_2, ref bool A_3)
        {
            if (m_ReportBeforeRightClickDelegate != null)
            {
                m_ReportBeforeRightClickDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void ReportBeforeClose(Report A_1, ref bool A_2)
        {
            if (m_ReportBeforeCloseDelegate != null)
            {
                m_ReportBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void ReportBeforeSave(Report A_1, bool A_2, ref bool A_3)
        {
            if (m_ReportBeforeSaveDelegate != null)
            {
                m_ReportBeforeSaveDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void ReportBeforePrint(Report A_1, ref bool A_2)
        {
            if (m_ReportBeforePrintDelegate != null)
            {
                m_ReportBeforePrintDelegate(A_1, ref A_2);
                return;
            }
        }

        public void ReportOnClose(Report A_1)
        {
            if (m_ReportOnCloseDelegate != null)
            {
                m_ReportOnCloseDelegate(A_1);
                return;
            }
        }

        public void ReportBeforeAddToWorkbook(Report A_1, ref int A_2)
        {
            if (m_ReportBeforeAddToWorkbookDelegate != null)
            {
                m_ReportBeforeAddToWorkbookDelegate(A_1, ref A_2);
                return;
            }
        }

        public void ReportEnterpriseLoad(Report A_1)
        {
            if (m_ReportEnterpriseLoadDelegate != null)
            {
                m_ReportEnterpriseLoadDelegate(A_1);
                return;
            }
        }

        public void ReportEnterpriseAfterInsert(Report A_1)
        {
            if (m_ReportEnterpriseAfterInsertDelegate != null)
            {
                m_ReportEnterpriseAfterInsertDelegate(A_1);
                return;
            }
        }

        public void ReportEnterpriseBeforeOutput(Report A_1, ref bool A_2)
        {
            if (m_ReportEnterpriseBeforeOutputDelegate != null)
            {
                m_ReportEnterpriseBeforeOutputDelegate(A_1, ref A_2);
                return;
            }
        }

        public void ReportEnterpriseAfterOutput(Report A_1)
        {
            if (m_ReportEnterpriseAfterOutputDelegate != null)
            {
                m_ReportEnterpriseAfterOutputDelegate(A_1);
                return;
            }
        }

        public void AnalysisNew(Analysis A_1)
        {
            if (m_AnalysisNewDelegate != null)
            {
                m_AnalysisNewDelegate(A_1);
                return;
            }
        }

        public void AnalysisActivate(Analysis A_1)
        {
            if (m_AnalysisActivateDelegate != null)
            {
                m_AnalysisActivateDelegate(A_1);
                return;
            }
        }

        public void AnalysisDeactivate(Analysis A_1)
        {
            if (m_AnalysisDeactivateDelegate != null)
            {
                m_AnalysisDeactivateDelegate(A_1);
                return;
            }
        }

        public void AnalysisBeforeClose(Analysis A_1, ref bool A_2)
        {
            if (m_AnalysisBeforeCloseDelegate != null)
            {
                m_AnalysisBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void AnalysisOnClose(Analysis A_1)
        {
            if (m_AnalysisOnCloseDelegate != null)
            {
                m_AnalysisOnCloseDelegate(A_1);
                return;
            }
        }

        public void AnalysisBeforeStart(Analysis A_1)
        {
            if (m_AnalysisBeforeStartDelegate != null)
            {
                m_AnalysisBeforeStartDelegate(A_1);
                return;
            }
        }

        public void AnalysisBeforeOutput(Analysis A_1, object A_2, ref AnalysisOutputResponse A_3)
        {
            if (m_AnalysisBeforeOutputDelegate != null)
            {
                m_AnalysisBeforeOutputDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void AnalysisEnd(Analysis A_1)
        {
            if (m_AnalysisEndDelegate != null)
            {
                m_AnalysisEndDelegate(A_1);
                return;
            }
        }

        public void GraphNew(SolteNor.Graph A_1)
        {
            if (m_GraphNewDelegate != null)
            {
                m_GraphNewDelegate(A_1);
                return;
            }
        }

        public void GraphOpen(SolteNor.Graph A_1)
        {
            if (m_GraphOpenDelegate != null)
            {
                m_GraphOpenDelegate(A_1);
                return;
            }
        }

        public void GraphActivate(SolteNor.Graph A_1)
        {
            if (m_GraphActivateDelegate != null)
            {
                m_GraphActivateDelegate(A_1);
                return;
            }
        }

        public void GraphDeactivate(SolteNor.Graph A_1)
        {
            if (m_GraphDeactivateDelegate != null)
            {
                m_GraphDeactivateDelegate(A_1);
                return;
            }
        }

        public void GraphSelectionChange(SolteNor.Graph A_1)
        {
            if (m_GraphSelectionChangeDelegate != null)
            {
                m_GraphSelectionChangeDelegate(A_1);
                return;
            }
        }

        public void GraphBeforeDoubleClick(SolteNor.Graph A_1, int A_2, ref bool A_3)
        {
            if (m_GraphBeforeDoubleClickDelegate != null)
            {
                m_GraphBeforeDoubleClickDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void GraphBeforeRightClick(SolteNor.Graph A_1, int A_2, ref bool A_3)
        {
            if (m_GraphBeforeRightClickDelegate != null)
            {
                m_GraphBeforeRightClickDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void GraphBeforeClose(SolteNor.Graph A_1, ref bool A_2)
        {
            if (m_GraphBeforeCloseDelegate != null)
            {
                m_GraphBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void GraphBeforeSave(SolteNor.Graph A_1, bool A_2, ref bool A_3)
        {
            if (m_GraphBeforeSaveDelegate != null)
            {
                m_GraphBeforeSaveDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void GraphBeforePrint(SolteNor.Graph A_1, ref bool A_2)
        {
            if (m_GraphBeforePrintDelegate != null)
            {
                m_GraphBeforePrintDelegate(A_1, ref A_2);
                return;
            }
        }

        public void GraphOnClose(SolteNor.Graph A_1)
        {
            if (m_GraphOnCloseDelegate != null)
            {
                m_GraphOnCloseDelegate(A_1);
                return;
            }
        }

        public void GraphOnEODragSelect(SolteNor.Graph A_1, SolteNor.GraphicsObject A_2, SolteNor.DragData A_3, SolteNor.ExtraObjectHandleType A_4, ref bool A_5)
        {
            if (m_GraphOnEODragSelectDelegate != null)
            {
                m_GraphOnEODragSelectDelegate(A_1, A_2, A_3, A_4, ref A_5);
                return;
            }
        }

        public void GraphOnEODrag(SolteNor.Graph A_1, SolteNor.GraphicsObject A_2, SolteNor.DragData A_3, SolteNor.ExtraObjectHandleType A_4, ref bool A_5)
        {
            if (m_GraphOnEODragDelegate != null)
            {
                m_GraphOnEODragDelegate(A_1, A_2, A_3, A_4, ref A_5);
                return;
            }
        }

        public void GraphOnEODragEnd(SolteNor.Graph A_1, SolteNor.GraphicsObject A_2, SolteNor.DragData A_3, SolteNor.ExtraObjectHandleType A_4)
        {
            if (m_GraphOnEODragEndDelegate != null)
            {
                m_GraphOnEODragEndDelegate(A_1, A_2, A_3, A_4);
                return;
            }
        }

        public void GraphCaseStatesChange(SolteNor.Graph A_1, int A_2, int A_3, object A_4, ref System.Array A_5, ref System.Array A_6)
        {
            if (m_GraphCaseStatesChangeDelegate != null)
            {
                m_GraphCaseStatesChangeDelegate(A_1, A_2, A_3, A_4, ref A_5, ref A_6);
                return;
            }
        }

        public void GraphOnToolTipDisplay(SolteNor.Graph A_1, bool A_2, ref System.Array A_3, object A_4, int A_5, ref System.Array A_6, ref string A_7)
        {
            if (m_GraphOnToolTipDisplayDelegate != null)
            {
                m_GraphOnToolTipDisplayDelegate(A_1, A_2, ref A_3, A_4, A_5, ref A_6, ref A_7);
                return;
            }
        }

        public void GraphOnPointSelect(SolteNor.Graph A_1, SolteNor.PointCollection A_2, ref bool A_3)
        {
            if (m_GraphOnPointSelectDelegate != null)
            {
                m_GraphOnPointSelectDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void GraphOnScaleChange(SolteNor.Graph A_1, SolteNor.Axis A_2)
        {
            if (m_GraphOnScaleChangeDelegate != null)
            {
                m_GraphOnScaleChangeDelegate(A_1, A_2);
                return;
            }
        }

        public void GraphOnGroupingSelect(SolteNor.Graph A_1, object A_2, object A_3, object A_4, object A_5, object A_6, ref bool A_7)
        {
            if (m_GraphOnGroupingSelectDelegate != null)
            {
                m_GraphOnGroupingSelectDelegate(A_1, A_2, A_3, A_4, A_5, A_6, ref A_7);
                return;
            }
        }

        public void GraphOnReferenceLineMoved(SolteNor.Graph A_1, int A_2, double A_3, double A_4, object A_5)
        {
            if (m_GraphOnReferenceLineMovedDelegate != null)
            {
                m_GraphOnReferenceLineMovedDelegate(A_1, A_2, A_3, A_4, A_5);
                return;
            }
        }

        public void MacroNew(object A_1)
        {
            if (m_MacroNewDelegate != null)
            {
                m_MacroNewDelegate(A_1);
                return;
            }
        }

        public void MacroOpen(object A_1)
        {
            if (m_MacroOpenDelegate != null)
            {
                m_MacroOpenDelegate(A_1);
                return;
            }
        }

        public void MacroActivate(object A_1)
        {
            if (m_MacroActivateDelegate != null)
            {
                m_MacroActivateDelegate(A_1);
                return;
            }
        }

        public void MacroDeactivate(object A_1)
        {
            if (m_MacroDeactivateDelegate != null)
            {
                m_MacroDeactivateDelegate(A_1);
                return;
            }
        }

        public void MacroSelectionChanged(object A_1)
        {
            if (m_MacroSelectionChangedDelegate != null)
            {
                m_MacroSelectionChangedDelegate(A_1);
                return;
            }
        }

        public void MacroBeforeRightClick(object A_1, int A_2, ref bool A_3)
        {
            if (m_MacroBeforeRightClickDelegate != null)
            {
                m_MacroBeforeRightClickDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void MacroBeforeClose(object A_1, ref bool A_2)
        {
            if (m_MacroBeforeCloseDelegate != null)
            {
                m_MacroBeforeCloseDelegate(A_1, ref A_2);
                return;
            }
        }

        public void MacroBeforeSave(object A_1, bool A_2, ref bool A_3)
        {
            if (m_MacroBeforeSaveDelegate != null)
            {
                m_MacroBeforeSaveDelegate(A_1, A_2, ref A_3);
                return;
            }
        }

        public void MacroBeforePrint(object A_1, ref bool A_2)
        {
            if (m_MacroBeforePrintDelegate != null)
            {
                m_MacroBeforePrintDelegate(A_1, ref A_2);
                return;
            }
        }

        public void MacroOnClose(object A_1)
        {
            if (m_MacroOnCloseDelegate != null)
            {
                m_MacroOnCloseDelegate(A_1);
                return;
            }
        }

        public void MacroBegin(object A_1)
        {
            if (m_MacroBeginDelegate != null)
            {
                m_MacroBeginDelegate(A_1);
                return;
            }
        }

        public void MacroEnd(object A_1)
        {
            if (m_MacroEndDelegate != null)
            {
                m_MacroEndDelegate(A_1);
                return;
            }
        }

        public void MacroErrorAlert(object A_1, string A_2)
        {
            if (m_MacroErrorAlertDelegate != null)
            {
                m_MacroErrorAlertDelegate(A_1, A_2);
                return;
            }
        }

        public void MacroCodeChanged(object A_1)
        {
            if (m_MacroCodeChangedDelegate != null)
            {
                m_MacroCodeChangedDelegate(A_1);
                return;
            }
        }

        internal ApplicationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInitDelegate = null;
            m_OnCloseDelegate = null;
            m_OnActiveDataSetDelegate = null;
            m_BeforeAddToWorkbookDelegate = null;
            m_OnActiveInputDataSetDelegate = null;
            m_BeforeCloseDelegate = null;
            m_OnActiveDocumentDelegate = null;
            m_OnFileOutputDelegate = null;
            m_SpreadsheetNewDelegate = null;
            m_SpreadsheetOpenDelegate = null;
            m_SpreadsheetActivateDelegate = null;
            m_SpreadsheetDeactivateDelegate = null;
            m_SpreadsheetSelectionChangeDelegate = null;
            m_SpreadsheetBeforeDoubleClickDelegate = null;
            m_SpreadsheetBeforeRightClickDelegate = null;
            m_SpreadsheetDataChangedDelegate = null;
            m_SpreadsheetStructureChangedDelegate = null;
            m_SpreadsheetBeforeCloseDelegate = null;
            m_SpreadsheetBeforeSaveDelegate = null;
            m_SpreadsheetBeforePrintDelegate = null;
            m_SpreadsheetOnCloseDelegate = null;
            m_SpreadsheetOnQueryRunCompleteDelegate = null;
            m_SpreadsheetOnQueryRunErrorDelegate = null;
            m_SpreadsheetBeforeDataChangeDelegate = null;
            m_SpreadsheetBeforeStructureChangeDelegate = null;
            m_WorkbookNewDelegate = null;
            m_WorkbookOpenDelegate = null;
            m_WorkbookActivateDelegate = null;
            m_WorkbookDeactivateDelegate = null;
            m_WorkbookSelectionChangedDelegate = null;
            m_WorkbookBeforeRightClickDelegate = null;
            m_WorkbookBeforeCloseDelegate = null;
            m_WorkbookBeforeSaveDelegate = null;
            m_WorkbookBeforePrintDelegate = null;
            m_WorkbookOnCloseDelegate = null;
            m_BeforeInsertObjectDelegate = null;
            m_BeforeMultiItemActivateDelegate = null;
            m_BeforeMultiItemDisplayDelegate = null;
            m_ReportNewDelegate = null;
            m_ReportOpenDelegate = null;
            m_ReportActivateDelegate = null;
            m_ReportDeactivateDelegate = null;
            m_ReportSelectionChangedDelegate = null;
            m_ReportBeforeRightClickDelegate = null;
            m_ReportBeforeCloseDelegate = null;
            m_ReportBeforeSaveDelegate = null;
            m_ReportBeforePrintDelegate = null;
            m_ReportOnCloseDelegate = null;
            m_ReportBeforeAddToWorkbookDelegate = null;
            m_ReportEnterpriseLoadDelegate = null;
            m_ReportEnterpriseAfterInsertDelegate = null;
            m_ReportEnterpriseBeforeOutputDelegate = null;
            m_ReportEnterpriseAfterOutputDelegate = null;
            m_AnalysisNewDelegate = null;
            m_AnalysisActivateDelegate = null;
            m_AnalysisDeactivateDelegate = null;
            m_AnalysisBeforeCloseDelegate = null;
            m_AnalysisOnCloseDelegate = null;
            m_AnalysisBeforeStartDelegate = null;
            m_AnalysisBeforeOutputDelegate = null;
            m_AnalysisEndDelegate = null;
            m_GraphNewDelegate = null;
            m_GraphOpenDelegate = null;
            m_GraphActivateDelegate = null;
            m_GraphDeactivateDelegate = null;
            m_GraphSelectionChangeDelegate = null;
            m_GraphBeforeDoubleClickDelegate = null;
            m_GraphBeforeRightClickDelegate = null;
            m_GraphBeforeCloseDelegate = null;
            m_GraphBeforeSaveDelegate = null;
            m_GraphBeforePrintDelegate = null;
            m_GraphOnCloseDelegate = null;
            m_GraphOnEODragSelectDelegate = null;
            m_GraphOnEODragDelegate = null;
            m_GraphOnEODragEndDelegate = null;
            m_GraphCaseStatesChangeDelegate = null;
            m_GraphOnToolTipDisplayDelegate = null;
            m_GraphOnPointSelectDelegate = null;
            m_GraphOnScaleChangeDelegate = null;
            m_GraphOnGroupingSelectDelegate = null;
            m_GraphOnReferenceLineMovedDelegate = null;
            m_MacroNewDelegate = null;
            m_MacroOpenDelegate = null;
            m_MacroActivateDelegate = null;
            m_MacroDeactivateDelegate = null;
            m_MacroSelectionChangedDelegate = null;
            m_MacroBeforeRightClickDelegate = null;
            m_MacroBeforeCloseDelegate = null;
            m_MacroBeforeSaveDelegate = null;
            m_MacroBeforePrintDelegate = null;
            m_MacroOnCloseDelegate = null;
            m_MacroBeginDelegate = null;
            m_MacroEndDelegate = null;
            m_MacroErrorAlertDelegate = null;
            m_MacroCodeChangedDelegate = null;
        }
    }
}
