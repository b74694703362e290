// Stand-in for the STATISTICA host application: the spreadsheet members that stat.exe calls:
// its file name, saving as the stand-in's .sta (the spreadsheet's content, see get_ContentData), closing,
// CSV export, the workbook item (it is in none), and the spreadsheet as an analysis' input
// (InputSpreadsheet), which reads it through the spreadsheet's own members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass : STATISTICA.InputSpreadsheet
    {
        public string FullName { get; set; } = "";

        /// <summary>A spreadsheet of the stand-in lies in no workbook, so this throws, as the host's does.</summary>
        public WorkbookItem WorkbookItem => throw new InvalidOperationException("The spreadsheet is not in a workbook");

        public bool Closed { get; private set; }

        public bool SaveAs(string Name, object Overwrite = null)
        {
            SaveCopyAs(Name, true);
            FullName = System.IO.Path.GetFullPath(Name);
            this.Name = System.IO.Path.GetFileNameWithoutExtension(Name);
            return true;
        }

        public string SaveCopyAs(string Name, bool Overwrite)
        {
            File.WriteAllText(Name, (string)get_ContentData(FileFormat.scSTACompressedBase64));
            return Name;
        }

        public void Close(object SaveChanges = null, object FileName = null)
        {
            Closed = true;
        }

        /// <summary>
        /// Writes the cases and variables asked for as delimited text: variable names first when asked,
        /// case names in the first column when asked, text quoted when it holds a separator.
        /// </summary>
        public bool ExportTextEnhEx(string FileName, int TextEncoding, int FirstRow, int LastRow, int FirstColumn, int LastColumn, string RowSeparator, string ColSeparator, bool CaseNamesToFirstColumn, bool VariableNamesToFirstRow, bool includeHeaderAndInfoBox, bool UseLongVariableNames, bool UseTextLabels, bool UseDisplay, bool EnglishNumbers, bool LikeExcel, bool OverWriteFile)
        {
            if (!OverWriteFile && File.Exists(FileName))
                return false;
            Func<string, string> field = s => s.Contains(ColSeparator) || s.Contains("\"") || s.Contains("\n") ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            var text = new StringBuilder();
            var columns = Enumerable.Range(FirstColumn, LastColumn - FirstColumn + 1).ToList();
            if (VariableNamesToFirstRow)
                text.Append(string.Join(ColSeparator, (CaseNamesToFirstColumn ? new[] { "" } : new string[0]).Concat(columns.Select(v => field(UseLongVariableNames && get_VariableLongName(v) != "" ? get_VariableLongName(v) : this[v]))))).Append(RowSeparator);
            for (int c = FirstRow; c <= LastRow; c++)
                text.Append(string.Join(ColSeparator, (CaseNamesToFirstColumn ? new[] { field(get_CaseName(c) ?? "") } : new string[0]).Concat(columns.Select(v => field(get_Text(c, v)))))).Append(RowSeparator);
            File.WriteAllText(FileName, text.ToString(), TextEncoding == (int)STATISTICA.TextEncoding.scTextEncodingUTF8 ? new UTF8Encoding(false) : Encoding.Default);
            return true;
        }
        string STATISTICA.InputSpreadsheet.Name { get => ((STATISTICA._Spreadsheet)this).Name; }
        STATISTICA.Workbook STATISTICA.InputSpreadsheet.Workbook { get { throw new NotImplementedException(); } }
        int STATISTICA.InputSpreadsheet.NumberOfVariables { get => ((STATISTICA._Spreadsheet)this).NumberOfVariables; }
        int STATISTICA.InputSpreadsheet.NumberOfCases { get => ((STATISTICA._Spreadsheet)this).NumberOfCases; }
        int STATISTICA.InputSpreadsheet.CaseNameLength { get => ((STATISTICA._Spreadsheet)this).CaseNameLength; }
        string STATISTICA.InputSpreadsheet.this[int VarNo] { get => ((STATISTICA._Spreadsheet)this)[VarNo]; }
        bool STATISTICA.InputSpreadsheet.InputSpreadsheet { get => ((STATISTICA._Spreadsheet)this).InputSpreadsheet; }
        STATISTICA.SelectionCondition STATISTICA.InputSpreadsheet.SelectionCondition { get { throw new NotImplementedException(); } }
        STATISTICA.CaseWeight STATISTICA.InputSpreadsheet.CaseWeight { get { throw new NotImplementedException(); } }
        bool STATISTICA.InputSpreadsheet.IsDatabase { get { throw new NotImplementedException(); } }
        STATISTICA.StaDocuments STATISTICA.InputSpreadsheet.Analyses { get { throw new NotImplementedException(); } }
        int STATISTICA.InputSpreadsheet.LabelVariable { get { throw new NotImplementedException(); } }
        STATISTICA.SpreadsheetLockType STATISTICA.InputSpreadsheet.LockFlags { get { throw new NotImplementedException(); } }
        int STATISTICA.InputSpreadsheet.CaseLength { get => ((STATISTICA._Spreadsheet)this).CaseLength; }
        void STATISTICA.InputSpreadsheet.Moniker(uint Assign, out object Object) => ((STATISTICA._Spreadsheet)this).Moniker(Assign, out Object);
        void STATISTICA.InputSpreadsheet.WorkbookInfo(out string WorkbookObject, out string GUID) => ((STATISTICA._Spreadsheet)this).WorkbookInfo(out WorkbookObject, out GUID);
        string STATISTICA.InputSpreadsheet.get_VariableLongName(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableLongName(VarNo);
        STATISTICA.VariableType STATISTICA.InputSpreadsheet.get_VariableType(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableType(VarNo);
        int STATISTICA.InputSpreadsheet.get_VariableTypeLength(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableTypeLength(VarNo);
        string STATISTICA.InputSpreadsheet.get_VariableFormatString(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableFormatString(VarNo);
        double STATISTICA.InputSpreadsheet.get_VariableMissingData(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableMissingData(VarNo);
        string STATISTICA.InputSpreadsheet.get_VariableMissingDataText(int VarNo) => ((STATISTICA._Spreadsheet)this).get_VariableMissingDataText(VarNo);
        bool STATISTICA.InputSpreadsheet.get_MissingData(int CaseNo, int VarNo) => ((STATISTICA._Spreadsheet)this).get_MissingData(CaseNo, VarNo);
        bool STATISTICA.InputSpreadsheet.get_CaseQualified(int CaseNo) => ((STATISTICA._Spreadsheet)this).get_CaseQualified(CaseNo);
        int STATISTICA.InputSpreadsheet.get_NumberOfTextLabels(int VarNo) => ((STATISTICA._Spreadsheet)this).get_NumberOfTextLabels(VarNo);
        string STATISTICA.InputSpreadsheet.get_TextLabel(int VarNo, double Value) => ((STATISTICA._Spreadsheet)this).get_TextLabel(VarNo, Value);
        string STATISTICA.InputSpreadsheet.get_TextLabelDescription(int VarNo, double Value) => ((STATISTICA._Spreadsheet)this).get_TextLabelDescription(VarNo, Value);
        object STATISTICA.InputSpreadsheet.get_TextLabelValue(int VarNo, string Label, bool CaseInsensitive) => ((STATISTICA._Spreadsheet)this).get_TextLabelValue(VarNo, Label, CaseInsensitive);
        void STATISTICA.InputSpreadsheet.VariableTextLabels(int VarNo, out System.Array Values, out System.Array Labels, out System.Array Descriptions) => ((STATISTICA._Spreadsheet)this).VariableTextLabels(VarNo, out Values, out Labels, out Descriptions);
        string STATISTICA.InputSpreadsheet.get_CaseName(int CaseNo) => ((STATISTICA._Spreadsheet)this).get_CaseName(CaseNo);
        System.Array STATISTICA.InputSpreadsheet.get_CaseValues(int CaseNo) => ((STATISTICA._Spreadsheet)this).get_CaseValues(CaseNo);
        System.Array STATISTICA.InputSpreadsheet.get_CaseValuesForVars(int CaseNo, object Vars) => ((STATISTICA._Spreadsheet)this).get_CaseValuesForVars(CaseNo, Vars);
        double STATISTICA.InputSpreadsheet.get_Value(int CaseNo, int VarNo) => ((STATISTICA._Spreadsheet)this).get_Value(CaseNo, VarNo);
        string STATISTICA.InputSpreadsheet.get_Text(int CaseNo, int VarNo) => ((STATISTICA._Spreadsheet)this).get_Text(CaseNo, VarNo);
        string STATISTICA.InputSpreadsheet.get_TextEx(int CaseNo, int VarNo, string FormatString) => ((STATISTICA._Spreadsheet)this).get_TextEx(CaseNo, VarNo, FormatString);
        void STATISTICA.InputSpreadsheet.TransposeData() => ((STATISTICA._Spreadsheet)this).TransposeData();
        void STATISTICA.InputSpreadsheet.SelectedCase(int CaseNo, out System.Array Cases, out bool Selected) => ((STATISTICA._Spreadsheet)this).SelectedCase(CaseNo, out Cases, out Selected);
        void STATISTICA.InputSpreadsheet.SelectedCaseWithWeights(int CaseNo, out System.Array Cases, out bool Selected, out bool CaseWeights, out double Weight, out int VarNo) => ((STATISTICA._Spreadsheet)this).SelectedCaseWithWeights(CaseNo, out Cases, out Selected, out CaseWeights, out Weight, out VarNo);
        string STATISTICA.InputSpreadsheet.StripFormatting(string InStr) => ((STATISTICA._Spreadsheet)this).StripFormatting(InStr);
        void STATISTICA.InputSpreadsheet.SetRecordset(object obj, int Options) => ((STATISTICA._Spreadsheet)this).SetRecordset(obj, Options);
        object STATISTICA.InputSpreadsheet.GetRecordset() => ((STATISTICA._Spreadsheet)this).GetRecordset();
        void STATISTICA.InputSpreadsheet.GetUniqueValues(int VarNo, bool EvalSelectionConditions, out System.Array Values, out object Labels) => ((STATISTICA._Spreadsheet)this).GetUniqueValues(VarNo, EvalSelectionConditions, out Values, out Labels);
        void STATISTICA.InputSpreadsheet.Statistics(object Vars, out System.Array Mean, out System.Array StdDev, out System.Array Min, out System.Array Max, out System.Array N) => ((STATISTICA._Spreadsheet)this).Statistics(Vars, out Mean, out StdDev, out Min, out Max, out N);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetRandomSampling(object Variables, STATISTICA.RandomSamplingType samplingType, double PctOrNumberOfCases, bool bWithReplacement, bool bUseSpreadsheetCaseWeights) => ((STATISTICA._Spreadsheet)this).get_SubsetRandomSampling(Variables, samplingType, PctOrNumberOfCases, bWithReplacement, bUseSpreadsheetCaseWeights);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetSystematicRandomSampling(object Variables, int sampleSize) => ((STATISTICA._Spreadsheet)this).get_SubsetSystematicRandomSampling(Variables, sampleSize);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, STATISTICA.RandomSamplingType samplingType, double PctOrNumberOfCases, bool bQuickRand, bool bWithReplacement, bool bUseSpreadsheetCaseWeights) => ((STATISTICA._Spreadsheet)this).get_SubsetRandomSamplingEx(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, samplingType, PctOrNumberOfCases, bQuickRand, bWithReplacement, bUseSpreadsheetCaseWeights);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetRandomSamplingEx2(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, STATISTICA.RandomSamplingType samplingType, double PctOrNumberOfCases, bool bQuickRand, bool bWithReplacement, bool bUseSpreadsheetCaseWeights, bool bExactN, bool CopyFormatting) => ((STATISTICA._Spreadsheet)this).get_SubsetRandomSamplingEx2(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, samplingType, PctOrNumberOfCases, bQuickRand, bWithReplacement, bUseSpreadsheetCaseWeights, bExactN, CopyFormatting);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetSystematicRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int sampleSize) => ((STATISTICA._Spreadsheet)this).get_SubsetSystematicRandomSamplingEx(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, sampleSize);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetSystematicRandomSamplingEx2(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, int sampleSize, bool CopyFormatting) => ((STATISTICA._Spreadsheet)this).get_SubsetSystematicRandomSamplingEx2(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, sampleSize, CopyFormatting);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetStratifiedRandomSampling(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, object sVar, object sCode, object sProb, bool bQuickRand, bool bSampleNumberOfCases, bool bUseSpreadsheetCaseWeights, bool bUseSpreadsheetSelCond) => ((STATISTICA._Spreadsheet)this).get_SubsetStratifiedRandomSampling(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, sVar, sCode, sProb, bQuickRand, bSampleNumberOfCases, bUseSpreadsheetCaseWeights, bUseSpreadsheetSelCond);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetStratifiedRandomSamplingEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, object sVar, object sCode, object sProb, bool bQuickRand, bool bSampleNumberOfCases, bool bUseSpreadsheetCaseWeights, bool bExactN, bool bUseSpreadsheetSelCond, bool CopyFormatting) => ((STATISTICA._Spreadsheet)this).get_SubsetStratifiedRandomSamplingEx(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, sVar, sCode, sProb, bQuickRand, bSampleNumberOfCases, bUseSpreadsheetCaseWeights, bExactN, bUseSpreadsheetSelCond, CopyFormatting);
        void STATISTICA.InputSpreadsheet.SubsetSplitSpreadsheet(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, out STATISTICA._Spreadsheet LeftSpreadsheet, out STATISTICA._Spreadsheet RightSpreadsheet) => ((STATISTICA._Spreadsheet)this).SubsetSplitSpreadsheet(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, dProb, bQuickRand, bUseSpreadsheetSelCond, bUseCaseWiseMDDeletion, out LeftSpreadsheet, out RightSpreadsheet);
        void STATISTICA.InputSpreadsheet.SubsetSplitSpreadsheetEx(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, bool CopyFormatting, out STATISTICA._Spreadsheet LeftSpreadsheet, out STATISTICA._Spreadsheet RightSpreadsheet) => ((STATISTICA._Spreadsheet)this).SubsetSplitSpreadsheetEx(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, dProb, bQuickRand, bUseSpreadsheetSelCond, bUseCaseWiseMDDeletion, CopyFormatting, out LeftSpreadsheet, out RightSpreadsheet);
        STATISTICA.MeasurementType STATISTICA.InputSpreadsheet.get_VariableMeasurementType(int VarNumber, bool AutoDetect) => ((STATISTICA._Spreadsheet)this).get_VariableMeasurementType(VarNumber, AutoDetect);
        void STATISTICA.InputSpreadsheet.set_VariableMeasurementType(int VarNumber, bool AutoDetect, STATISTICA.MeasurementType Type) => ((STATISTICA._Spreadsheet)this).set_VariableMeasurementType(VarNumber, AutoDetect, Type);
        bool STATISTICA.InputSpreadsheet.get_VariableExcluded(int VarNumber) => ((STATISTICA._Spreadsheet)this).get_VariableExcluded(VarNumber);
        STATISTICA.NamedProperties STATISTICA.InputSpreadsheet.get_VariableProperties(int VarNumber) => ((STATISTICA._Spreadsheet)this).get_VariableProperties(VarNumber);
        STATISTICA.PlotMarkerType STATISTICA.InputSpreadsheet.get_CaseMarkerType(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_CaseMarkerType(CaseNumber);
        int STATISTICA.InputSpreadsheet.get_CaseColor(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_CaseColor(CaseNumber);
        bool STATISTICA.InputSpreadsheet.get_CaseExcluded(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_CaseExcluded(CaseNumber);
        bool STATISTICA.InputSpreadsheet.get_CaseHidden(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_CaseHidden(CaseNumber);
        bool STATISTICA.InputSpreadsheet.get_CaseMarked(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_CaseMarked(CaseNumber);
        bool STATISTICA.InputSpreadsheet.get_LabelCase(int CaseNumber) => ((STATISTICA._Spreadsheet)this).get_LabelCase(CaseNumber);
        object STATISTICA.InputSpreadsheet.MultipleSubsetByGroup(object groupVars, object includeVars, SortOption howToSort, bool useSelectionConditions, int maxNumberOfGroupsToCreate, int maxNumberOfGroupsToCount, bool bAllowFileBased, ref object groupCaseNumbers, ref object numberOfCasesPerGroup, out object numberOfGroups, out object isFileBased) { throw new NotImplementedException(); }
        void STATISTICA.InputSpreadsheet.FilterCases(bool UseCaseName, object Variables, object OutputVariables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool Sorted, bool PreserveOrder, bool CopyFormatting, bool CreateFilteredSpreadsheet, out STATISTICA._Spreadsheet FilteredSpreadsheet, bool CreateDuplicatesSpreadsheet, out STATISTICA._Spreadsheet DuplicatesSpreadsheet) => ((STATISTICA._Spreadsheet)this).FilterCases(UseCaseName, Variables, OutputVariables, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, Sorted, PreserveOrder, CopyFormatting, CreateFilteredSpreadsheet, out FilteredSpreadsheet, CreateDuplicatesSpreadsheet, out DuplicatesSpreadsheet);
        void STATISTICA.InputSpreadsheet.FilterCasesEx(bool UseCaseName, object Variables, object OutputVariables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool Sorted, bool PreserveOrder, bool CopyFormatting, bool CreateFilteredSpreadsheet, out STATISTICA._Spreadsheet FilteredSpreadsheet, bool CreateDuplicatesSpreadsheet, out STATISTICA._Spreadsheet DuplicatesSpreadsheet) => ((STATISTICA._Spreadsheet)this).FilterCasesEx(UseCaseName, Variables, OutputVariables, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, Sorted, PreserveOrder, CopyFormatting, CreateFilteredSpreadsheet, out FilteredSpreadsheet, CreateDuplicatesSpreadsheet, out DuplicatesSpreadsheet);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.FilterSparseData(object Variables, object OutputVariables, double MaxPercentMDInVariables, double MaxPercentMDInCases, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet) => ((STATISTICA._Spreadsheet)this).FilterSparseData(Variables, OutputVariables, MaxPercentMDInVariables, MaxPercentMDInCases, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CopyFormatting, CreateSpreadsheet);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.FilterSparseDataEx(object Variables, object OutputVariables, double MaxPercentMDInVariables, double MaxPercentMDInCases, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet) => ((STATISTICA._Spreadsheet)this).FilterSparseDataEx(Variables, OutputVariables, MaxPercentMDInVariables, MaxPercentMDInCases, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CopyFormatting, CreateSpreadsheet);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.ProcessInvariantVariables(object Variables, object OutputVariables, double RelStdDev, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object RemovedVariables) => ((STATISTICA._Spreadsheet)this).ProcessInvariantVariables(Variables, OutputVariables, RelStdDev, UseCaseWeights, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CopyFormatting, CreateSpreadsheet, out RemovedVariables);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.ProcessInvariantVariablesEx(object Variables, object OutputVariables, double RelStdDev, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object RemovedVariables) => ((STATISTICA._Spreadsheet)this).ProcessInvariantVariablesEx(Variables, OutputVariables, RelStdDev, UseCaseWeights, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CopyFormatting, CreateSpreadsheet, out RemovedVariables);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.RecodeOutliers(object InputVariables, object OutputVariables, object VariableTypes, object TestTypes, object Parameters, object RecodeTypes, object Values, object MarkTypes, int Iterations, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object Counts) => ((STATISTICA._Spreadsheet)this).RecodeOutliers(InputVariables, OutputVariables, VariableTypes, TestTypes, Parameters, RecodeTypes, Values, MarkTypes, Iterations, UseCaseWeights, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CopyFormatting, CreateSpreadsheet, out Counts);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetEx(object Variables, bool UseSpreadsheetSelCond, bool CopyFormatting, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList) => ((STATISTICA._Spreadsheet)this).get_SubsetEx(Variables, UseSpreadsheetSelCond, CopyFormatting, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.ReplaceMDusingKNearestNeighbor(object CategoricalTargetVariables, object ContinuousTargetVariables, object CategoricalInputVariables, object ContinuousInputVariables, object KValue, object NumberOfExemplars, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet, ref object Counts) => ((STATISTICA._Spreadsheet)this).ReplaceMDusingKNearestNeighbor(CategoricalTargetVariables, ContinuousTargetVariables, CategoricalInputVariables, ContinuousInputVariables, KValue, NumberOfExemplars, UseCaseWeights, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CreateSpreadsheet, ref Counts);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.ReplaceMDusingKNearestNeighborEx(object CategoricalTargetVariables, object ContinuousTargetVariables, object CategoricalInputVariables, object ContinuousInputVariables, object KValue, object NumberOfExemplars, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet, ref object Counts) => ((STATISTICA._Spreadsheet)this).ReplaceMDusingKNearestNeighborEx(CategoricalTargetVariables, ContinuousTargetVariables, CategoricalInputVariables, ContinuousInputVariables, KValue, NumberOfExemplars, UseCaseWeights, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CreateSpreadsheet, ref Counts);
        int STATISTICA.InputSpreadsheet.SelectCodesDialog(string DialogTitle, object Variables, bool bOutputTextList, ref object Codes, object MinNbCodes, object MaxNbCodes) { throw new NotImplementedException(); }
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_Superset(object Variables, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList) => ((STATISTICA._Spreadsheet)this).get_Superset(Variables, UseSpreadsheetSelCond, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList);
        STATISTICA._Spreadsheet STATISTICA.InputSpreadsheet.get_SubsetEx2(object Variables, bool UseSpreadsheetSelCond, bool CopyFormatting, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CreateSpreadsheet) => ((STATISTICA._Spreadsheet)this).get_SubsetEx2(Variables, UseSpreadsheetSelCond, CopyFormatting, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, CreateSpreadsheet);
        void STATISTICA.InputSpreadsheet.GetRawCase(int nCase, int BufferSize, ref byte Buffer) { throw new NotImplementedException(); }
        void STATISTICA.InputSpreadsheet.TransposeBlock() => ((STATISTICA._Spreadsheet)this).TransposeBlock();
        void STATISTICA.InputSpreadsheet.TransposeFile(bool TextToDouble) => ((STATISTICA._Spreadsheet)this).TransposeFile(TextToDouble);
        bool STATISTICA.InputSpreadsheet.AnalyzeSelectionConditions(string IncludeExpression, string IncludeList, string ExcludeExpression, string ExcludeList) => ((STATISTICA._Spreadsheet)this).AnalyzeSelectionConditions(IncludeExpression, IncludeList, ExcludeExpression, ExcludeList);
        void STATISTICA.InputSpreadsheet.GetUniqueValues2(int VarNo, bool EvalSelectionConditions, bool putDisplayTextInLLabels, out System.Array Values, out object Labels) => ((STATISTICA._Spreadsheet)this).GetUniqueValues2(VarNo, EvalSelectionConditions, putDisplayTextInLLabels, out Values, out Labels);
        bool STATISTICA.InputSpreadsheet.get_IsDate(int varNb) => ((STATISTICA._Spreadsheet)this).get_IsDate(varNb);
        bool STATISTICA.InputSpreadsheet.get_IsTime(int varNb) => ((STATISTICA._Spreadsheet)this).get_IsTime(varNb);
        void STATISTICA.InputSpreadsheet.SubsetSplitSpreadsheetEnh(object Variables, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, double dProb, bool bQuickRand, bool bUseSpreadsheetSelCond, bool bUseCaseWiseMDDeletion, bool CopyFormatting, bool Exact, bool ExactN, out STATISTICA._Spreadsheet LeftSpreadsheet, out STATISTICA._Spreadsheet RightSpreadsheet) => ((STATISTICA._Spreadsheet)this).SubsetSplitSpreadsheetEnh(Variables, selectionIncludeExpression, selectionIncludeList, selectionExcludeExpression, selectionExcludeList, dProb, bQuickRand, bUseSpreadsheetSelCond, bUseCaseWiseMDDeletion, CopyFormatting, Exact, ExactN, out LeftSpreadsheet, out RightSpreadsheet);
        object STATISTICA.InputSpreadsheet.ParseVariableList(string Vars) => ((STATISTICA._Spreadsheet)this).ParseVariableList(Vars);
        STATISTICA.InputSpreadsheet STATISTICA.InputSpreadsheet.RecodeToIntegerValues(STATISTICA.RecodeToIntegerValuesOptions flags, object varsToRecode, int startingCodeValue, out object arrayOfNewVariables, out object arrayOfMappingSpreadsheets) => ((STATISTICA._Spreadsheet)this).RecodeToIntegerValues(flags, varsToRecode, startingCodeValue, out arrayOfNewVariables, out arrayOfMappingSpreadsheets);
        object STATISTICA.InputSpreadsheet.get_DateValue(int CaseNo, int VarNo) => ((STATISTICA._Spreadsheet)this).get_DateValue(CaseNo, VarNo);
        bool STATISTICA.InputSpreadsheet.TryGetDateValue(int CaseNo, int VarNo, out object DateValue) => ((STATISTICA._Spreadsheet)this).TryGetDateValue(CaseNo, VarNo, out DateValue);
    }
}
