// Stand-in for the STATISTICA host application: the application members that no job uses yet.
// They throw; the events are accepted and never raised.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        event ApplicationEvents_OnInitEventHandler ApplicationEvents_Event.OnInit { add { } remove { } }
        event ApplicationEvents_OnCloseEventHandler ApplicationEvents_Event.OnClose { add { } remove { } }
        event ApplicationEvents_OnActiveDataSetEventHandler ApplicationEvents_Event.OnActiveDataSet { add { } remove { } }
        event ApplicationEvents_BeforeAddToWorkbookEventHandler ApplicationEvents_Event.BeforeAddToWorkbook { add { } remove { } }
        event ApplicationEvents_OnActiveInputDataSetEventHandler ApplicationEvents_Event.OnActiveInputDataSet { add { } remove { } }
        event ApplicationEvents_BeforeCloseEventHandler ApplicationEvents_Event.BeforeClose { add { } remove { } }
        event ApplicationEvents_OnActiveDocumentEventHandler ApplicationEvents_Event.OnActiveDocument { add { } remove { } }
        event ApplicationEvents_OnFileOutputEventHandler ApplicationEvents_Event.OnFileOutput { add { } remove { } }
        event ApplicationEvents_SpreadsheetNewEventHandler ApplicationEvents_Event.SpreadsheetNew { add { } remove { } }
        event ApplicationEvents_SpreadsheetOpenEventHandler ApplicationEvents_Event.SpreadsheetOpen { add { } remove { } }
        event ApplicationEvents_SpreadsheetActivateEventHandler ApplicationEvents_Event.SpreadsheetActivate { add { } remove { } }
        event ApplicationEvents_SpreadsheetDeactivateEventHandler ApplicationEvents_Event.SpreadsheetDeactivate { add { } remove { } }
        event ApplicationEvents_SpreadsheetSelectionChangeEventHandler ApplicationEvents_Event.SpreadsheetSelectionChange { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler ApplicationEvents_Event.SpreadsheetBeforeDoubleClick { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeRightClickEventHandler ApplicationEvents_Event.SpreadsheetBeforeRightClick { add { } remove { } }
        event ApplicationEvents_SpreadsheetDataChangedEventHandler ApplicationEvents_Event.SpreadsheetDataChanged { add { } remove { } }
        event ApplicationEvents_SpreadsheetStructureChangedEventHandler ApplicationEvents_Event.SpreadsheetStructureChanged { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeCloseEventHandler ApplicationEvents_Event.SpreadsheetBeforeClose { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeSaveEventHandler ApplicationEvents_Event.SpreadsheetBeforeSave { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforePrintEventHandler ApplicationEvents_Event.SpreadsheetBeforePrint { add { } remove { } }
        event ApplicationEvents_SpreadsheetOnCloseEventHandler ApplicationEvents_Event.SpreadsheetOnClose { add { } remove { } }
        event ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler ApplicationEvents_Event.SpreadsheetOnQueryRunComplete { add { } remove { } }
        event ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler ApplicationEvents_Event.SpreadsheetOnQueryRunError { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler ApplicationEvents_Event.SpreadsheetBeforeDataChange { add { } remove { } }
        event ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler ApplicationEvents_Event.SpreadsheetBeforeStructureChange { add { } remove { } }
        event ApplicationEvents_WorkbookNewEventHandler ApplicationEvents_Event.WorkbookNew { add { } remove { } }
        event ApplicationEvents_WorkbookOpenEventHandler ApplicationEvents_Event.WorkbookOpen { add { } remove { } }
        event ApplicationEvents_WorkbookActivateEventHandler ApplicationEvents_Event.WorkbookActivate { add { } remove { } }
        event ApplicationEvents_WorkbookDeactivateEventHandler ApplicationEvents_Event.WorkbookDeactivate { add { } remove { } }
        event ApplicationEvents_WorkbookSelectionChangedEventHandler ApplicationEvents_Event.WorkbookSelectionChanged { add { } remove { } }
        event ApplicationEvents_WorkbookBeforeRightClickEventHandler ApplicationEvents_Event.WorkbookBeforeRightClick { add { } remove { } }
        event ApplicationEvents_WorkbookBeforeCloseEventHandler ApplicationEvents_Event.WorkbookBeforeClose { add { } remove { } }
        event ApplicationEvents_WorkbookBeforeSaveEventHandler ApplicationEvents_Event.WorkbookBeforeSave { add { } remove { } }
        event ApplicationEvents_WorkbookBeforePrintEventHandler ApplicationEvents_Event.WorkbookBeforePrint { add { } remove { } }
        event ApplicationEvents_WorkbookOnCloseEventHandler ApplicationEvents_Event.WorkbookOnClose { add { } remove { } }
        event ApplicationEvents_BeforeInsertObjectEventHandler ApplicationEvents_Event.BeforeInsertObject { add { } remove { } }
        event ApplicationEvents_BeforeMultiItemActivateEventHandler ApplicationEvents_Event.BeforeMultiItemActivate { add { } remove { } }
        event ApplicationEvents_BeforeMultiItemDisplayEventHandler ApplicationEvents_Event.BeforeMultiItemDisplay { add { } remove { } }
        event ApplicationEvents_ReportNewEventHandler ApplicationEvents_Event.ReportNew { add { } remove { } }
        event ApplicationEvents_ReportOpenEventHandler ApplicationEvents_Event.ReportOpen { add { } remove { } }
        event ApplicationEvents_ReportActivateEventHandler ApplicationEvents_Event.ReportActivate { add { } remove { } }
        event ApplicationEvents_ReportDeactivateEventHandler ApplicationEvents_Event.ReportDeactivate { add { } remove { } }
        event ApplicationEvents_ReportSelectionChangedEventHandler ApplicationEvents_Event.ReportSelectionChanged { add { } remove { } }
        event ApplicationEvents_ReportBeforeRightClickEventHandler ApplicationEvents_Event.ReportBeforeRightClick { add { } remove { } }
        event ApplicationEvents_ReportBeforeCloseEventHandler ApplicationEvents_Event.ReportBeforeClose { add { } remove { } }
        event ApplicationEvents_ReportBeforeSaveEventHandler ApplicationEvents_Event.ReportBeforeSave { add { } remove { } }
        event ApplicationEvents_ReportBeforePrintEventHandler ApplicationEvents_Event.ReportBeforePrint { add { } remove { } }
        event ApplicationEvents_ReportOnCloseEventHandler ApplicationEvents_Event.ReportOnClose { add { } remove { } }
        event ApplicationEvents_ReportBeforeAddToWorkbookEventHandler ApplicationEvents_Event.ReportBeforeAddToWorkbook { add { } remove { } }
        event ApplicationEvents_ReportEnterpriseLoadEventHandler ApplicationEvents_Event.ReportEnterpriseLoad { add { } remove { } }
        event ApplicationEvents_ReportEnterpriseAfterInsertEventHandler ApplicationEvents_Event.ReportEnterpriseAfterInsert { add { } remove { } }
        event ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler ApplicationEvents_Event.ReportEnterpriseBeforeOutput { add { } remove { } }
        event ApplicationEvents_ReportEnterpriseAfterOutputEventHandler ApplicationEvents_Event.ReportEnterpriseAfterOutput { add { } remove { } }
        event ApplicationEvents_AnalysisNewEventHandler ApplicationEvents_Event.AnalysisNew { add { } remove { } }
        event ApplicationEvents_AnalysisActivateEventHandler ApplicationEvents_Event.AnalysisActivate { add { } remove { } }
        event ApplicationEvents_AnalysisDeactivateEventHandler ApplicationEvents_Event.AnalysisDeactivate { add { } remove { } }
        event ApplicationEvents_AnalysisBeforeCloseEventHandler ApplicationEvents_Event.AnalysisBeforeClose { add { } remove { } }
        event ApplicationEvents_AnalysisOnCloseEventHandler ApplicationEvents_Event.AnalysisOnClose { add { } remove { } }
        event ApplicationEvents_AnalysisBeforeStartEventHandler ApplicationEvents_Event.AnalysisBeforeStart { add { } remove { } }
        event ApplicationEvents_AnalysisBeforeOutputEventHandler ApplicationEvents_Event.AnalysisBeforeOutput { add { } remove { } }
        event ApplicationEvents_AnalysisEndEventHandler ApplicationEvents_Event.AnalysisEnd { add { } remove { } }
        event ApplicationEvents_GraphNewEventHandler ApplicationEvents_Event.GraphNew { add { } remove { } }
        event ApplicationEvents_GraphOpenEventHandler ApplicationEvents_Event.GraphOpen { add { } remove { } }
        event ApplicationEvents_GraphActivateEventHandler ApplicationEvents_Event.GraphActivate { add { } remove { } }
        event ApplicationEvents_GraphDeactivateEventHandler ApplicationEvents_Event.GraphDeactivate { add { } remove { } }
        event ApplicationEvents_GraphSelectionChangeEventHandler ApplicationEvents_Event.GraphSelectionChange { add { } remove { } }
        event ApplicationEvents_GraphBeforeDoubleClickEventHandler ApplicationEvents_Event.GraphBeforeDoubleClick { add { } remove { } }
        event ApplicationEvents_GraphBeforeRightClickEventHandler ApplicationEvents_Event.GraphBeforeRightClick { add { } remove { } }
        event ApplicationEvents_GraphBeforeCloseEventHandler ApplicationEvents_Event.GraphBeforeClose { add { } remove { } }
        event ApplicationEvents_GraphBeforeSaveEventHandler ApplicationEvents_Event.GraphBeforeSave { add { } remove { } }
        event ApplicationEvents_GraphBeforePrintEventHandler ApplicationEvents_Event.GraphBeforePrint { add { } remove { } }
        event ApplicationEvents_GraphOnCloseEventHandler ApplicationEvents_Event.GraphOnClose { add { } remove { } }
        event ApplicationEvents_GraphOnEODragSelectEventHandler ApplicationEvents_Event.GraphOnEODragSelect { add { } remove { } }
        event ApplicationEvents_GraphOnEODragEventHandler ApplicationEvents_Event.GraphOnEODrag { add { } remove { } }
        event ApplicationEvents_GraphOnEODragEndEventHandler ApplicationEvents_Event.GraphOnEODragEnd { add { } remove { } }
        event ApplicationEvents_GraphCaseStatesChangeEventHandler ApplicationEvents_Event.GraphCaseStatesChange { add { } remove { } }
        event ApplicationEvents_GraphOnToolTipDisplayEventHandler ApplicationEvents_Event.GraphOnToolTipDisplay { add { } remove { } }
        event ApplicationEvents_GraphOnPointSelectEventHandler ApplicationEvents_Event.GraphOnPointSelect { add { } remove { } }
        event ApplicationEvents_GraphOnScaleChangeEventHandler ApplicationEvents_Event.GraphOnScaleChange { add { } remove { } }
        event ApplicationEvents_GraphOnGroupingSelectEventHandler ApplicationEvents_Event.GraphOnGroupingSelect { add { } remove { } }
        event ApplicationEvents_GraphOnReferenceLineMovedEventHandler ApplicationEvents_Event.GraphOnReferenceLineMoved { add { } remove { } }
        event ApplicationEvents_MacroNewEventHandler ApplicationEvents_Event.MacroNew { add { } remove { } }
        event ApplicationEvents_MacroOpenEventHandler ApplicationEvents_Event.MacroOpen { add { } remove { } }
        event ApplicationEvents_MacroActivateEventHandler ApplicationEvents_Event.MacroActivate { add { } remove { } }
        event ApplicationEvents_MacroDeactivateEventHandler ApplicationEvents_Event.MacroDeactivate { add { } remove { } }
        event ApplicationEvents_MacroSelectionChangedEventHandler ApplicationEvents_Event.MacroSelectionChanged { add { } remove { } }
        event ApplicationEvents_MacroBeforeRightClickEventHandler ApplicationEvents_Event.MacroBeforeRightClick { add { } remove { } }
        event ApplicationEvents_MacroBeforeCloseEventHandler ApplicationEvents_Event.MacroBeforeClose { add { } remove { } }
        event ApplicationEvents_MacroBeforeSaveEventHandler ApplicationEvents_Event.MacroBeforeSave { add { } remove { } }
        event ApplicationEvents_MacroBeforePrintEventHandler ApplicationEvents_Event.MacroBeforePrint { add { } remove { } }
        event ApplicationEvents_MacroOnCloseEventHandler ApplicationEvents_Event.MacroOnClose { add { } remove { } }
        event ApplicationEvents_MacroBeginEventHandler ApplicationEvents_Event.MacroBegin { add { } remove { } }
        event ApplicationEvents_MacroEndEventHandler ApplicationEvents_Event.MacroEnd { add { } remove { } }
        event ApplicationEvents_MacroErrorAlertEventHandler ApplicationEvents_Event.MacroErrorAlert { add { } remove { } }
        event ApplicationEvents_MacroCodeChangedEventHandler ApplicationEvents_Event.MacroCodeChanged { add { } remove { } }
        Analysis _Application.ActiveAnalysis { get { throw new NotImplementedException(); } }
        AddIns _Application.AddIns { get { throw new NotImplementedException(); } }
        void _Application.CheckOutLicense(string featureName) { throw new NotImplementedException(); }
        object _Application.get_ActiveSpreadsheetEx(bool bIncludeWorkbooks) { throw new NotImplementedException(); }
        object _Application.SelectSpreadsheetDialog(bool RequireInputSpreadsheet) { throw new NotImplementedException(); }
        ApplicationOutput _Application.RouteOutput2(object docs, string topFolderName, bool makeNewTopFolder, string subFolderName, bool makeNewSubFolder, bool newMultipleWorkbook, object Location, object itemTitle) { throw new NotImplementedException(); }
        Formats _Application.Formats { get { throw new NotImplementedException(); } }
        dynamic _Application.ExtractEnterpriseData(object p1, object p2, object p3, object p4, object p5, object p6, object p7) { throw new NotImplementedException(); }
        dynamic _Application.LoadFromByteArray(object p1, object p2, object p3) { throw new NotImplementedException(); }
        dynamic _Application.ImportXLSSheetNames(object p1) { throw new NotImplementedException(); }
        dynamic _Application.ImportXLSAsSpreadsheet(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9) { throw new NotImplementedException(); }
        dynamic _Application.ImportXLSAsSpreadsheetEx(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PIAFSettings(object p1, object p2) { throw new NotImplementedException(); }
        dynamic _Application.get_PICompressedDataNP(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12, object p13) { throw new NotImplementedException(); }
        dynamic _Application.get_PICompressedDataNPSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12, object p13, object p14) { throw new NotImplementedException(); }
        dynamic _Application.get_PICompressedData(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PICompressedDataSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12, object p13) { throw new NotImplementedException(); }
        dynamic _Application.get_PIEFSettings(object p1, object p2) { throw new NotImplementedException(); }
        dynamic _Application.get_PIInterpolatedDataItvl(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11) { throw new NotImplementedException(); }
        dynamic _Application.get_PIInterpolatedDataItvlSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PIInterpolatedDataObs(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11) { throw new NotImplementedException(); }
        dynamic _Application.get_PIInterpolatedDataObsSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PISummariesDataItvl(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11) { throw new NotImplementedException(); }
        dynamic _Application.get_PISummariesDataItvlSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PISummariesDataObs(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11) { throw new NotImplementedException(); }
        dynamic _Application.get_PISummariesDataObsSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12) { throw new NotImplementedException(); }
        dynamic _Application.get_PITimedDataSS(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11) { throw new NotImplementedException(); }
        dynamic _Application.MatrixObject { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Application.Enterprise { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Application.Application { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Application.Version { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool _Application.get_PICompressedDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool numPointsFlag, ref int numPoints, ref int direction, ref int bdry, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool goodOnly, ref bool mergeResults) { throw new NotImplementedException(); }
        bool _Application.get_PIInterpolatedDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool sampItvlFlag, ref string sampItvl, ref int obs, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool goodOnly) { throw new NotImplementedException(); }
        bool _Application.get_PISummariesDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool sampItvlFlag, ref string sampItvl, ref int obs, ref int summaryType, ref int calculationBasis, ref bool goodOnly) { throw new NotImplementedException(); }
        bool _Application.get_PITimedDataDialog(InputSpreadsheet inputSpreadsheet, ref object servers, ref object users, ref object pwds, ref object tags, ref int dateVariable, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool discreteOnly, ref bool goodOnly) { throw new NotImplementedException(); }
    }
}
