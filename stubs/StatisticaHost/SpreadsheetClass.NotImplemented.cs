// Stand-in for the STATISTICA host application: the spreadsheet members that no job uses yet.
// They throw; the events are accepted and never raised.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        bool _Spreadsheet.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void _Spreadsheet.Moniker(uint Assign, out object Object) { throw new NotImplementedException(); }
        void _Spreadsheet.WorkbookInfo(out string WorkbookObject, out string GUID) { throw new NotImplementedException(); }
        string _Spreadsheet.get_VariableMissingDataText(int VarNo) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_CaseQualified(int CaseNo) { throw new NotImplementedException(); }
        string _Spreadsheet.get_TextLabelDescription(int VarNo, double Value) { throw new NotImplementedException(); }
        object _Spreadsheet.get_TextLabelValue(int VarNo, string Label, bool CaseInsensitive) { throw new NotImplementedException(); }
        void _Spreadsheet.VariableTextLabels(int VarNo, out Array Values, out Array Labels, out Array Descriptions) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_CaseValues(int CaseNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseValues(int CaseNo, ref Array Values) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_CaseValuesForVars(int CaseNo, object Vars) { throw new NotImplementedException(); }
        string _Spreadsheet.get_TextEx(int CaseNo, int VarNo, string FormatString) { throw new NotImplementedException(); }
        void _Spreadsheet.TransposeData() { throw new NotImplementedException(); }
        void _Spreadsheet.SelectedCase(int CaseNo, out Array Cases, out bool Selected) { throw new NotImplementedException(); }
        void _Spreadsheet.SelectedCaseWithWeights(int CaseNo, out Array Cases, out bool Selected, out bool CaseWeights, out double Weight, out int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.SetRecordset(object obj, int Options) { throw new NotImplementedException(); }
        object _Spreadsheet.GetRecordset() { throw new NotImplementedException(); }
        void _Spreadsheet.Statistics(object Vars, out Array Mean, out Array StdDev, out Array Min, out Array Max, out Array N) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetRandomSampling(object Variables, RandomSamplingType samplingType, double PctOrNumberOfCases, bool bWithReplacement, bool bUseSpreadsheetCaseWeights) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetSystematicRandomSampling(object Variables, int sampleSize) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, RandomSamplingType samplingType, double PctOrNumberOfCases, bool bQuickRand, bool bWithReplacement, bool bUseSpreadsheetCaseWeights) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetRandomSamplingEx2(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, RandomSamplingType samplingType, double PctOrNumberOfCases, bool bQuickRand, bool bWithReplacement, bool bUseSpreadsheetCaseWeights, bool bExactN, bool CopyFormatting) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetSystematicRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int sampleSize) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetSystematicRandomSamplingEx2(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int sampleSize, bool CopyFormatting) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetStratifiedRandomSampling(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, object sVar, object sCode, object sProb, bool bQuickRand, bool bSampleNumberOfCases, bool bUseSpreadsheetCaseWeights, bool bUseSpreadsheetSelCond) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetStratifiedRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, object sVar, object sCode, object sProb, bool bQuickRand, bool bSampleNumberOfCases, bool bUseSpreadsheetCaseWeights, bool bExactN, bool bUseSpreadsheetSelCond, bool CopyFormatting) { throw new NotImplementedException(); }
        void _Spreadsheet.SubsetSplitSpreadsheet(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, out _Spreadsheet LeftSpreadsheet, out _Spreadsheet RightSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.SubsetSplitSpreadsheetEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, bool CopyFormatting, out _Spreadsheet LeftSpreadsheet, out _Spreadsheet RightSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.set_VariableMeasurementType(int VarNumber, bool AutoDetect, MeasurementType Type) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_VariableExcluded(int VarNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_VariableExcluded(int VarNumber, bool Excluded) { throw new NotImplementedException(); }
        NamedProperties _Spreadsheet.get_VariableProperties(int VarNumber) { throw new NotImplementedException(); }
        PlotMarkerType _Spreadsheet.get_CaseMarkerType(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseMarkerType(int CaseNumber, PlotMarkerType Marker) { throw new NotImplementedException(); }
        int _Spreadsheet.get_CaseColor(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseColor(int CaseNumber, int Color) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_CaseExcluded(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseExcluded(int CaseNumber, bool b) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_CaseHidden(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseHidden(int CaseNumber, bool b) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_CaseMarked(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseMarked(int CaseNumber, bool b) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_LabelCase(int CaseNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_LabelCase(int CaseNumber, bool b) { throw new NotImplementedException(); }
        object _Spreadsheet.MultipleSubsetByGroup(object groupVars, object includeVars, SortOption howToSort, bool useSelectionConditions, int maxNumberOfGroupsToCreate, int maxNumberOfGroupsToCount, bool bAllowFileBased, ref object groupCaseNumbers, ref object numberOfCasesPerGroup, out object numberOfGroups, out object isFileBased) { throw new NotImplementedException(); }
        void _Spreadsheet.FilterCases(bool UseCaseName, object Variables, object OutputVariables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool Sorted, bool PreserveOrder, bool CopyFormatting, bool CreateFilteredSpreadsheet, out _Spreadsheet FilteredSpreadsheet, bool CreateDuplicatesSpreadsheet, out _Spreadsheet DuplicatesSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.FilterCasesEx(bool UseCaseName, object Variables, object OutputVariables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool Sorted, bool PreserveOrder, bool CopyFormatting, bool CreateFilteredSpreadsheet, out _Spreadsheet FilteredSpreadsheet, bool CreateDuplicatesSpreadsheet, out _Spreadsheet DuplicatesSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.FilterSparseData(object Variables, object OutputVariables, double MaxPercentMDInVariables, double MaxPercentMDInCases, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.FilterSparseDataEx(object Variables, object OutputVariables, double MaxPercentMDInVariables, double MaxPercentMDInCases, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.ProcessInvariantVariables(object Variables, object OutputVariables, double RelStdDev, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object RemovedVariables) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.ProcessInvariantVariablesEx(object Variables, object OutputVariables, double RelStdDev, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object RemovedVariables) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetEx(object Variables, bool UseSpreadsheetSelCond, bool CopyFormatting, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.ReplaceMDusingKNearestNeighbor(object CategoricalTargetVariables, object ContinuousTargetVariables, object CategoricalInputVariables, object ContinuousInputVariables, object KValue, object NumberOfExemplars, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet, ref object Counts) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.ReplaceMDusingKNearestNeighborEx(object CategoricalTargetVariables, object ContinuousTargetVariables, object CategoricalInputVariables, object ContinuousInputVariables, object KValue, object NumberOfExemplars, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet, ref object Counts) { throw new NotImplementedException(); }
        int _Spreadsheet.SelectCodesDialog(string DialogTitle, object Variables, bool bOutputTextList, ref object Codes, object MinNbCodes, object MaxNbCodes) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_Superset(object Variables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.get_SubsetEx2(object Variables, bool UseSpreadsheetSelCond, bool CopyFormatting, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.GetRawCase(int nCase, int BufferSize, ref byte Buffer) { throw new NotImplementedException(); }
        void _Spreadsheet.TransposeBlock() { throw new NotImplementedException(); }
        void _Spreadsheet.TransposeFile(bool TextToDouble) { throw new NotImplementedException(); }
        bool _Spreadsheet.AnalyzeSelectionConditions(string IncludeExpression, string IncludeList, string ExcludeExpression, string ExcludeList) { throw new NotImplementedException(); }
        void _Spreadsheet.GetUniqueValues2(int VarNo, bool EvalSelectionConditions, bool putDisplayTextInLLabels, out Array Values, out object Labels) { throw new NotImplementedException(); }
        void _Spreadsheet.SubsetSplitSpreadsheetEnh(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, bool CopyFormatting, bool Exact, bool ExactN, out _Spreadsheet LeftSpreadsheet, out _Spreadsheet RightSpreadsheet) { throw new NotImplementedException(); }
        object _Spreadsheet.ParseVariableList(string Vars) { throw new NotImplementedException(); }
        InputSpreadsheet _Spreadsheet.RecodeToIntegerValues(RecodeToIntegerValuesOptions flags, object varsToRecode, int startingCodeValue, out object arrayOfNewVariables, out object arrayOfMappingSpreadsheets) { throw new NotImplementedException(); }
        object _Spreadsheet.get_DateValue(int CaseNo, int VarNo) { throw new NotImplementedException(); }
        bool _Spreadsheet.TryGetDateValue(int CaseNo, int VarNo, out object DateValue) { throw new NotImplementedException(); }
        void _Spreadsheet.GoTo(int CaseNo, int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.PrintOut() { throw new NotImplementedException(); }
        void _Spreadsheet.Copy() { throw new NotImplementedException(); }
        void _Spreadsheet.CopyWithHeaders() { throw new NotImplementedException(); }
        void _Spreadsheet.Paste() { throw new NotImplementedException(); }
        void _Spreadsheet.Cut() { throw new NotImplementedException(); }
        Range _Spreadsheet.get_Range(object Cells) { throw new NotImplementedException(); }
        Range _Spreadsheet.get_Cells(int Row, int Column) { throw new NotImplementedException(); }
        double _Spreadsheet.get_VariableWidth(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_VariableWidth(int VarNo, double Width) { throw new NotImplementedException(); }
        void _Spreadsheet.RemoveAllLabels(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.MoveVariables(int From, int To, int After) { throw new NotImplementedException(); }
        void _Spreadsheet.CopyVariables(int From, int To, int After) { throw new NotImplementedException(); }
        void _Spreadsheet.ShiftVariables(object Var, int Lag) { throw new NotImplementedException(); }
        void _Spreadsheet.StandardizeVariables(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int weightVar) { throw new NotImplementedException(); }
        void _Spreadsheet.ReplaceMD(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int weightVar) { throw new NotImplementedException(); }
        void _Spreadsheet.RankVariables(object Variables, RankAssignment Rank1, RankTieResolution Ties, RankType Type, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int weightVar) { throw new NotImplementedException(); }
        void _Spreadsheet.SortData(object Key1, object Order1, object By1, object Key2, object Order2, object By2, object Key3, object Order3, object By3, object Key4, object Order4, object By4, object Key5, object Order5, object By5, object Key6, object Order6, object By6, object Key7, object Order7, object By7) { throw new NotImplementedException(); }
        void _Spreadsheet.Recalculate(object Variable, object FirstCase, object LastCase) { throw new NotImplementedException(); }
        void _Spreadsheet.MergeCases(object Input, object AdjustLabels) { throw new NotImplementedException(); }
        void _Spreadsheet.MergeTextValues(object Input, object Mode) { throw new NotImplementedException(); }
        void _Spreadsheet.Recode(int Variable, SpreadsheetRecodeOtherType OtherValueMode, object OtherValue, object SelectionModeArray, object SelectionStringArray, object DestValueArray) { throw new NotImplementedException(); }
        void _Spreadsheet.MoveCases(int From, int To, int After) { throw new NotImplementedException(); }
        void _Spreadsheet.CopyCases(int From, int To, int After) { throw new NotImplementedException(); }
        void _Spreadsheet.DeleteAllCaseNames() { throw new NotImplementedException(); }
        void _Spreadsheet.SelectAll() { throw new NotImplementedException(); }
        void _Spreadsheet.SelectCaseNamesOnly() { throw new NotImplementedException(); }
        void _Spreadsheet.SelectVariableNamesOnly() { throw new NotImplementedException(); }
        void _Spreadsheet.UnMarkAll() { throw new NotImplementedException(); }
        GridBorder _Spreadsheet.get_Gridline(int Index) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_Data() { throw new NotImplementedException(); }
        void _Spreadsheet.set_Data(ref Array Array) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_VData(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_VData(int VarNo, ref Array Vector) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_CData(int CaseNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CData(int CaseNo, ref Array Vector) { throw new NotImplementedException(); }
        void _Spreadsheet.AddEvent(string FileName) { throw new NotImplementedException(); }
        void _Spreadsheet.RunEvent() { throw new NotImplementedException(); }
        object _Spreadsheet.get_MappedSubset(object Vars) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportText(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, int Separator, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportXLS(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportXLS2(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool ExportFormatting, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportXLSEx(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool VariableLongNames, bool ExportFormatting, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportXML(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, bool UseTextLabels, bool OverWriteFile) { throw new NotImplementedException(); }
        void _Spreadsheet.CopyData(int Option, object Data, object Data2) { throw new NotImplementedException(); }
        void _Spreadsheet.CopyRawData(int StartCase, int StartVar, int EndCase, int EndVar, int BufferSize, ref byte Buffer) { throw new NotImplementedException(); }
        void _Spreadsheet.RemoveTextLabel(int VarNo, object LabelOrValue) { throw new NotImplementedException(); }
        void _Spreadsheet.Transform(object Formulas, string sep, SpreadSheetTransformOption opt) { throw new NotImplementedException(); }
        void _Spreadsheet.SewssOpt(int Option, object Data1, object Data2) { throw new NotImplementedException(); }
        void _Spreadsheet.Protect(bool bProtect, string Password) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.DeleteCasesWithMissingData(object VarList) { throw new NotImplementedException(); }
        void _Spreadsheet.SetTextValuesManager(ref int ident, TextValuesManager tvm, out TextValuesManager tvmold) { throw new NotImplementedException(); }
        Array _Spreadsheet.get_VDataWithoutMD(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.TransformWithExtraOptions(object Formulas, string sep, SpreadSheetTransformOptionII opt, bool bCalculateAll, bool bReplaceFormula) { throw new NotImplementedException(); }
        void _Spreadsheet.SetMargins(int Left, int right, int Top, int bottom) { throw new NotImplementedException(); }
        void _Spreadsheet.GetMargins(out int Left, out int right, out int Top, out int bottom) { throw new NotImplementedException(); }
        void _Spreadsheet.NumericDateOperation(object varOfInterest, object dayVar, object monthVar, object yearVar, DateOperationDateMethod dateMethod, string fmtStr) { throw new NotImplementedException(); }
        void _Spreadsheet.TextDateOperation(object srcVar, object destVar, string formatStr, DateOperationTransformMode transformMode, DateOperationUsageMode labelUsageMode) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesEx(object Input, SpreadsheetType1 mergeType, object keys1, object keys2, string outFile, bool bOverwrite, object SortOrders, object SortTypes, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, bool bDropMultiples1, bool bDropMultiples2, bool applySelCond1, bool applySelCond2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, object selectedVars1, object selectedVars2, bool bCopyFormatting1, bool bCopyFormatting2) { throw new NotImplementedException(); }
        void _Spreadsheet.ConcatenateVariables(object VarList, int destVarOrInsertAfter, bool createNewVariable, object TextOperationFlags, string prefix, string Separator) { throw new NotImplementedException(); }
        void _Spreadsheet.TransformWithExtraOptions2(object Formulas, string sep, SpreadSheetTransformOptionII opt, bool bCalculateAll, bool bReplaceFormula, bool bAllowCreateNewVariables) { throw new NotImplementedException(); }
        void _Spreadsheet.RecodeGroups(int sourceVariable, int destVariable, object Groups, object NewValues) { throw new NotImplementedException(); }
        string _Spreadsheet.get_PrintHeader(PrintHeaderPlacement Placement) { throw new NotImplementedException(); }
        void _Spreadsheet.set_PrintHeader(PrintHeaderPlacement Placement, string Text) { throw new NotImplementedException(); }
        string _Spreadsheet.get_PrintFooter(PrintFooterPlacement Placement) { throw new NotImplementedException(); }
        void _Spreadsheet.set_PrintFooter(PrintFooterPlacement Placement, string Text) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.SortDataEx(object Variables, object Direction, object By, bool MakeNewSpreadsheet, bool CopyFormatting) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsPDF(string FileName, bool OverWriteFile) { throw new NotImplementedException(); }
        void _Spreadsheet.ClearCaseStates(object FromCase, object ToCase) { throw new NotImplementedException(); }
        StaCaseState _Spreadsheet.get_CaseState(int CaseNumber, object VarNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseState(int CaseNumber, object VarNumber, StaCaseState cs) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_CaseStateVar(int VarNumber) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseStateVar(int VarNumber, bool b) { throw new NotImplementedException(); }
        void _Spreadsheet.ColorByCategory(bool bShowDialog, bool bSetColor, bool bSetMarker, object CatVarNumber, object TypeOfCategory, object CategoryData1, object CategoryData2, object CaseStateVarNumber, object ColorPalette, object MarkerPalette) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesMatching(object Input, SpreadsheetType1 Type, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, SpreadsheetType3 MatchBy, object MatchVariables1, object MatchVariables2, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool DropMultiples1, bool DropMultiples2, bool CopyFormatting1, bool CopyFormatting2, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesConcatenate(object Input, SpreadsheetType2 Unmatched, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool CopyFormatting1, bool CopyFormatting2, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeTextLabels(object Input, SpreadsheetType5 Recode, object MatchVariables1, object MatchVariables2, object OutputVariables, bool CopyFormatting, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeCasesEx(object Input, SpreadsheetType4 Recode, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool MatchByVarName, bool CopyFormatting1, bool CopyFormatting2, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        object _Spreadsheet.GetData(int StartCase, int nbCases, int StartVar, int nbVars, bool LabelsAsText) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportSAS(string FileName, object Variables, string InputSelFileName, string OutputSelFileName, string IncludeExpr, string IncludeCases, string ExcludeExpr, string ExcludeCases, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportSPSS(string FileName, object Variables, string InputSelFileName, string OutputSelFileName, string IncludeExpr, string IncludeCases, string ExcludeExpr, string ExcludeCases, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportJMP(string FileName, object Variables, string InputSelFileName, string OutputSelFileName, string IncludeExpr, string IncludeCases, string ExcludeExpr, string ExcludeCases, bool OverWriteFile) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportMTW(string FileName, object Variables, string InputSelFileName, string OutputSelFileName, string IncludeExpr, string IncludeCases, string ExcludeExpr, string ExcludeCases, bool OverWriteFile) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesVerifySort(object Input, SpreadsheetType1 mergeType, object keys1, object keys2, string outFile, bool bOverwrite, object SortOrders, object SortTypes, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, bool bDropMultiples1, bool bDropMultiples2, bool applySelCond1, bool applySelCond2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, object selectedVars1, object selectedVars2, bool bCopyFormatting1, bool bCopyFormatting2) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsPDFEx(string FileName, bool Portrait, bool Overwrite) { throw new NotImplementedException(); }
        void _Spreadsheet.Unlock(string Password) { throw new NotImplementedException(); }
        string _Spreadsheet.GetLogEntries(int FirstIndex, int Count) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.ExportLog(int iFirstEntry, int iLastEntry) { throw new NotImplementedException(); }
        double _Spreadsheet.get_CaseHeight(int CaseNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_CaseHeight(int CaseNo, double Width) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesPO(object Input, SpreadsheetType1 mergeType, object keys1, object keys2, string outFile, bool bOverwrite, object SortOrders, object SortTypes, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, bool bDropMultiples1, bool bDropMultiples2, bool applySelCond1, bool applySelCond2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, object selectedVars1, object selectedVars2, bool bCopyFormatting1, bool bCopyFormatting2, bool bVerifySorted, bool bPreserveOrder) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesMatchingEx(object Input, SpreadsheetType1 Type, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, SpreadsheetType3 MatchBy, object MatchVariables1, object MatchVariables2, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool DropMultiples1, bool DropMultiples2, bool CopyFormatting1, bool CopyFormatting2, bool VerifySorted, bool PreserveOrder, bool CurrentIsSorted, bool MergeIsSorted, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_AllowTextLabels(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.set_AllowTextLabels(int VarNo, bool Allow) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsPDFCustom(string FileName, PDFOrientation Orientation, int Width, int Length, bool Overwrite) { throw new NotImplementedException(); }
        int _Spreadsheet.get_CaseNameIndex(string CaseName) { throw new NotImplementedException(); }
        int _Spreadsheet.PersistInGIT() { throw new NotImplementedException(); }
        object _Spreadsheet.OptimalTextVariableWidths(object Variables) { throw new NotImplementedException(); }
        void _Spreadsheet.SetTextVariableWidths(object lengths, object Variables) { throw new NotImplementedException(); }
        void _Spreadsheet.AddVirtualVariables(object Data, int nInsertAfterVar, bool MaskExisting) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportTextEx(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, int Separator, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool OverWriteFile, bool UseDisplay, bool EnglishNumbers, bool includeHeaderAndInfoBox) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeCasesEx2(object Input, SpreadsheetType4 Recode, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool MatchByVarName, bool DropUnMatchVar, bool CopyFormatting1, bool CopyFormatting2, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.VerifyData(int FirstRow, int LastRow, object ArrayValidCases, object ArrayValidIf, object ArrayInvalidCases, object ArrayInvalidIf, SpreadsheetVerifyConditions VerifyCondition, bool ClearCurrent, SpreadsheetVerifyShow VerifyShow) { throw new NotImplementedException(); }
        void _Spreadsheet.CaseNamesManager(int Length, double Width, CaseNamesTransfer Transfer, int Variable, bool TextLabelsOnly) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_IsVirtualVariable(int VarNo) { throw new NotImplementedException(); }
        bool _Spreadsheet.get_IsVariableLengthText(int VarNo) { throw new NotImplementedException(); }
        void _Spreadsheet.SetStringTable(IStringTable p, object variableLenTextVarNumbers, object virtualLengths) { throw new NotImplementedException(); }
        bool _Spreadsheet.IsValidFormula(string formula, out object errorMsg, out object varsInUse, out object errPosBegin, out object errPosEnd) { throw new NotImplementedException(); }
        bool _Spreadsheet.Log(int category, int Action, bool allow_cancel, string old_val, string new_val, string misc, string Reason, int FirstCase, int firstVar, int LastCase, int lastVar) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsVersion6(string Name, object Overwrite) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsVersion61(string Name, object Overwrite) { throw new NotImplementedException(); }
        bool _Spreadsheet.SaveAsVersion7_11(string Name, object Overwrite) { throw new NotImplementedException(); }
        bool _Spreadsheet.ShowVariableSpecsDialog(int VarNo, bool bForRecording, out string RecordedMacro) { throw new NotImplementedException(); }
        bool _Spreadsheet.ExportTextEnh(string FileName, int TextEncoding, int FirstRow, int LastRow, int FirstColumn, int LastColumn, string RowSeparator, string ColSeparator, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool includeHeaderAndInfoBox, bool UseLongVariableNames, bool UseTextLabels, bool UseDisplay, bool EnglishNumbers, bool OverWriteFile) { throw new NotImplementedException(); }
        void _Spreadsheet.SetVariableTypes(object Vars, object types, object lengths) { throw new NotImplementedException(); }
        bool _Spreadsheet.AppendXLSX(string FileName, int FirstRow, int LastRow, int FirstColumn, int LastColumn, bool UseTextLabels, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool VariableLongNames, bool ExportFormatting, bool Append, string SheetName) { throw new NotImplementedException(); }
        _Spreadsheet _Spreadsheet.MergeVariablesMatchingEx2(object Input, SpreadsheetType1 Type, SpreadsheetType2 unmatched1, SpreadsheetType2 unmatched2, SpreadsheetType3 MatchBy, bool MatchLikeSQL, object MatchVariables1, object MatchVariables2, object OutputVariables1, object OutputVariables2, string selectionIncludeExpression1, string selectionIncludeList1, string selectionExcludeExpression1, string selectionExcludeList1, string selectionIncludeExpression2, string selectionIncludeList2, string selectionExcludeExpression2, string selectionExcludeList2, bool DropMultiples1, bool DropMultiples2, bool CopyFormatting1, bool CopyFormatting2, bool VerifySorted, bool PreserveOrder, bool CurrentIsSorted, bool MergeIsSorted, bool CreateSpreadsheet) { throw new NotImplementedException(); }
        void _Spreadsheet.SaveToEnterprise(string AuditLogReason, string Comment) { throw new NotImplementedException(); }
        void _Spreadsheet.ExpropriateStaSpreadsheet(object staSpreadsheet, ExpropriateSpreadsheetOptions Options) { throw new NotImplementedException(); }
        void _Spreadsheet.Swap(_Spreadsheet ss) { throw new NotImplementedException(); }
        bool _Spreadsheet.InsertObject(string FilePath, int Left, int Top, int right, int bottom) { throw new NotImplementedException(); }
        event SpreadsheetEvents_BeforeAddToWorkbookEventHandler SpreadsheetEvents_Event.BeforeAddToWorkbook { add { } remove { } }
        event SpreadsheetEvents_BeforeCloseEventHandler SpreadsheetEvents_Event.BeforeClose { add { } remove { } }
        event SpreadsheetEvents_BeforeDataChangeEventHandler SpreadsheetEvents_Event.BeforeDataChange { add { } remove { } }
        event SpreadsheetEvents_BeforeDoubleClickEventHandler SpreadsheetEvents_Event.BeforeDoubleClick { add { } remove { } }
        event SpreadsheetEvents_BeforePrintEventHandler SpreadsheetEvents_Event.BeforePrint { add { } remove { } }
        event SpreadsheetEvents_BeforeRightClickEventHandler SpreadsheetEvents_Event.BeforeRightClick { add { } remove { } }
        event SpreadsheetEvents_BeforeSaveEventHandler SpreadsheetEvents_Event.BeforeSave { add { } remove { } }
        event SpreadsheetEvents_BeforeStructureChangeEventHandler SpreadsheetEvents_Event.BeforeStructureChange { add { } remove { } }
        event SpreadsheetEvents_DataChangedEventHandler SpreadsheetEvents_Event.DataChanged { add { } remove { } }
        event SpreadsheetEvents_OnCloseEventHandler SpreadsheetEvents_Event.OnClose { add { } remove { } }
        event SpreadsheetEvents_OnQueryRunCompleteEventHandler SpreadsheetEvents_Event.OnQueryRunComplete { add { } remove { } }
        event SpreadsheetEvents_OnQueryRunErrorEventHandler SpreadsheetEvents_Event.OnQueryRunError { add { } remove { } }
        event SpreadsheetEvents_OpenEventHandler SpreadsheetEvents_Event.Open { add { } remove { } }
        event SpreadsheetEvents_SelectionChangeEventHandler SpreadsheetEvents_Event.SelectionChange { add { } remove { } }
        event SpreadsheetEvents_StructureChangedEventHandler SpreadsheetEvents_Event.StructureChanged { add { } remove { } }
        event SpreadsheetEvents_ActivateEventHandler SpreadsheetEvents_Event.Activate { add { } remove { } }
        event SpreadsheetEvents_DeactivateEventHandler SpreadsheetEvents_Event.Deactivate { add { } remove { } }
        CaseWeight _Spreadsheet.CaseWeight { get { throw new NotImplementedException(); } }
        bool _Spreadsheet.Selected { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        Range _Spreadsheet.Selection { get { throw new NotImplementedException(); } }
        string InputSpreadsheet.GetDepInd() { throw new NotImplementedException(); }
        object InputSpreadsheet.VariablesDelete( object From, object To) { throw new NotImplementedException(); }
        string InputSpreadsheet.FileName { get { throw new NotImplementedException(); } }
        string InputSpreadsheet.VariablesInAllCases { get { throw new NotImplementedException(); } }
        dynamic _Spreadsheet.Subset(object p1, object p2, object p3, object p4, object p5) { throw new NotImplementedException(); }
        dynamic _Spreadsheet.VariableNames { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Spreadsheet.Path { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Spreadsheet.LabelVariable { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Spreadsheet.Value { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic InputSpreadsheet.SubsetEx2(object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8) { throw new NotImplementedException(); }
        dynamic InputSpreadsheet.VariableNames { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
