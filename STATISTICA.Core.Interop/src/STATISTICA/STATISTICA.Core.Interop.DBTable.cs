/*
 * Declares the dual COM interface that managed code uses to drive a server-side data table:
 * reading and writing cells, reading and editing variable and case metadata, text labels, case
 * states, sampling and subsetting, merging, sorting, transforms, exports, and batched record-set
 * updates. No managed logic runs here; every member is an InternalCall stub that the runtime
 * forwards to the COM object behind a runtime-callable wrapper. The state all members share is
 * that one server object, so setters change what later getters report, and many operations hand
 * back a separate _Spreadsheet, DBTable or Range rather than a plain value. Declaration order
 * fixes each member's vtable slot, and DispIds serve late-bound callers, so both must stay as they
 * are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// ComImport means the runtime supplies no managed implementation; an instance exists only by
    /// casting a COM object to this type, which makes the runtime QueryInterface for the Guid
    /// below. Changing that Guid makes the cast fail with InvalidCastException. FDual plus
    /// FDispatchable means the same object answers both vtable calls and IDispatch calls by DispId.
    /// Because early-bound calls go through the vtable, each member's position is its slot:
    /// inserting, deleting or reordering members shifts every later slot and sends calls to the
    /// wrong server function.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A06C-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _DBTable
    {
        /// <summary>
        /// Hidden from type browsers by FHidden but still callable. The out object is marshaled as
        /// a bare IUnknown, so the caller receives an untyped wrapper and must cast it to the
        /// interface it expects; the cast performs a QueryInterface that can fail. Like every
        /// member here, a failing HRESULT from the server surfaces as a COMException, because no
        /// member sets PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743809)]
        void Moniker([In] uint Assign, [MarshalAs(UnmanagedType.IUnknown)] out object Object);

        /// <summary>
        /// Both results come back as BSTR out parameters that the marshaler turns into managed
        /// strings and frees on the native side; the call has no other return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void WorkbookInfo([MarshalAs(UnmanagedType.BStr)] out string WorkbookObject, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        /// <summary>
        /// A get_ method whose DispId matches a set_ method forms one COM property:
        /// get_VariableLongName pairs with set_VariableLongName further down. Late-bound callers
        /// reach both through this single DispId, so changing it on one side alone splits the
        /// property. Numbering for VarNo and CaseNo is the server's; the defaults elsewhere in this
        /// interface start ranges at 1 (FirstRow = 1, InitialVar = 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableLongName([In] int VarNo);

        /// <summary>
        /// The enum travels as its underlying integer, so a value the server returns that has no
        /// named member still arrives as a VariableType value. Paired with set_VariableType through
        /// the shared DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        VariableType get_VariableType([In] int VarNo);

        /// <summary>
        /// Integer companion to get_VariableType; its setter, set_VariableTypeLength, shares this
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        int get_VariableTypeLength([In] int VarNo);

        /// <summary>
        /// Returns the format text as a BSTR; set_VariableFormatString shares the DispId and writes
        /// it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableFormatString([In] int VarNo);

        /// <summary>
        /// Returns the per-variable missing-data code as a double, paired with
        /// set_VariableMissingData. Because the code is a double, callers that compare cell values
        /// against it are comparing doubles exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
        double get_VariableMissingData([In] int VarNo);

        /// <summary>
        /// Text form of the missing-data setting; unlike the double form it has no matching setter
        /// in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableMissingDataText([In] int VarNo);

        /// <summary>
        /// Argument order across cell-level members is case first, then variable. Both are plain
        /// ints, so swapping them compiles and silently addresses a different cell. The bool result
        /// is marshaled as a COM VARIANT_BOOL, the default for bool in COM interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
        bool get_MissingData([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Takes only a case number, so whatever the server evaluates here is per case, not per
        /// cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)]
        bool get_CaseQualified([In] int CaseNo);

        /// <summary>
        /// Count companion to get_TextLabel and VariableTextLabels for one variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
        int get_NumberOfTextLabels([In] int VarNo);

        /// <summary>
        /// Looks up a label by the numeric cell value. The key is a double, so a caller whose value
        /// differs from the stored code in the last bits gets a different lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextLabel([In] int VarNo, [In] double Value);

        /// <summary>
        /// Same key as get_TextLabel (variable number plus double value) but returns the
        /// description string instead of the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextLabelDescription([In] int VarNo, [In] double Value);

        /// <summary>
        /// Reverse lookup from label text to value. The result is a VARIANT, so the caller must
        /// inspect its runtime type before converting. CaseInsensitive defaults to true, which is
        /// what an omitted argument sends.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_TextLabelValue([In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In] bool CaseInsensitive = true);

        /// <summary>
        /// Returns three SAFEARRAYs through separate out parameters. The signature does not tie
        /// their lengths or orders together; callers that pair them by index rely on the server
        /// filling them consistently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
        void VariableTextLabels([In] int VarNo, out Array Values, out Array Labels, out Array Descriptions);

        /// <summary>
        /// Paired with set_CaseName through the shared DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CaseName([In] int CaseNo);

        /// <summary>
        /// Returns a whole case as a SAFEARRAY (the default interop marshaling for System.Array).
        /// set_CaseValues shares the DispId for writing it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
        Array get_CaseValues([In] int CaseNo);

        /// <summary>
        /// Vars is a VARIANT, so it can carry a single number, a string or an array; the signature
        /// itself does not restrict which the server accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
        Array get_CaseValuesForVars([In] int CaseNo, [In, MarshalAs(UnmanagedType.Struct)] object Vars);

        /// <summary>
        /// Reads one cell as a double. set_Value shares this DispId but takes a VARIANT, so a value
        /// written as a string cannot come back as a string through this getter; get_Text and
        /// get_TextEx return BSTRs instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
        double get_Value([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Text form of the same cell that get_Value reads, addressed with the same
        /// case-then-variable order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Text([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Like get_Text but with a caller-supplied FormatString applied to the returned text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextEx([In] int CaseNo, [In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string FormatString);

        /// <summary>
        /// Takes no arguments, so it acts on the whole table; any object that cached cell positions
        /// before the call must re-read them afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
        void TransposeData();

        /// <summary>
        /// Two results come back through out parameters, an array and a flag, instead of a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)]
        void SelectedCase([In] int CaseNo, out Array Cases, out bool Selected);

        /// <summary>
        /// Extends SelectedCase with three further outs: a case-weight flag, the weight as a double
        /// and a variable number. Callers must supply variables for all five outs even when they
        /// only need the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
        void SelectedCaseWithWeights([In] int CaseNo, out Array Cases, out bool Selected, out bool CaseWeights, out double Weight, out int VarNo);

        /// <summary>
        /// Operates only on the string passed in and returned; it takes no case or variable number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([In, MarshalAs(UnmanagedType.BStr)] string InStr);

        /// <summary>
        /// Accepts any IDispatch object; Options defaults to 0 when omitted. GetRecordset is the
        /// matching read side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)]
        void SetRecordset([In, MarshalAs(UnmanagedType.IDispatch)] object obj, [In] int Options = 0);

        /// <summary>
        /// Returns the attached object as IDispatch, so managed callers get a late-bound wrapper
        /// unless they cast it to a known interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRecordset();

        /// <summary>
        /// Labels is an optional out VARIANT. C# still requires an out argument, so callers must
        /// supply a variable even when they ignore labels.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)]
        void GetUniqueValues([In] int VarNo, [In] bool EvalSelectionConditions, out Array Values, [Optional, MarshalAs(UnmanagedType.Struct)] out object Labels);

        /// <summary>
        /// Vars selects the variables; the five SAFEARRAY outs are separate arrays, and matching an
        /// element across them by index relies on the server filling them in the same variable
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
        void Statistics([In, MarshalAs(UnmanagedType.Struct)] object Vars, out Array Mean, out Array StdDev, out Array Min, out Array Max, out Array N);

        /// <summary>
        /// Returns a new _Spreadsheet rather than changing this table. PctOrNumberOfCases is one
        /// double whose reading depends on samplingType, so the same number can mean a percentage
        /// or a case count. The two trailing bools default to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetRandomSampling([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false);

        /// <summary>
        /// Systematic variant that takes a plain int sampleSize instead of a sampling type and
        /// double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetSystematicRandomSampling([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] int sampleSize);

        /// <summary>
        /// Introduces the selection quartet that recurs throughout this interface: include
        /// expression, include list, exclude expression, exclude list, always in that order. All
        /// four are BSTRs, so passing them positionally in the wrong order compiles and silently
        /// changes which cases are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetRandomSamplingEx([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bQuickRand = true, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false);

        /// <summary>
        /// Same as get_SubsetRandomSamplingEx with bExactN and CopyFormatting appended. Because the
        /// additions are trailing optional parameters, a positional call written for the Ex form
        /// compiles here with the same meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetRandomSamplingEx2([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bQuickRand = true, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bExactN = false, [In] bool CopyFormatting = false);

        /// <summary>
        /// Systematic sampling with the selection quartet inserted before sampleSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] int sampleSize);

        /// <summary>
        /// Adds CopyFormatting after sampleSize, defaulting to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx2([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] int sampleSize, [In] bool CopyFormatting = false);

        /// <summary>
        /// sVar, sCode and sProb are VARIANTs, so a caller may pass scalars or arrays; the
        /// signature leaves their shapes for the server to check. Four trailing bools default to
        /// true, false, false, false in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetStratifiedRandomSampling([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, MarshalAs(UnmanagedType.Struct)] object sVar, [In, MarshalAs(UnmanagedType.Struct)] object sCode, [In, MarshalAs(UnmanagedType.Struct)] object sProb, [In] bool bQuickRand = true, [In] bool bSampleNumberOfCases = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bUseSpreadsheetSelCond = false);

        /// <summary>
        /// Same leading parameters as get_SubsetStratifiedRandomSampling, but bExactN is inserted
        /// before bUseSpreadsheetSelCond, so a positional call written for the shorter method lands
        /// its fourth trailing bool on bExactN here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetStratifiedRandomSamplingEx([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, MarshalAs(UnmanagedType.Struct)] object sVar, [In, MarshalAs(UnmanagedType.Struct)] object sCode, [In, MarshalAs(UnmanagedType.Struct)] object sProb, [In] bool bQuickRand = true, [In] bool bSampleNumberOfCases = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bExactN = false, [In] bool bUseSpreadsheetSelCond = false, [In] bool CopyFormatting = false);

        /// <summary>
        /// Returns two spreadsheets through out parameters instead of a return value. No parameter
        /// has a default, so every argument must be written out, including dProb as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)]
        void SubsetSplitSpreadsheet([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// Same as SubsetSplitSpreadsheet with CopyFormatting inserted just before the two outs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)]
        void SubsetSplitSpreadsheetEx([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [In] bool CopyFormatting, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// AutoDetect defaults to false. get_ and set_VariableMeasurementType share this DispId, so
        /// late-bound access treats them as one parameterized property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
        MeasurementType get_VariableMeasurementType([In] int VarNumber, [In] bool AutoDetect = false);

        /// <summary>
        /// COM property setters take the assigned value as the last argument, which is why Type
        /// follows the optional AutoDetect. Because an optional parameter sits before a required
        /// one, C# callers must pass AutoDetect positionally or name Type explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
        void set_VariableMeasurementType([In] int VarNumber, [In, Optional, DefaultParameterValue(false)] bool AutoDetect, [In] MeasurementType Type);

        /// <summary>
        /// Paired with set_VariableExcluded further down through the shared DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)]
        bool get_VariableExcluded([In] int VarNumber);

        /// <summary>
        /// Returns a NamedProperties interface for one variable; writes through that object go to
        /// the server without passing through this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NamedProperties get_VariableProperties([In] int VarNumber);

        /// <summary>
        /// First of six per-case display getters (marker, color, excluded, hidden, marked, label).
        /// Each has a setter declared later with the same DispId, in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)]
        PlotMarkerType get_CaseMarkerType([In] int CaseNumber);

        /// <summary>
        /// The color comes back as a plain int; the signature does not say how it is encoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)]
        int get_CaseColor([In] int CaseNumber);

        /// <summary>
        /// Per-case flag read, paired with set_CaseExcluded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)]
        bool get_CaseExcluded([In] int CaseNumber);

        /// <summary>
        /// Per-case flag read, paired with set_CaseHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)]
        bool get_CaseHidden([In] int CaseNumber);

        /// <summary>
        /// Per-case flag read, paired with set_CaseMarked; UnMarkAll acts on these flags across all
        /// cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)]
        bool get_CaseMarked([In] int CaseNumber);

        /// <summary>
        /// Per-case flag read, paired with set_LabelCase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)]
        bool get_LabelCase([In] int CaseNumber);

        /// <summary>
        /// Returns a VARIANT and also reports through four by-reference slots: groupCaseNumbers and
        /// numberOfCasesPerGroup are in/out, and numberOfGroups and isFileBased are out. Omitted
        /// calls send unsorted, true, -1, -1 and true for the leading options. C# lets COM callers
        /// omit the ref arguments, in which case the compiler supplies temporaries and the values
        /// written back are discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object MultipleSubsetByGroup([In, MarshalAs(UnmanagedType.Struct)] object groupVars, [In, MarshalAs(UnmanagedType.Struct)] object includeVars, [In, Optional, DefaultParameterValue(SortOption.scSortOptionUnsorted)] SortOption howToSort, [In, Optional, DefaultParameterValue(true)] bool useSelectionConditions, [In, Optional, DefaultParameterValue(-1)] int maxNumberOfGroupsToCreate, [In, Optional, DefaultParameterValue(-1)] int maxNumberOfGroupsToCount, [In, Optional, DefaultParameterValue(true)] bool bAllowFileBased, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object groupCaseNumbers, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object numberOfCasesPerGroup, [Optional, MarshalAs(UnmanagedType.Struct)] out object numberOfGroups, [Optional, MarshalAs(UnmanagedType.Struct)] out object isFileBased);

        /// <summary>
        /// Variables and OutputVariables default to the string "*" inside a VARIANT.
        /// CreateDuplicatesSpreadsheet has no declared default, so an omitted argument sends false.
        /// Both spreadsheets come back through out parameters, and callers must provide both
        /// variables even when one is not requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743871)]
        void FilterCases([In] bool UseCaseName, [In, Optional, DefaultParameterValue("*"), MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, DefaultParameterValue("*"), MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional, DefaultParameterValue(true)] bool Sorted, [In, Optional, DefaultParameterValue(false)] bool PreserveOrder, [In, Optional, DefaultParameterValue(false)] bool CopyFormatting, [In, Optional, DefaultParameterValue(true)] bool CreateFilteredSpreadsheet, [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet, [In, Optional] bool CreateDuplicatesSpreadsheet, [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// Identical signature to FilterCases but a different DispId and vtable slot; choosing this
        /// member, not the argument list, decides which server function runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)]
        void FilterCasesEx([In] bool UseCaseName, [In, Optional, DefaultParameterValue("*"), MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, DefaultParameterValue("*"), MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional, DefaultParameterValue(true)] bool Sorted, [In, Optional, DefaultParameterValue(false)] bool PreserveOrder, [In, Optional, DefaultParameterValue(false)] bool CopyFormatting, [In, Optional, DefaultParameterValue(true)] bool CreateFilteredSpreadsheet, [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet, [In, Optional] bool CreateDuplicatesSpreadsheet, [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// Two percentage thresholds default to 10.0 each. Unlike most members, CopyFormatting and
        /// CreateSpreadsheet use C# default syntax rather than DefaultParameterValue, but both
        /// produce the same metadata default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743873)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet FilterSparseData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInVariables, [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInCases, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] bool CopyFormatting = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Same signature as FilterSparseData, reached through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743874)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet FilterSparseDataEx([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInVariables, [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInCases, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] bool CopyFormatting = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// RelStdDev is a double threshold whose default is taken as written. RemovedVariables is
        /// an optional out VARIANT, which C# still requires as an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743875)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ProcessInvariantVariables([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(1.000000013351432E-10)] double RelStdDev, [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional, DefaultParameterValue(false)] bool CopyFormatting, [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet, [Optional, MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// Same signature as ProcessInvariantVariables with its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743876)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ProcessInvariantVariablesEx([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, DefaultParameterValue(1.000000013351432E-10)] double RelStdDev, [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional, DefaultParameterValue(false)] bool CopyFormatting, [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet, [Optional, MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// InputVariables through MarkTypes are eight VARIANTs that a caller may pass as parallel
        /// arrays; the signature does not enforce matching lengths. Iterations defaults to 1, and
        /// Counts comes back as an out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743877)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet RecodeOutliers([In, Optional, MarshalAs(UnmanagedType.Struct)] object InputVariables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VariableTypes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TestTypes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameters, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecodeTypes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Values, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MarkTypes, [In, Optional, DefaultParameterValue(1)] int Iterations, [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional, DefaultParameterValue(false)] bool CopyFormatting, [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet, [Optional, MarshalAs(UnmanagedType.Struct)] out object Counts);

        /// <summary>
        /// Returns a subset as a new _Spreadsheet; the quartet strings default to empty BSTRs and
        /// UseSpreadsheetSelCond to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743878)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetEx([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In] bool CopyFormatting = false, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// KValue and NumberOfExemplars are VARIANTs, so the caller may pass a scalar or an array.
        /// Counts is a ref VARIANT whose default is the string "-1", not the number -1.
        /// CreateSpreadsheet has no declared default, so omitting it sends false, unlike the true
        /// default on most other members that have this flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743879)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ReplaceMDusingKNearestNeighbor([In, MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables, [In, MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables, [In, MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables, [In, MarshalAs(UnmanagedType.Struct)] object ContinuousInputVariables, [In, MarshalAs(UnmanagedType.Struct)] object KValue, [In, MarshalAs(UnmanagedType.Struct)] object NumberOfExemplars, [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional] bool CreateSpreadsheet, [In, Optional, DefaultParameterValue("-1"), MarshalAs(UnmanagedType.Struct)] ref object Counts);

        /// <summary>
        /// Same signature as ReplaceMDusingKNearestNeighbor, reached through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ReplaceMDusingKNearestNeighborEx([In, MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables, [In, MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables, [In, MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables, [In, MarshalAs(UnmanagedType.Struct)] object ContinuousInputVariables, [In, MarshalAs(UnmanagedType.Struct)] object KValue, [In, MarshalAs(UnmanagedType.Struct)] object NumberOfExemplars, [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights, [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In, Optional] bool CreateSpreadsheet, [In, Optional, DefaultParameterValue("-1"), MarshalAs(UnmanagedType.Struct)] ref object Counts);

        /// <summary>
        /// The int return and the in/out Codes VARIANT are the only ways results come back.
        /// MinNbCodes and MaxNbCodes are optional VARIANTs; if omitted, C# passes a missing value
        /// rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743881)]
        int SelectCodesDialog([In, MarshalAs(UnmanagedType.BStr)] string DialogTitle, [In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool bOutputTextList, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Codes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinNbCodes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxNbCodes);

        /// <summary>
        /// Returns a _Spreadsheet built from Variables, with the same quartet and
        /// selection-condition defaults as get_SubsetEx but no CopyFormatting flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743882)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_Superset([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// get_SubsetEx with CreateSpreadsheet appended and defaulting to true, so positional calls
        /// written for get_SubsetEx keep their meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetEx2([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In] bool CopyFormatting = false, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "", [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Buffer is a ref to a single byte. Callers pass ref array[0], so the server receives a
        /// pointer to the first element and has only BufferSize to bound it; the array must be at
        /// least BufferSize bytes. [In, Out] asks the marshaler to make the server's writes visible
        /// to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743885), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetRawCase([In] int nCase, [In] int BufferSize, [In, Out] ref byte Buffer);

        /// <summary>
        /// Parameterless like TransposeData, with its own DispId and vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743886)]
        void TransposeBlock();

        /// <summary>
        /// TextToDouble defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743887)]
        void TransposeFile([In] bool TextToDouble = false);

        /// <summary>
        /// Takes the selection quartet without the selection prefix but in the same order, and
        /// reports only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)]
        bool AnalyzeSelectionConditions([In, MarshalAs(UnmanagedType.BStr)] string IncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string IncludeList, [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string ExcludeList);

        /// <summary>
        /// GetUniqueValues with putDisplayTextInLLabels inserted before the outs; the two methods
        /// are not interchangeable positionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743889)]
        void GetUniqueValues2([In] int VarNo, [In] bool EvalSelectionConditions, [In] bool putDisplayTextInLLabels, out Array Values, [Optional, MarshalAs(UnmanagedType.Struct)] out object Labels);

        /// <summary>
        /// Per-variable check returning VARIANT_BOOL; get_IsTime is its counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743890)]
        bool get_IsDate([In] int varNb);

        /// <summary>
        /// Same shape as get_IsDate with a separate DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743891)]
        bool get_IsTime([In] int varNb);

        /// <summary>
        /// SubsetSplitSpreadsheetEx with the bools Exact and ExactN inserted after CopyFormatting
        /// and before the two out spreadsheets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743892)]
        void SubsetSplitSpreadsheetEnh([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [In] bool CopyFormatting, [In] bool Exact, [In] bool ExactN, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// Turns a variable-list string into a VARIANT. The result uses the same VARIANT marshaling
        /// as the Variables parameters elsewhere, so it can be handed to them as is; whether the
        /// server accepts it there is the server's decision.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743893)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ParseVariableList([In, MarshalAs(UnmanagedType.BStr)] string Vars);

        /// <summary>
        /// Returns an InputSpreadsheet and also fills two out VARIANTs. startingCodeValue is the
        /// first integer code the caller asks for, and flags is an enum passed as its integer
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743894)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InputSpreadsheet RecodeToIntegerValues([In] RecodeToIntegerValuesOptions flags, [In, MarshalAs(UnmanagedType.Struct)] object varsToRecode, [In] int startingCodeValue, [MarshalAs(UnmanagedType.Struct)] out object arrayOfNewVariables, [MarshalAs(UnmanagedType.Struct)] out object arrayOfMappingSpreadsheets);

        /// <summary>
        /// Returns a VARIANT whose runtime type the caller must check before converting;
        /// TryGetDateValue reports success separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743895)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DateValue([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Pairs the VARIANT result with a bool, so callers can branch on the flag instead of
        /// inspecting DateValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743896)]
        bool TryGetDateValue([In] int CaseNo, [In] int VarNo, [MarshalAs(UnmanagedType.Struct)] out object DateValue);

        /// <summary>
        /// Setter for the Value property read by get_Value, sharing its DispId. Its position here,
        /// far from the getter, is its vtable slot; moving it beside get_Value would shift every
        /// member declared between them. CellValue is a VARIANT, so numbers and strings both
        /// marshal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
        void set_Value([In] int CaseNo, [In] int VarNo, [In, MarshalAs(UnmanagedType.Struct)] object CellValue);

        /// <summary>
        /// Parameterless; the file location comes from the server object's own state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743906)]
        void Save();

        /// <summary>
        /// Overwrite is a VARIANT whose default is the integer 0, not a bool. The result is a bool;
        /// SaveAsVersion6, SaveAsVersion61 and SaveAsVersion7_11 share this exact shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743907)]
        bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Both parameters are optional VARIANTs without defaults; omitted arguments are sent as
        /// missing values, not as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743908)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName);

        /// <summary>
        /// Parameterless window-level action on the server object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743909)]
        void Activate();

        /// <summary>
        /// Same case-then-variable order as the cell readers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743910)]
        void GoTo([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Parameterless; prints through whatever settings the server holds, including the headers
        /// and footers set by set_PrintHeader and set_PrintFooter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743911)]
        void PrintOut();

        /// <summary>
        /// Copy, CopyWithHeaders, Paste and Cut take no arguments, so they act on the server's
        /// current selection, which SelectAll and the related selection members change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743912)]
        void Copy();

        /// <summary>
        /// Copy variant with its own slot; see Copy for how the selection drives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743913)]
        void CopyWithHeaders();

        /// <summary>
        /// Acts at the server's current position and selection, with no arguments to redirect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743914)]
        void Paste();

        /// <summary>
        /// Last of the four clipboard members; same selection dependency as Copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743915)]
        void Cut();

        /// <summary>
        /// Cells is a VARIANT, so the range can be described by whatever value the server parses; a
        /// Range interface comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743919)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Range([In, MarshalAs(UnmanagedType.Struct)] object Cells);

        /// <summary>
        /// Uses Row and Column names instead of CaseNo and VarNo, but keeps the same
        /// first-then-second order as the cell readers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743921)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Cells([In] int Row, [In] int Column);

        /// <summary>
        /// Returns a Range covering one variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743925)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Variable([In] int VarNo);

        /// <summary>
        /// Returns a Range for one case. Its parameter is named VarNo, but COM passes arguments by
        /// position, so the name has no effect on which case is addressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743926)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Case([In] int VarNo);

        /// <summary>
        /// Order is FirstRow, FirstColumn, LastRow, LastColumn: both start corners first, not a
        /// first/last pair per dimension. Swapping to row, row, column, column compiles and selects
        /// a different block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_CellsRange([In] int FirstRow, [In] int FirstColumn, [In] int LastRow, [In] int LastColumn);

        /// <summary>
        /// Var is a VARIANT, so a variable may be addressed by number or name without a separate
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743931)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_VariableHeaderCell([In, MarshalAs(UnmanagedType.Struct)] object Var);

        /// <summary>
        /// FromVar and ToVar are both VARIANTs like get_VariableHeaderCell's Var.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743932)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_VariableHeader([In, MarshalAs(UnmanagedType.Struct)] object FromVar, [In, MarshalAs(UnmanagedType.Struct)] object ToVar);

        /// <summary>
        /// Adds FromRow and ToRow as VARIANTs to the header range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743933)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_VariableHeaderEx([In, MarshalAs(UnmanagedType.Struct)] object FromVar, [In, MarshalAs(UnmanagedType.Struct)] object ToVar, [In, MarshalAs(UnmanagedType.Struct)] object FromRow, [In, MarshalAs(UnmanagedType.Struct)] object ToRow);

        /// <summary>
        /// Case headers take plain ints, unlike the VARIANT-addressed variable headers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743935)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_CaseHeaderCell([In] int CaseNo);

        /// <summary>
        /// Range over case headers from FromCase to ToCase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743936)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_CaseHeader([In] int FromCase, [In] int ToCase);

        /// <summary>
        /// Adds FromCol and ToCol to get_CaseHeader, mirroring get_VariableHeaderEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743937)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_CaseHeaderEx([In] int FromCase, [In] int ToCase, [In] int FromCol, [In] int ToCol);

        /// <summary>
        /// Start of the setters for the variable properties read near the top; each reuses its
        /// getter's DispId. The value argument comes last, as COM property puts require.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        void set_VariableLongName([In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Writes the enum read by get_VariableType; the value travels as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        void set_VariableType([In] int VarNo, [In] VariableType Type);

        /// <summary>
        /// Writes the length read by get_VariableTypeLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        void set_VariableTypeLength([In] int VarNo, [In] int Length);

        /// <summary>
        /// Writes the format string read by get_VariableFormatString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        void set_VariableFormatString([In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string Format);

        /// <summary>
        /// Writes the missing-data code read by get_VariableMissingData; there is no setter for the
        /// text form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
        void set_VariableMissingData([In] int VarNo, [In] double Value);

        /// <summary>
        /// Width is a double in both directions; the setter directly below shares the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743945)]
        double get_VariableWidth([In] int VarNo);

        /// <summary>
        /// Value-last setter for get_VariableWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743945)]
        void set_VariableWidth([In] int VarNo, [In] double Width);

        /// <summary>
        /// Keyed by a double, matching get_TextLabel. Description defaults to an empty BSTR when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743947)]
        void SetTextLabel([In] int VarNo, [In] double NumericValue, [In, MarshalAs(UnmanagedType.BStr)] string TextLabel, [In, MarshalAs(UnmanagedType.BStr)] string Description = "");

        /// <summary>
        /// Acts on one variable only; other variables' labels are not addressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743948)]
        void RemoveAllLabels([In] int VarNo);

        /// <summary>
        /// Only Name and After are required. The six other VARIANTs are optional without defaults,
        /// so each omitted one reaches the server as a missing value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743949)]
        void AddVariables([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HowMany, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Len, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MissingData, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LongName);

        /// <summary>
        /// Deletes an inclusive-looking From/To span by the names; both are plain ints, so their
        /// order matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743950)]
        void DeleteVariables([In] int From, [In] int To);

        /// <summary>
        /// From, To, After are three ints in that order, shared by CopyVariables, MoveCases and
        /// CopyCases; mixing them up compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743951)]
        void MoveVariables([In] int From, [In] int To, [In] int After);

        /// <summary>
        /// Same argument order as MoveVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743952)]
        void CopyVariables([In] int From, [In] int To, [In] int After);

        /// <summary>
        /// Var is a VARIANT and Lag an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743953)]
        void ShiftVariables([In, MarshalAs(UnmanagedType.Struct)] object Var, [In] int Lag);

        /// <summary>
        /// weightVar defaults to 0 and the quartet to empty BSTRs; the same tail recurs on
        /// ReplaceMD and RankVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743954)]
        void StandardizeVariables([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "", [In] int weightVar = 0);

        /// <summary>
        /// Same parameter shape as StandardizeVariables, reached through a different DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743955)]
        void ReplaceMD([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "", [In] int weightVar = 0);

        /// <summary>
        /// Oldest subset form: no selection-condition flag and no CopyFormatting, unlike
        /// get_SubsetEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743956)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_Subset([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// Three enum defaults pick the rank assignment, tie resolution and rank type when omitted;
        /// weightVar follows the quartet at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743957)]
        void RankVariables([In, MarshalAs(UnmanagedType.Struct)] object Variables, [In] RankAssignment Rank1 = RankAssignment.scRankSmallest, [In] RankTieResolution Ties = RankTieResolution.scRankMean, [In] RankType Type = RankType.scRankRegular, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "", [In] int weightVar = 0);

        /// <summary>
        /// Seven Key/Order/By triples in a fixed layout; only Key1 is required. Each omitted
        /// VARIANT is sent as missing, so a caller sorting on two keys must leave the remaining
        /// triples out rather than passing null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743958)]
        void SortData([In, MarshalAs(UnmanagedType.Struct)] object Key1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key6, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order6, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By6, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key7, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order7, [In, Optional, MarshalAs(UnmanagedType.Struct)] object By7);

        /// <summary>
        /// All three arguments are optional VARIANTs; omitting them sends missing values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743959)]
        void Recalculate([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FirstCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LastCase);

        /// <summary>
        /// Input and AdjustLabels are VARIANTs; AdjustLabels is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743960)]
        void MergeCases([In, MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AdjustLabels);

        /// <summary>
        /// Seven optional VARIANTs follow Input; omitted ones travel as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743961)]
        void MergeVariables([In, MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UnmatchedCases, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VerifyVariables);

        /// <summary>
        /// Input plus an optional Mode VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743962)]
        void MergeTextValues([In, MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode);

        /// <summary>
        /// SelectionModeArray, SelectionStringArray and DestValueArray are separate VARIANTs that a
        /// caller may pass as parallel arrays; nothing in the signature checks their lengths
        /// against each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743963)]
        void Recode([In] int Variable, [In] SpreadsheetRecodeOtherType OtherValueMode, [In, MarshalAs(UnmanagedType.Struct)] object OtherValue, [In, MarshalAs(UnmanagedType.Struct)] object SelectionModeArray, [In, MarshalAs(UnmanagedType.Struct)] object SelectionStringArray, [In, MarshalAs(UnmanagedType.Struct)] object DestValueArray);

        /// <summary>
        /// After comes first, then HowMany.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743964)]
        void AddCases([In] int After, [In] int HowMany);

        /// <summary>
        /// Case counterpart of DeleteVariables with the same From/To order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743965)]
        void DeleteCases([In] int From, [In] int To);

        /// <summary>
        /// Same From, To, After order as MoveVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743966)]
        void MoveCases([In] int From, [In] int To, [In] int After);

        /// <summary>
        /// Same From, To, After order as CopyVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743967)]
        void CopyCases([In] int From, [In] int To, [In] int After);

        /// <summary>
        /// Setter for get_CaseName, sharing its DispId, with the name last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
        void set_CaseName([In] int CaseNo, [In, MarshalAs(UnmanagedType.BStr)] string CaseName);

        /// <summary>
        /// Values is passed by reference but marked [In], so the marshaler copies it to the server
        /// and does not copy changes back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
        void set_CaseValues([In] int CaseNo, [In] ref Array Values);

        /// <summary>
        /// Acts on every case's name at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743973)]
        void DeleteAllCaseNames();

        /// <summary>
        /// This and the next two change the server's selection, which the parameterless clipboard
        /// members act on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743974)]
        void SelectAll();

        /// <summary>
        /// Selection change, like SelectAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743975)]
        void SelectCaseNamesOnly();

        /// <summary>
        /// Selection change, like SelectAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743976)]
        void SelectVariableNamesOnly();

        /// <summary>
        /// Clears the marked flags that get_CaseMarked reads and set_CaseMarked writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743978)]
        void UnMarkAll();

        /// <summary>
        /// Parameterized by an enum; shares its DispId with set_DisplayAttribute directly below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743979)]
        bool get_DisplayAttribute([In] SpreadsheetDisplayType Attribute);

        /// <summary>
        /// The bool value is last, as required for a COM property put.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743979)]
        void set_DisplayAttribute([In] SpreadsheetDisplayType Attribute, [In] bool display);

        /// <summary>
        /// Returns a GridBorder interface for the given index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743981)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GridBorder get_Gridline([In] int Index);

        /// <summary>
        /// Layout is chosen by name only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743982)]
        void ApplyLayout([In, MarshalAs(UnmanagedType.BStr)] string LayoutName);

        /// <summary>
        /// Parameterless; AutoFitVariables is the variable-side counterpart with options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743985)]
        void AutoFitCase();

        /// <summary>
        /// Whole-table SAFEARRAY; set_Data shares the DispId. VData (per variable) and CData (per
        /// case) below follow the same get/set pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743986)]
        Array get_Data();

        /// <summary>
        /// [In] ref again: the array goes to the server and is not marshaled back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743986)]
        void set_Data([In] ref Array Array);

        /// <summary>
        /// Per-variable SAFEARRAY read; get_VDataWithoutMD has the same signature with its own
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743988)]
        Array get_VData([In] int VarNo);

        /// <summary>
        /// Vector is [In] ref, so server-side changes are not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743988)]
        void set_VData([In] int VarNo, [In] ref Array Vector);

        /// <summary>
        /// Cases come first, then variables, matching the case-then-variable order used elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743990)]
        void SetSize([In] int CaseAmount, [In] int VariableAmount);

        /// <summary>
        /// Per-case SAFEARRAY; get_CaseValues covers the same case through a different DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743991)]
        Array get_CData([In] int CaseNo);

        /// <summary>
        /// [In] ref setter for get_CData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743991)]
        void set_CData([In] int CaseNo, [In] ref Array Vector);

        /// <summary>
        /// Takes a file name; RunEvent takes no arguments and so relies on whatever the server
        /// holds at that point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743997)]
        void AddEvent([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Parameterless; see AddEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743999)]
        void RunEvent();

        /// <summary>
        /// Returns the table content as a VARIANT in the requested FileFormat; callers must check
        /// the VARIANT's runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ContentData([In] FileFormat FileFormat);

        /// <summary>
        /// Takes a length alongside the variable number, like set_VariableTypeLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744003)]
        void VariableSetTextType([In] int VarNo, [In] int Length);

        /// <summary>
        /// Returns IDispatch rather than a typed interface, so the result is late-bound unless
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744004)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_MappedSubset([In, MarshalAs(UnmanagedType.Struct)] object Vars);

        /// <summary>
        /// LastRow and LastColumn default to 0 while FirstRow and FirstColumn default to 1;
        /// Separator is an int whose default is taken as written. The bool result reports the
        /// outcome, and failures may also arrive as COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744005)]
        bool ExportText([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] int Separator = 9, [In] bool UseTextLabels = true, [In] bool CaseNamesToFirstColumn = false, [In] bool VariableNamesToFirstRow = false, [In] bool OverWriteFile = true);

        /// <summary>
        /// Like ExportText without Separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744006)]
        bool ExportXLS([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] bool UseTextLabels = true, [In] bool CaseNamesToFirstColumn = false, [In] bool VariableNamesToFirstRow = false, [In] bool OverWriteFile = true);

        /// <summary>
        /// ExportFormatting is inserted before OverWriteFile, so a positional call written for
        /// ExportXLS passes its last bool into ExportFormatting here, leaving OverWriteFile at its
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744007)]
        bool ExportXLS2([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] bool UseTextLabels = true, [In] bool CaseNamesToFirstColumn = false, [In] bool VariableNamesToFirstRow = false, [In] bool ExportFormatting = false, [In] bool OverWriteFile = true);

        /// <summary>
        /// VariableLongNames is inserted before ExportFormatting, shifting both later bools
        /// relative to ExportXLS2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744008)]
        bool ExportXLSEx([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] bool UseTextLabels = true, [In] bool CaseNamesToFirstColumn = false, [In] bool VariableNamesToFirstRow = false, [In] bool VariableLongNames = false, [In] bool ExportFormatting = false, [In] bool OverWriteFile = true);

        /// <summary>
        /// Shorter export signature: no case-name or variable-name header flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744009)]
        bool ExportXML([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] bool UseTextLabels = true, [In] bool OverWriteFile = true);

        /// <summary>
        /// Hidden member taking an int Option and two VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744010), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CopyData([In] int Option, [In, MarshalAs(UnmanagedType.Struct)] object Data, [In, MarshalAs(UnmanagedType.Struct)] object Data2);

        /// <summary>
        /// Four ints select the block (StartCase, StartVar, EndCase, EndVar), and BufferSize bounds
        /// Buffer, which is passed as a ref to its first byte. Unlike GetRawCase, Buffer is marked
        /// [In] only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744011), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CopyRawData([In] int StartCase, [In] int StartVar, [In] int EndCase, [In] int EndVar, [In] int BufferSize, [In] ref byte Buffer);

        /// <summary>
        /// LabelOrValue is a VARIANT, so one member covers removing by label text or by numeric
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744012)]
        void RemoveTextLabel([In] int VarNo, [In, MarshalAs(UnmanagedType.Struct)] object LabelOrValue);

        /// <summary>
        /// sep defaults to ";" and opt to the enum's IgnoreFormula member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744013)]
        void Transform([In, MarshalAs(UnmanagedType.Struct)] object Formulas, [In, MarshalAs(UnmanagedType.BStr)] string sep = ";", [In] SpreadSheetTransformOption opt = SpreadSheetTransformOption.scIgnoreFormula);

        /// <summary>
        /// Hidden; an int Option and two VARIANT payloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744014), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SewssOpt([In] int Option, [In, MarshalAs(UnmanagedType.Struct)] object Data1, [In, MarshalAs(UnmanagedType.Struct)] object Data2);

        /// <summary>
        /// Hidden import taking a FileFormat enum and a VARIANT payload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744016), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ImportData([In] FileFormat FileFormat, [In, MarshalAs(UnmanagedType.Struct)] object Data);

        /// <summary>
        /// Hidden; Password defaults to an empty BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744018), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Protect([In] bool bProtect, [In, MarshalAs(UnmanagedType.BStr)] string Password = "");

        /// <summary>
        /// Returns a new _Spreadsheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744019)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet DeleteCasesWithMissingData([In, MarshalAs(UnmanagedType.Struct)] object VarList);

        /// <summary>
        /// ident is in/out, tvm goes in and tvmold comes out, so the caller receives whatever
        /// manager the server returns in tvmold and can pass it back through a later call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744020)]
        void SetTextValuesManager([In, Out] ref int ident, [In, MarshalAs(UnmanagedType.Interface)] TextValuesManager tvm, [MarshalAs(UnmanagedType.Interface)] out TextValuesManager tvmold);

        /// <summary>
        /// Same shape as get_VData with its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744023)]
        Array get_VDataWithoutMD([In] int VarNo);

        /// <summary>
        /// Transform's sep default plus a second option enum and two trailing bools defaulting to
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744024)]
        void TransformWithExtraOptions([In, MarshalAs(UnmanagedType.Struct)] object Formulas, [In, MarshalAs(UnmanagedType.BStr)] string sep = ";", [In] SpreadSheetTransformOptionII opt = SpreadSheetTransformOptionII.scIgnoreFormulaII, [In] bool bCalculateAll = false, [In] bool bReplaceFormula = false);

        /// <summary>
        /// Order is Left, right, Top, bottom, not left-top-right-bottom. All four are ints, so a
        /// misordered call compiles; GetMargins uses the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744026)]
        void SetMargins([In] int Left, [In] int right, [In] int Top, [In] int bottom);

        /// <summary>
        /// Outs in the same Left, right, Top, bottom order as SetMargins.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744027)]
        void GetMargins(out int Left, out int right, out int Top, out int bottom);

        /// <summary>
        /// Day, month and year variables are separate VARIANTs; fmtStr defaults to an empty BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744028)]
        void NumericDateOperation([In, MarshalAs(UnmanagedType.Struct)] object varOfInterest, [In, MarshalAs(UnmanagedType.Struct)] object dayVar, [In, MarshalAs(UnmanagedType.Struct)] object monthVar, [In, MarshalAs(UnmanagedType.Struct)] object yearVar, [In] DateOperationDateMethod dateMethod, [In, MarshalAs(UnmanagedType.BStr)] string fmtStr = "");

        /// <summary>
        /// srcVar and destVar are VARIANTs; formatStr and both mode enums are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744029)]
        void TextDateOperation([In, MarshalAs(UnmanagedType.Struct)] object srcVar, [In, MarshalAs(UnmanagedType.Struct)] object destVar, [In, MarshalAs(UnmanagedType.BStr)] string formatStr, [In] DateOperationTransformMode transformMode, [In] DateOperationUsageMode labelUsageMode);

        /// <summary>
        /// Input, mergeType, keys1 and keys2 are required. Everything after has defaults, including
        /// two full selection quartets, suffixed 1 and 2, each in include-expression, include-list,
        /// exclude-expression, exclude-list order. MergeVariablesVerifySort has the identical
        /// signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744030)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesEx([In, MarshalAs(UnmanagedType.Struct)] object Input, [In] SpreadsheetType1 mergeType, [In, MarshalAs(UnmanagedType.Struct)] object keys1, [In, MarshalAs(UnmanagedType.Struct)] object keys2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile, [In, Optional, DefaultParameterValue(false)] bool bOverwrite, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2, [In, Optional, DefaultParameterValue(false)] bool applySelCond1, [In, Optional, DefaultParameterValue(false)] bool applySelCond2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2, [In] bool bCopyFormatting1 = false, [In] bool bCopyFormatting2 = false);

        /// <summary>
        /// destVarOrInsertAfter is one int whose reading depends on createNewVariable (default
        /// true). prefix and Separator default to empty BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744033)]
        void ConcatenateVariables([In, MarshalAs(UnmanagedType.Struct)] object VarList, [In] int destVarOrInsertAfter, [In, Optional, DefaultParameterValue(true)] bool createNewVariable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextOperationFlags, [In, MarshalAs(UnmanagedType.BStr)] string prefix = "", [In, MarshalAs(UnmanagedType.BStr)] string Separator = "");

        /// <summary>
        /// TransformWithExtraOptions with bAllowCreateNewVariables appended, defaulting to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744034)]
        void TransformWithExtraOptions2([In, MarshalAs(UnmanagedType.Struct)] object Formulas, [In, MarshalAs(UnmanagedType.BStr)] string sep = ";", [In] SpreadSheetTransformOptionII opt = SpreadSheetTransformOptionII.scIgnoreFormulaII, [In] bool bCalculateAll = false, [In] bool bReplaceFormula = false, [In] bool bAllowCreateNewVariables = false);

        /// <summary>
        /// Height and Width default to true and ExpandOnly to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744037)]
        void AutoFitVariables([In] bool Height = true, [In] bool Width = true, [In] bool ExpandOnly = false);

        /// <summary>
        /// Groups and NewValues are VARIANTs that a caller may pass as matching arrays; the
        /// signature does not check their lengths.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744038)]
        void RecodeGroups([In] int sourceVariable, [In] int destVariable, [In, MarshalAs(UnmanagedType.Struct)] object Groups, [In, MarshalAs(UnmanagedType.Struct)] object NewValues);

        /// <summary>
        /// Keyed by placement; set_PrintHeader shares the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744039)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintHeader([In] PrintHeaderPlacement Placement);

        /// <summary>
        /// Value-last setter for get_PrintHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744039)]
        void set_PrintHeader([In] PrintHeaderPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Footer counterpart of get_PrintHeader, keyed by PrintFooterPlacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744041)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintFooter([In] PrintFooterPlacement Placement);

        /// <summary>
        /// Value-last setter for get_PrintFooter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744041)]
        void set_PrintFooter([In] PrintFooterPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Variables, Direction and By default to the integer 0 inside VARIANTs. MakeNewSpreadsheet
        /// defaults to false and CopyFormatting to true, the opposite of the CopyFormatting default
        /// on most subset members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744043)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet SortDataEx([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Variables, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Direction, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object By, [In] bool MakeNewSpreadsheet = false, [In] bool CopyFormatting = true);

        /// <summary>
        /// OverWriteFile defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744044)]
        bool SaveAsPDF([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool OverWriteFile = true);

        /// <summary>
        /// Setters for the per-case and per-variable flags read earlier, each sharing its getter's
        /// DispId, with the value last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)]
        void set_VariableExcluded([In] int VarNumber, [In] bool Excluded);

        /// <summary>
        /// Writes the marker read by get_CaseMarkerType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)]
        void set_CaseMarkerType([In] int CaseNumber, [In] PlotMarkerType Marker);

        /// <summary>
        /// Writes the int color read by get_CaseColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)]
        void set_CaseColor([In] int CaseNumber, [In] int Color);

        /// <summary>
        /// Writes the flag read by get_CaseExcluded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)]
        void set_CaseExcluded([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Writes the flag read by get_CaseHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)]
        void set_CaseHidden([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Writes the flag read by get_CaseMarked; UnMarkAll clears these in bulk.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)]
        void set_CaseMarked([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Writes the flag read by get_LabelCase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)]
        void set_LabelCase([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Per-variable flag; its setter directly below shares the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744054)]
        bool get_CaseStateVar([In] int VarNumber);

        /// <summary>
        /// Value-last setter for get_CaseStateVar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744054)]
        void set_CaseStateVar([In] int VarNumber, [In] bool b);

        /// <summary>
        /// Both bounds are optional VARIANTs; omitted ones travel as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744056)]
        void ClearCaseStates([In, Optional, MarshalAs(UnmanagedType.Struct)] object FromCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToCase);

        /// <summary>
        /// VarNumber is an optional VARIANT between the required case number and, on the setter,
        /// the value. Returns a StaCaseState interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744057)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StaCaseState get_CaseState([In] int CaseNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VarNumber);

        /// <summary>
        /// Because VarNumber is optional but cs is required and last, C# callers must pass
        /// VarNumber positionally or name cs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744057)]
        void set_CaseState([In] int CaseNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VarNumber, [In, MarshalAs(UnmanagedType.Interface)] StaCaseState cs);

        /// <summary>
        /// Every parameter has a default or is optional; leading bools default to false, true and
        /// true, and the seven VARIANTs travel as missing when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744059)]
        void ColorByCategory([In, Optional, DefaultParameterValue(false)] bool bShowDialog, [In, Optional, DefaultParameterValue(true)] bool bSetColor, [In, Optional, DefaultParameterValue(true)] bool bSetMarker, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CatVarNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TypeOfCategory, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryData1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryData2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CaseStateVarNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColorPalette, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MarkerPalette);

        /// <summary>
        /// Input defaults to 0 in a VARIANT, and the two unmatched options default to filling with
        /// missing data. MatchVariables and OutputVariables, in pairs 1 and 2, default to 0,
        /// followed by two selection quartets and four bools before CreateSpreadsheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744060)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatching([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool DropMultiples1 = false, [In] bool DropMultiples2 = false, [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Concatenate form: one Unmatched option rather than two, followed by the same dual
        /// quartet and CopyFormatting pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744061)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesConcatenate([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 Unmatched, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// OutputVariables1 and OutputVariables2 default to empty strings inside VARIANTs, whereas
        /// the matching and concatenate forms default them to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744062)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesCartesian([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Recode defaults to the ConcatenateText2 enum member; CopyFormatting defaults to false
        /// and CreateSpreadsheet to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744063)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeTextLabels([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType5.scMergeConcatenateText2)] SpreadsheetType5 Recode, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In] bool CopyFormatting = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// MatchByVarName sits between the second quartet and the CopyFormatting flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744064)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeCasesEx([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType4.scMergeAdjustText)] SpreadsheetType4 Recode, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool MatchByVarName = false, [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Maps a name to the int that the VarNo parameters throughout this interface take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744066)]
        int VariableNumber([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Block read by start and count for both dimensions; LabelsAsText defaults to true, and
        /// the result is a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744067)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData([In] int StartCase, [In] int nbCases, [In] int StartVar, [In] int nbVars, [In] bool LabelsAsText = true);

        /// <summary>
        /// Writes a VARIANT block starting at StartCase, StartVar; its extent comes from Data
        /// itself, since no counts are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744068)]
        void SetData([In] int StartCase, [In] int StartVar, [In, MarshalAs(UnmanagedType.Struct)] object Data);

        /// <summary>
        /// This and the next three exports share one signature: Variables defaults to -1 inside a
        /// VARIANT, then two selection-file names, four selection strings and OverWriteFile. Here
        /// the selection strings are named IncludeExpr, IncludeCases, ExcludeExpr, ExcludeCases, in
        /// the usual order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744070)]
        bool ExportSAS([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "", [In] bool OverWriteFile = true);

        /// <summary>
        /// Same signature as ExportSAS, reached through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744071)]
        bool ExportSPSS([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "", [In] bool OverWriteFile = true);

        /// <summary>
        /// Same signature as ExportSAS, reached through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744072)]
        bool ExportJMP([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "", [In] bool OverWriteFile = true);

        /// <summary>
        /// Same signature as ExportSAS, reached through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744073)]
        bool ExportMTW([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables, [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "", [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "", [In] bool OverWriteFile = true);

        /// <summary>
        /// Parameter-for-parameter the same as MergeVariablesEx; only the DispId and slot differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744074)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesVerifySort([In, MarshalAs(UnmanagedType.Struct)] object Input, [In] SpreadsheetType1 mergeType, [In, MarshalAs(UnmanagedType.Struct)] object keys1, [In, MarshalAs(UnmanagedType.Struct)] object keys2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile, [In, Optional, DefaultParameterValue(false)] bool bOverwrite, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2, [In, Optional, DefaultParameterValue(false)] bool applySelCond1, [In, Optional, DefaultParameterValue(false)] bool applySelCond2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2, [In] bool bCopyFormatting1 = false, [In] bool bCopyFormatting2 = false);

        /// <summary>
        /// Portrait and Overwrite both default to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744075)]
        bool SaveAsPDFEx([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Portrait = true, [In] bool Overwrite = true);

        /// <summary>
        /// Password and LockFlags are both required; Unlock takes only the password.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744076)]
        void Lock([In, MarshalAs(UnmanagedType.BStr)] string Password, [In] SpreadsheetLockType LockFlags);

        /// <summary>
        /// Counterpart to Lock, taking the password alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744077)]
        void Unlock([In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Returns log entries as one BSTR rather than an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744085)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLogEntries([In] int FirstIndex, [In] int Count);

        /// <summary>
        /// iFirstEntry defaults to 1 and iLastEntry to 0, the same pattern as the export row
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744086)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ExportLog([In] int iFirstEntry = 1, [In] int iLastEntry = 0);

        /// <summary>
        /// Height is a double; the setter below shares the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744087)]
        double get_CaseHeight([In] int CaseNo);

        /// <summary>
        /// The value parameter is named Width, but it is the value that get_CaseHeight returns,
        /// passed last as COM requires.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744087)]
        void set_CaseHeight([In] int CaseNo, [In] double Width);

        /// <summary>
        /// MergeVariablesEx with bVerifySorted and bPreserveOrder appended, both defaulting to
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744089)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesPO([In, MarshalAs(UnmanagedType.Struct)] object Input, [In] SpreadsheetType1 mergeType, [In, MarshalAs(UnmanagedType.Struct)] object keys1, [In, MarshalAs(UnmanagedType.Struct)] object keys2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile, [In, Optional, DefaultParameterValue(false)] bool bOverwrite, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1, [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2, [In, Optional, DefaultParameterValue(false)] bool applySelCond1, [In, Optional, DefaultParameterValue(false)] bool applySelCond2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2, [In] bool bCopyFormatting1 = false, [In] bool bCopyFormatting2 = false, [In] bool bVerifySorted = false, [In] bool bPreserveOrder = false);

        /// <summary>
        /// MergeVariablesMatching with four bools inserted before CreateSpreadsheet, so a
        /// positional call written for the shorter form passes its CreateSpreadsheet value into
        /// VerifySorted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744090)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatchingEx([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool DropMultiples1 = false, [In] bool DropMultiples2 = false, [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool VerifySorted = false, [In] bool PreserveOrder = false, [In] bool CurrentIsSorted = false, [In] bool MergeIsSorted = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Per-variable flag with the setter directly below sharing the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744091)]
        bool get_AllowTextLabels([In] int VarNo);

        /// <summary>
        /// Value-last setter for get_AllowTextLabels.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744091)]
        void set_AllowTextLabels([In] int VarNo, [In] bool Allow);

        /// <summary>
        /// Defaults request variable names starting at variable 1 with NumberOfVars -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744093)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVData([In] GetVDataType TypeOfData = GetVDataType.scVDataVariableName, [In] int InitialVar = 1, [In] int NumberOfVars = -1);

        /// <summary>
        /// Width and Length are ints whose defaults are taken as written; the orientation defaults
        /// to landscape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744094)]
        bool SaveAsPDFCustom([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] PDFOrientation Orientation = PDFOrientation.scPDFLandscape, [In] int Width = 2159, [In] int Length = 2794, [In] bool Overwrite = true);

        /// <summary>
        /// Reverse lookup from a case name to the case number that CaseNo parameters take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744095)]
        int get_CaseNameIndex([In, MarshalAs(UnmanagedType.BStr)] string CaseName);

        /// <summary>
        /// Hidden; returns an int and takes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744096), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int PersistInGIT();

        /// <summary>
        /// Returns a VARIANT; Variables is optional and sent as missing when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744097)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object OptimalTextVariableWidths([In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// lengths comes first and Variables last and optional, the reverse of the order in
        /// OptimalTextVariableWidths.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744098)]
        void SetTextVariableWidths([In, MarshalAs(UnmanagedType.Struct)] object lengths, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// Unlike SaveAs, Overwrite here is a bool defaulting to false and Name defaults to an
        /// empty BSTR; a string comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744099)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveCopyAs([In, MarshalAs(UnmanagedType.BStr)] string Name = "", [In] bool Overwrite = false);

        /// <summary>
        /// Hidden; Data is a VARIANT inserted after nInsertAfterVar, with MaskExisting required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744101), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void AddVirtualVariables([In, MarshalAs(UnmanagedType.Struct)] object Data, [In] int nInsertAfterVar, [In] bool MaskExisting);

        /// <summary>
        /// ExportText with UseDisplay, EnglishNumbers and includeHeaderAndInfoBox appended after
        /// OverWriteFile, so ExportText's positional arguments keep their meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744102)]
        bool ExportTextEx([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In] int Separator = 9, [In] bool UseTextLabels = true, [In] bool CaseNamesToFirstColumn = false, [In] bool VariableNamesToFirstRow = false, [In] bool OverWriteFile = true, [In] bool UseDisplay = true, [In] bool EnglishNumbers = false, [In] bool includeHeaderAndInfoBox = true);

        /// <summary>
        /// MergeCasesEx with DropUnMatchVar inserted after MatchByVarName, shifting the
        /// CopyFormatting pair and CreateSpreadsheet for positional callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeCasesEx2([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType4.scMergeAdjustText)] SpreadsheetType4 Recode, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool MatchByVarName = false, [In] bool DropUnMatchVar = false, [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// FirstRow defaults to 1 and LastRow to 0; the four array parameters are optional
        /// VARIANTs. ClearCurrent defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744104)]
        void VerifyData([In, Optional, DefaultParameterValue(1)] int FirstRow, [In, Optional, DefaultParameterValue(0)] int LastRow, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayValidCases, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayValidIf, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayInvalidCases, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayInvalidIf, [In] SpreadsheetVerifyConditions VerifyCondition = SpreadsheetVerifyConditions.scVerifyAllConditions, [In] bool ClearCurrent = true, [In] SpreadsheetVerifyShow VerifyShow = SpreadsheetVerifyShow.scVerifyShowMarked);

        /// <summary>
        /// Every parameter has a default; Width is a double whose default is taken as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744105)]
        void CaseNamesManager([In] int Length = 20, [In] double Width = 1.7999999523162842, [In] CaseNamesTransfer Transfer = CaseNamesTransfer.scTransferFromCase, [In] int Variable = 0, [In] bool TextLabelsOnly = false);

        /// <summary>
        /// Two required ints, the first for columns and the second for rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744106)]
        void MaxHeaders([In] int ColumnRows, [In] int RowColumns);

        /// <summary>
        /// Hidden per-variable flag read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744108), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool get_IsVirtualVariable([In] int VarNo);

        /// <summary>
        /// Hidden per-variable flag read, same shape as get_IsVirtualVariable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744109), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool get_IsVariableLengthText([In] int VarNo);

        /// <summary>
        /// Hidden; takes an IStringTable interface plus two VARIANTs that a caller may pass as
        /// lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744110), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetStringTable([In, MarshalAs(UnmanagedType.Interface)] IStringTable p, [In, MarshalAs(UnmanagedType.Struct)] object variableLenTextVarNumbers, [In, MarshalAs(UnmanagedType.Struct)] object virtualLengths);

        /// <summary>
        /// Returns a _Spreadsheet, whereas Clone at the end of the interface returns a DBTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744111)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet CloneVirtual();

        /// <summary>
        /// Four optional out VARIANTs carry the error text, variables used and error positions; C#
        /// still requires a variable for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744112)]
        bool IsValidFormula([In, MarshalAs(UnmanagedType.BStr)] string formula, [Optional, MarshalAs(UnmanagedType.Struct)] out object errorMsg, [Optional, MarshalAs(UnmanagedType.Struct)] out object varsInUse, [Optional, MarshalAs(UnmanagedType.Struct)] out object errPosBegin, [Optional, MarshalAs(UnmanagedType.Struct)] out object errPosEnd);

        /// <summary>
        /// Hidden; the four range bounds default to -1 and the rest are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744113), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool Log([In] int category, [In] int Action, [In] bool allow_cancel, [In, MarshalAs(UnmanagedType.BStr)] string old_val, [In, MarshalAs(UnmanagedType.BStr)] string new_val, [In, MarshalAs(UnmanagedType.BStr)] string misc, [In, MarshalAs(UnmanagedType.BStr)] string Reason, [In] int FirstCase = -1, [In] int firstVar = -1, [In] int LastCase = -1, [In] int lastVar = -1);

        /// <summary>
        /// Same signature as SaveAs, including the VARIANT Overwrite defaulting to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744114)]
        bool SaveAsVersion6([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Same signature as SaveAs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744115)]
        bool SaveAsVersion61([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Same signature as SaveAs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744116)]
        bool SaveAsVersion7_11([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// GetData with an options enum in place of the LabelsAsText bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744117)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData2([In] int StartCase, [In] int nbCases, [In] int StartVar, [In] int nbVars, [In] GetDataOptions flags = GetDataOptions.scGetDataDefault);

        /// <summary>
        /// Returns a bool, and RecordedMacro comes back as a BSTR out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744118)]
        bool ShowVariableSpecsDialog([In] int VarNo, [In] bool bForRecording, [MarshalAs(UnmanagedType.BStr)] out string RecordedMacro);

        /// <summary>
        /// TextEncoding is an int whose default is taken as written. Separators are strings here
        /// ("\r\n" and "\t") instead of an int, and CaseNamesToFirstColumn and
        /// VariableNamesToFirstRow default to true, the opposite of ExportText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744119)]
        bool ExportTextEnh([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TextEncoding = 1, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In, MarshalAs(UnmanagedType.BStr)] string RowSeparator = "\r\n", [In, MarshalAs(UnmanagedType.BStr)] string ColSeparator = "\t", [In] bool CaseNamesToFirstColumn = true, [In] bool VariableNamesToFirstRow = true, [In] bool includeHeaderAndInfoBox = false, [In] bool UseLongVariableNames = true, [In] bool UseTextLabels = true, [In] bool UseDisplay = true, [In] bool EnglishNumbers = true, [In] bool OverWriteFile = true);

        /// <summary>
        /// Vars and types are required VARIANTs that a caller may pass as matching lists; lengths
        /// is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744120)]
        void SetVariableTypes([In, MarshalAs(UnmanagedType.Struct)] object Vars, [In, MarshalAs(UnmanagedType.Struct)] object types, [In, Optional, MarshalAs(UnmanagedType.Struct)] object lengths);

        /// <summary>
        /// Hidden; SheetName is an optional string with no default, so an omitted argument sends a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744121), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool AppendXLSX([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(1)] int FirstRow, [In, Optional, DefaultParameterValue(0)] int LastRow, [In, Optional, DefaultParameterValue(1)] int FirstColumn, [In, Optional, DefaultParameterValue(0)] int LastColumn, [In, Optional, DefaultParameterValue(true)] bool UseTextLabels, [In, Optional, DefaultParameterValue(false)] bool CaseNamesToFirstColumn, [In, Optional, DefaultParameterValue(false)] bool VariableNamesToFirstRow, [In, Optional, DefaultParameterValue(false)] bool VariableLongNames, [In, Optional, DefaultParameterValue(false)] bool ExportFormatting, [In, Optional, DefaultParameterValue(true)] bool Append, [In, Optional, MarshalAs(UnmanagedType.BStr)] string SheetName);

        /// <summary>
        /// MergeVariablesMatchingEx with MatchLikeSQL inserted after MatchBy, so every later
        /// positional argument moves one slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744122)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatchingEx2([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input, [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy, [In, Optional, DefaultParameterValue(false)] bool MatchLikeSQL, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "", [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "", [In] bool DropMultiples1 = false, [In] bool DropMultiples2 = false, [In] bool CopyFormatting1 = false, [In] bool CopyFormatting2 = false, [In] bool VerifySorted = false, [In] bool PreserveOrder = false, [In] bool CurrentIsSorted = false, [In] bool MergeIsSorted = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Two required BSTRs and no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744123)]
        void SaveToEnterprise([In, MarshalAs(UnmanagedType.BStr)] string AuditLogReason, [In, MarshalAs(UnmanagedType.BStr)] string Comment);

        /// <summary>
        /// ExportTextEnh with one extra bool inserted before OverWriteFile, so ExportTextEnh's
        /// final positional argument lands on that bool here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744124)]
        bool ExportTextEnhEx([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TextEncoding = 1, [In] int FirstRow = 1, [In] int LastRow = 0, [In] int FirstColumn = 1, [In] int LastColumn = 0, [In, MarshalAs(UnmanagedType.BStr)] string RowSeparator = "\r\n", [In, MarshalAs(UnmanagedType.BStr)] string ColSeparator = "\t", [In] bool CaseNamesToFirstColumn = true, [In] bool VariableNamesToFirstRow = true, [In] bool includeHeaderAndInfoBox = false, [In] bool UseLongVariableNames = true, [In] bool UseTextLabels = true, [In] bool UseDisplay = true, [In] bool EnglishNumbers = true, [In] bool LikeExcel = true, [In] bool OverWriteFile = true);

        /// <summary>
        /// Takes the other object as IDispatch; Options defaults to the enum's expropriate-all
        /// member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744125)]
        void ExpropriateStaSpreadsheet([In, MarshalAs(UnmanagedType.IDispatch)] object staSpreadsheet, [In] ExpropriateSpreadsheetOptions Options = ExpropriateSpreadsheetOptions.scExpropriateAll);

        /// <summary>
        /// Takes another _Spreadsheet interface; both objects are involved in the one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744126)]
        void Swap([In, MarshalAs(UnmanagedType.Interface)] _Spreadsheet ss);

        /// <summary>
        /// SingleCase defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744127)]
        bool get_IsEmpty([In] bool SingleCase = true);

        /// <summary>
        /// Parameterless; RunQuery is its sibling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744145)]
        void EditQuery();

        /// <summary>
        /// Parameterless.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744146)]
        void RunQuery();

        /// <summary>
        /// Returns a DBTable, the coclass-level type, unlike CloneVirtual, which returns a
        /// _Spreadsheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744147)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DBTable Clone();

        /// <summary>
        /// Parameterless; UpdateBatch and CancelBatch take an AffectRecords int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744156)]
        void Update();

        /// <summary>
        /// AffectRecords defaults to 3, which is what an omitted argument sends.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744157)]
        void UpdateBatch([In] int AffectRecords = 3);

        /// <summary>
        /// Parameterless counterpart to Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744158)]
        void CancelUpdate();

        /// <summary>
        /// Same AffectRecords default as UpdateBatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744159)]
        void CancelBatch([In] int AffectRecords = 3);

        /// <summary>
        /// bBeginTransaction defaults to true, and varsForUpdate is an optional VARIANT sent as
        /// missing when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744162)]
        void BeginUpdate([In, Optional, DefaultParameterValue(true)] bool bBeginTransaction, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varsForUpdate);

        /// <summary>
        /// bCommitTransaction defaults to true, so calling BeginUpdate and EndUpdate with no
        /// arguments passes true for both transaction flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610744163)]
        void EndUpdate([In] bool bCommitTransaction = true);
    }
}
