/*
 * Declares the managed, early-bound view of a COM dual interface for reading a spreadsheet's
 * variables, cases, values, text labels and case states, and for asking it to build derived
 * spreadsheets by subsetting, sampling, splitting, filtering, recoding and replacing missing data.
 * The interface is ComImport and has no InterfaceType attribute, so it defaults to dual. Direct
 * calls therefore go through vtable slots given by declaration order, while each DispId serves
 * late-bound IDispatch callers. Reordering, inserting or removing a member shifts every later
 * slot. Most members take a case number, a variable number or both, and return scalars, BSTR
 * strings, VARIANTs or SAFEARRAYs. The derived-data members return _Spreadsheet or
 * InputSpreadsheet interfaces, which callers can query again through this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// The flags mark the interface as hidden from type browsers, dual (vtable plus IDispatch) and
    /// dispatchable. The Guid is the interface ID the runtime uses in QueryInterface when a COM
    /// object is cast to this type, so it must not change.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A005-3D45-11D4-9FF4-00C04FA0D540")]
    public interface InputSpreadsheet
    {
        /// <summary>
        /// DispId 0 is the COM default member, so a late-bound caller that evaluates the object
        /// itself without naming a member gets this string. The BStr return attribute makes the
        /// runtime convert the native BSTR to a managed string and free the BSTR.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0)] get; }

        /// <summary>
        /// Hidden from type browsers. The object comes back as a raw IUnknown pointer wrapped in an
        /// RCW, so callers must cast or query it themselves. Assign is passed by value as an
        /// unsigned 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743809)]
        void Moniker([In] uint Assign, [MarshalAs(UnmanagedType.IUnknown)] out object Object);

        /// <summary>
        /// Hidden accessor that returns the Workbook as an interface pointer. The runtime wraps it,
        /// and the wrapper keeps the native object alive until it is collected or released.
        /// </summary>
        [DispId(1610743810)]
        Workbook Workbook { [MethodImpl(MethodImplOptions.InternalCall)][TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743810)] get; }

        /// <summary>
        /// Hidden. Returns two BSTR strings through out parameters instead of a return value, so
        /// both must be received even if only one is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void WorkbookInfo([MarshalAs(UnmanagedType.BStr)] out string WorkbookObject, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        /// <summary>
        /// Read-only count. Together with NumberOfCases it bounds the VarNo and CaseNo arguments
        /// taken by the accessors below; the index base is not set by this declaration.
        /// </summary>
        [DispId(1610743812)]
        int NumberOfVariables { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)] get; }

        [DispId(1610743813)]
        int NumberOfCases { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)] get; }

        /// <summary>
        /// Read-only integer that exists alongside get_CaseName; the declaration gives no unit for
        /// it.
        /// </summary>
        [DispId(1610743814)]
        int CaseNameLength { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743814)] get; }

        /// <summary>
        /// IndexerName makes the accessor compile as get_VariableName with this DispId. C# callers
        /// write sheet[varNo], while COM and late-bound callers see it as the VariableName
        /// property.
        /// </summary>
        [DispId(1610743815)]
        [IndexerName("VariableName")]
        string this[[In] int VarNo] { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743815)][return: MarshalAs(UnmanagedType.BStr)] get; }

        
        /// <summary>
        /// SpecialName marks this and the other get_ methods as property-style accessors. Here they
        /// are declared only as methods with no property around them, so C# callers invoke them by
        /// their method names with arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableLongName([In] int VarNo);

        /// <summary>
        /// Returns the VariableType enum, which crosses the boundary as a 32-bit integer, so both
        /// sides must agree on its member values.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        VariableType get_VariableType([In] int VarNo);

        /// <summary>
        /// Integer per variable, read next to get_VariableType for the same VarNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743818)]
        int get_VariableTypeLength([In] int VarNo);

        /// <summary>
        /// Returns the variable's format string as a BSTR converted to a managed string. The same
        /// kind of string can be passed to get_TextEx to format a single cell.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableFormatString([In] int VarNo);

        /// <summary>
        /// Returns a double for the variable. get_MissingData below answers per cell whether a
        /// value is missing, so callers don't need to compare against this number themselves.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        double get_VariableMissingData([In] int VarNo);

        /// <summary>
        /// Text counterpart of get_VariableMissingData for the same variable.
        /// </summary>
        [DispId(1610743821)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableMissingDataText([In] int VarNo);

        /// <summary>
        /// Per-cell flag. Note the argument order: CaseNo comes first, then VarNo, as in get_Value
        /// and get_Text.
        /// </summary>
        [SpecialName]
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_MissingData([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Per-case boolean keyed only by CaseNo. SelectedCase and SelectedCaseWithWeights below
        /// also report selection for a case but return more data.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        bool get_CaseQualified([In] int CaseNo);

        /// <summary>
        /// Count per variable. VariableTextLabels returns all labels of a variable at once, which
        /// avoids one cross-boundary call per label.
        /// </summary>
        [DispId(1610743824)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_NumberOfTextLabels([In] int VarNo);

        /// <summary>
        /// Looks a label up by the numeric double value, so the caller must pass the exact value as
        /// stored. Floating-point rounding on the managed side can produce a value that is not the
        /// one stored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743825)]
        string get_TextLabel([In] int VarNo, [In] double Value);

        /// <summary>
        /// Same lookup key as get_TextLabel (variable plus numeric value) but returns the
        /// description string.
        /// </summary>
        [SpecialName]
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextLabelDescription([In] int VarNo, [In] double Value);

        /// <summary>
        /// Reverse lookup from label text to value. The result is a VARIANT, so its managed type
        /// depends on what the server puts in it. CaseInsensitive defaults to true when a C# caller
        /// omits it.
        /// </summary>
        [DispId(1610743827)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_TextLabelValue([In] int VarNo, [In][MarshalAs(UnmanagedType.BStr)] string Label, [In] bool CaseInsensitive = true);

        /// <summary>
        /// Fills three out SAFEARRAYs, one each for values, labels and descriptions, for the given
        /// variable. Callers index them as System.Array and cast the elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        void VariableTextLabels([In] int VarNo, out Array Values, out Array Labels, out Array Descriptions);

        [DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_CaseName([In] int CaseNo);

        /// <summary>
        /// Returns a whole case as a SAFEARRAY in one call. Reading a row this way costs one
        /// boundary crossing instead of one per variable with get_Value.
        /// </summary>
        [SpecialName]
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array get_CaseValues([In] int CaseNo);
        
        /// <summary>
        /// Like get_CaseValues, but Vars is a VARIANT, so it can carry whatever variable
        /// specification the server accepts (a list string or an array). ParseVariableList below
        /// returns a VARIANT of the kind these Vars arguments take.
        /// </summary>
        [SpecialName]
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array get_CaseValuesForVars([In] int CaseNo, [MarshalAs(UnmanagedType.Struct), In] object Vars);

        /// <summary>
        /// Returns the numeric cell value as a double. Combine it with get_MissingData to tell a
        /// missing-data value from a real one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743832)]
        double get_Value([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Returns the cell as display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743833)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Text([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Like get_Text, but with an explicit FormatString in place of the variable's own format
        /// from get_VariableFormatString.
        /// </summary>
        [DispId(1610743834)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextEx([In] int CaseNo, [In] int VarNo, [In][MarshalAs(UnmanagedType.BStr)] string FormatString);

        /// <summary>
        /// Read-only boolean property that shares its name with the interface, so C# callers reach
        /// it as sheet.InputSpreadsheet on an instance.
        /// </summary>
        [DispId(1610743835)]
        bool InputSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743835)]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing. Any change happens on the server object, so
        /// counts and names read before the call should be read again afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        void TransposeData();

        /// <summary>
        /// Returns three things for one case through out parameters: an array named Cases and a
        /// Selected flag. The array is a SAFEARRAY whose element type the declaration does not fix.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        void SelectedCase([In] int CaseNo, out Array Cases, out bool Selected);

        /// <summary>
        /// Extends SelectedCase with CaseWeights, Weight and VarNo outputs, so one call yields
        /// selection and weighting data for the case.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        void SelectedCaseWithWeights([In] int CaseNo, out Array Cases, out bool Selected, out bool CaseWeights, out double Weight, out int VarNo);

        /// <summary>
        /// Returns the SelectionCondition interface. Many subset members below take a
        /// UseSpreadsheetSelCond flag, which decides whether that stored condition also applies to
        /// the subset being built.
        /// </summary>
        [DispId(1610743839)]
        SelectionCondition SelectionCondition {[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743839)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the CaseWeight interface. Several methods take UseCaseWeights or
        /// bUseSpreadsheetCaseWeights flags, which decide whether these stored weights take part.
        /// </summary>
        [DispId(1610743840)]
        CaseWeight CaseWeight {[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743840)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Takes one BSTR and returns another. This is a pure string-in, string-out call with no
        /// case or variable index.
        /// </summary>
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([In][MarshalAs(UnmanagedType.BStr)] string InStr);

        /// <summary>
        /// Read-only flag. SetRecordset and GetRecordset work with a recordset object passed
        /// through IDispatch.
        /// </summary>
        [DispId(1610743842)]
        bool IsDatabase
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743842)]
            get;
        }

        /// <summary>
        /// The recordset crosses as an IDispatch pointer, so any object that implements IDispatch
        /// can be passed. Options defaults to 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        void SetRecordset([In][MarshalAs(UnmanagedType.IDispatch)] object obj, [In] int Options = 0);

        /// <summary>
        /// Returns the recordset as an IDispatch-wrapped object. Use it late-bound (dynamic) or
        /// cast it to a known interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRecordset();

        /// <summary>
        /// Values is required. Labels is an optional out VARIANT, so its content type depends on
        /// the server. EvalSelectionConditions decides whether the selection condition filters the
        /// cases scanned.
        /// </summary>
        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetUniqueValues([In] int VarNo, [In] bool EvalSelectionConditions, out Array Values, [Optional][MarshalAs(UnmanagedType.Struct)] out object Labels);

        /// <summary>
        /// Vars picks the variables. The five statistics return in separate out SAFEARRAYs named
        /// Mean, StdDev, Min, Max and N.
        /// </summary>
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Statistics([In][MarshalAs(UnmanagedType.Struct)] object Vars, out Array Mean, out Array StdDev, out Array Min, out Array Max, out Array N);

        /// <summary>
        /// Returns a StaDocuments collection interface reachable from the spreadsheet.
        /// </summary>
        [DispId(1610743847)]
        StaDocuments Analyses { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743847)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Simple random sampling. PctOrNumberOfCases is one double whose meaning depends on
        /// samplingType, either a percentage or a case count. The trailing flags default to false,
        /// so by default sampling is without replacement and ignores case weights.
        /// </summary>
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetRandomSampling([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false);

        /// <summary>
        /// Systematic variant that takes only the variables and an integer sampleSize, with no
        /// selection or weighting options.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        _Spreadsheet get_SubsetSystematicRandomSampling([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] int sampleSize);

        /// <summary>
        /// Adds four selection strings (include/exclude expression and list) and bQuickRand, which
        /// defaults to true, ahead of the same replacement and weighting flags as
        /// get_SubsetRandomSampling. All four strings must be supplied because they have no
        /// defaults.
        /// </summary>
        [DispId(1610743850)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        _Spreadsheet get_SubsetRandomSamplingEx([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bQuickRand = true, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false);

        
        /// <summary>
        /// Same parameters as get_SubsetRandomSamplingEx, plus bExactN and CopyFormatting at the
        /// end, both defaulting to false. Calls that omit them match the Ex behaviour only as far
        /// as those false defaults do.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743851)]
        _Spreadsheet get_SubsetRandomSamplingEx2([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] RandomSamplingType samplingType, [In] double PctOrNumberOfCases, [In] bool bQuickRand = true, [In] bool bWithReplacement = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bExactN = false, [In] bool CopyFormatting = false);

        /// <summary>
        /// get_SubsetSystematicRandomSampling plus the four selection strings, with sampleSize
        /// moved last.
        /// </summary>
        [DispId(1610743852)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] int sampleSize);

        /// <summary>
        /// Same as get_SubsetSystematicRandomSamplingEx plus a CopyFormatting flag that defaults to
        /// false.
        /// </summary>
        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx2([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] int sampleSize, [In] bool CopyFormatting = false);

        
        /// <summary>
        /// Stratified sampling. sVar, sCode and sProb are VARIANTs, so the strata variable, codes
        /// and probabilities can each be passed as a scalar or an array. Four boolean options
        /// follow, with bQuickRand defaulting to true and the rest to false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [DispId(1610743854)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _Spreadsheet get_SubsetStratifiedRandomSampling([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In][MarshalAs(UnmanagedType.Struct)] object sVar, [In][MarshalAs(UnmanagedType.Struct)] object sCode, [In][MarshalAs(UnmanagedType.Struct)] object sProb, [In] bool bQuickRand = true, [In] bool bSampleNumberOfCases = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bUseSpreadsheetSelCond = false);

        /// <summary>
        /// Extends get_SubsetStratifiedRandomSampling by inserting bExactN before
        /// bUseSpreadsheetSelCond and appending CopyFormatting. Positional callers moving from the
        /// older method must shift their arguments.
        /// </summary>
        [DispId(1610743855)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetStratifiedRandomSamplingEx([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In][MarshalAs(UnmanagedType.Struct)] object sVar, [In][MarshalAs(UnmanagedType.Struct)] object sCode, [In][MarshalAs(UnmanagedType.Struct)] object sProb, [In] bool bQuickRand = true, [In] bool bSampleNumberOfCases = false, [In] bool bUseSpreadsheetCaseWeights = false, [In] bool bExactN = false, [In] bool bUseSpreadsheetSelCond = false, [In] bool CopyFormatting = false);

        /// <summary>
        /// Splits the data into two spreadsheets returned through LeftSpreadsheet and
        /// RightSpreadsheet. dProb is a double, and every input is required because none has a
        /// default. bUseCaseWiseMDDeletion is passed straight through as a boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743856)]
        void SubsetSplitSpreadsheet([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// SubsetSplitSpreadsheet with a required CopyFormatting inserted before the two out
        /// spreadsheets.
        /// </summary>
        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubsetSplitSpreadsheetEx([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [In] bool CopyFormatting, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        
        /// <summary>
        /// Getter half of a parameterized property. It shares DispId 1610743858 with
        /// set_VariableMeasurementType, so late-bound callers see a single VariableMeasurementType
        /// property taking VarNumber and AutoDetect. AutoDetect defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743858)]
        MeasurementType get_VariableMeasurementType([In] int VarNumber, [In] bool AutoDetect = false);

        
        /// <summary>
        /// Setter half of that property. Following the COM property-put rule, the new value Type
        /// comes last, after the index arguments. Because of that, AutoDetect is declared optional
        /// with default false even though a required parameter follows it.
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_VariableMeasurementType([In] int VarNumber, [In][Optional][DefaultParameterValue(false)] bool AutoDetect, [In] MeasurementType Type);

        /// <summary>
        /// Returns an int, by its type a variable number. get_LabelCase below gives the per-case
        /// counterpart.
        /// </summary>
        [DispId(1610743860)]
        int LabelVariable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743860)] get; }

        /// <summary>
        /// Per-variable flag. Accessors from here on name their index VarNumber or CaseNumber
        /// rather than VarNo or CaseNo, but they are used the same way.
        /// </summary>
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_VariableExcluded([In] int VarNumber);

        /// <summary>
        /// Returns a NamedProperties interface for one variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743862)]
        NamedProperties get_VariableProperties([In] int VarNumber);

        /// <summary>
        /// Returns a PlotMarkerType enum for one case, passed as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743863)]
        [SpecialName]
        PlotMarkerType get_CaseMarkerType([In] int CaseNumber);

        /// <summary>
        /// Returns the case's color as a plain int. The declaration gives no packing for the color
        /// components.
        /// </summary>
        [SpecialName]
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_CaseColor([In] int CaseNumber);

        /// <summary>
        /// The five per-case boolean accessors from here (excluded, hidden, marked, label) each
        /// cost a separate cross-boundary call. Loops over many cases multiply that cost.
        /// </summary>
        [SpecialName]
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_CaseExcluded([In] int CaseNumber);

        [DispId(1610743866)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_CaseHidden([In] int CaseNumber);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743867)]
        bool get_CaseMarked([In] int CaseNumber);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743868)]
        bool get_LabelCase([In] int CaseNumber);

        /// <summary>
        /// groupVars and includeVars are VARIANTs. groupCaseNumbers and numberOfCasesPerGroup are
        /// in/out, so a value passed in can be replaced on return. numberOfGroups and isFileBased
        /// are out only. The -1 defaults apply to both group limits. The result is a VARIANT whose
        /// content depends on the server.
        /// </summary>
        [DispId(1610743869)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object MultipleSubsetByGroup([In][MarshalAs(UnmanagedType.Struct)] object groupVars, [In][MarshalAs(UnmanagedType.Struct)] object includeVars, [In][Optional][DefaultParameterValue(SortOption.scSortOptionUnsorted)] SortOption howToSort, [In][Optional][DefaultParameterValue(true)] bool useSelectionConditions, [In][Optional][DefaultParameterValue(-1)] int maxNumberOfGroupsToCreate, [In][Optional][DefaultParameterValue(-1)] int maxNumberOfGroupsToCount, [In][Optional][DefaultParameterValue(true)] bool bAllowFileBased, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object groupCaseNumbers, [Optional][MarshalAs(UnmanagedType.Struct)][In][Out] ref object numberOfCasesPerGroup, [Optional][MarshalAs(UnmanagedType.Struct)] out object numberOfGroups, [Optional][MarshalAs(UnmanagedType.Struct)] out object isFileBased);

        /// <summary>
        /// Returns the SpreadsheetLockType enum, which by its type is a set of lock flags.
        /// </summary>
        [DispId(1610743870)]
        SpreadsheetLockType LockFlags { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743870)] get; }

        /// <summary>
        /// Variables and OutputVariables default to the string "*" when omitted. In C#, each
        /// omitted optional string without a default arrives as null. The two out spreadsheets are
        /// optional, and the CreateFilteredSpreadsheet and CreateDuplicatesSpreadsheet flags go
        /// with them.
        /// </summary>
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FilterCases([In] bool UseCaseName, [In][Optional][DefaultParameterValue("*")][MarshalAs(UnmanagedType.Struct)] object Variables, [In][Optional][DefaultParameterValue("*")][MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In][Optional][DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [MarshalAs(UnmanagedType.BStr)][In][Optional] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [Optional][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In][Optional][DefaultParameterValue(true)] bool Sorted, [Optional][DefaultParameterValue(false)][In] bool PreserveOrder, [In][DefaultParameterValue(false)][Optional] bool CopyFormatting, [Optional][DefaultParameterValue(true)][In] bool CreateFilteredSpreadsheet, [MarshalAs(UnmanagedType.Interface)][Optional] out _Spreadsheet FilteredSpreadsheet, [In][Optional] bool CreateDuplicatesSpreadsheet, [Optional][MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// Parameter list identical to FilterCases, so the two differ only in the DispId and vtable
        /// slot they reach.
        /// </summary>
        [DispId(1610743872)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FilterCasesEx([In] bool UseCaseName, [In][Optional][DefaultParameterValue("*")][MarshalAs(UnmanagedType.Struct)] object Variables, [In][Optional][DefaultParameterValue("*")][MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In][Optional][DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionExcludeList, [In][Optional][DefaultParameterValue(true)] bool Sorted, [In][DefaultParameterValue(false)][Optional] bool PreserveOrder, [DefaultParameterValue(false)][Optional][In] bool CopyFormatting, [DefaultParameterValue(true)][Optional][In] bool CreateFilteredSpreadsheet, [Optional][MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet, [In][Optional] bool CreateDuplicatesSpreadsheet, [Optional][MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// Both percentage thresholds default to 10.0. In C#, omitted optional VARIANTs with no
        /// default are sent as Type.Missing. CreateSpreadsheet defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743873)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet FilterSparseData([In][Optional][MarshalAs(UnmanagedType.Struct)] object Variables, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OutputVariables, [In][DefaultParameterValue(10.0)][Optional] double MaxPercentMDInVariables, [Optional][DefaultParameterValue(10.0)][In] double MaxPercentMDInCases, [Optional][DefaultParameterValue(true)][In] bool UseSpreadsheetSelCond, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionIncludeExpression, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)][Optional] string selectionExcludeList, [In] bool CopyFormatting = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Same parameters and defaults as FilterSparseData, reached through its own DispId and
        /// slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743874)]
        _Spreadsheet FilterSparseDataEx([In][Optional][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.Struct)][Optional] object OutputVariables, [DefaultParameterValue(10.0)][Optional][In] double MaxPercentMDInVariables, [In][DefaultParameterValue(10.0)][Optional] double MaxPercentMDInCases, [Optional][DefaultParameterValue(true)][In] bool UseSpreadsheetSelCond, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeExpression, [MarshalAs(UnmanagedType.BStr)][In][Optional] string selectionIncludeList, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionExcludeExpression, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionExcludeList, [In] bool CopyFormatting = false, [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// The RelStdDev default is the single-precision 1e-10 widened to double, hence the long
        /// literal. The names of the parameters removed by this call come back in the optional out
        /// VARIANT RemovedVariables.
        /// </summary>
        [DispId(1610743875)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ProcessInvariantVariables([In][MarshalAs(UnmanagedType.Struct)][Optional] object Variables, [In][MarshalAs(UnmanagedType.Struct)][Optional] object OutputVariables, [Optional][DefaultParameterValue(1.000000013351432E-10)][In] double RelStdDev, [Optional][DefaultParameterValue(true)][In] bool UseCaseWeights, [DefaultParameterValue(true)][Optional][In] bool UseSpreadsheetSelCond, [Optional][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [MarshalAs(UnmanagedType.BStr)][In][Optional] string selectionExcludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionExcludeList, [DefaultParameterValue(false)][Optional][In] bool CopyFormatting, [In][Optional][DefaultParameterValue(true)] bool CreateSpreadsheet, [Optional][MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// Same signature and defaults as ProcessInvariantVariables, on its own DispId.
        /// </summary>
        [DispId(1610743876)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ProcessInvariantVariablesEx([MarshalAs(UnmanagedType.Struct)][Optional][In] object Variables, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OutputVariables, [Optional][In][DefaultParameterValue(1.000000013351432E-10)] double RelStdDev, [DefaultParameterValue(true)][In][Optional] bool UseCaseWeights, [In][DefaultParameterValue(true)][Optional] bool UseSpreadsheetSelCond, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [MarshalAs(UnmanagedType.BStr)][In][Optional] string selectionExcludeExpression, [Optional][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [Optional][In][DefaultParameterValue(false)] bool CopyFormatting, [In][DefaultParameterValue(true)][Optional] bool CreateSpreadsheet, [Optional][MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// Eight optional VARIANT specifications describe variables, test, recode and mark
        /// settings. Iterations defaults to 1. The optional out VARIANT Counts returns counts from
        /// the run.
        /// </summary>
        [DispId(1610743877)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet RecodeOutliers([Optional][In][MarshalAs(UnmanagedType.Struct)] object InputVariables, [MarshalAs(UnmanagedType.Struct)][Optional][In] object OutputVariables, [Optional][In][MarshalAs(UnmanagedType.Struct)] object VariableTypes, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TestTypes, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Parameters, [In][MarshalAs(UnmanagedType.Struct)][Optional] object RecodeTypes, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Values, [Optional][In][MarshalAs(UnmanagedType.Struct)] object MarkTypes, [DefaultParameterValue(1)][Optional][In] int Iterations, [DefaultParameterValue(true)][Optional][In] bool UseCaseWeights, [Optional][In][DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [MarshalAs(UnmanagedType.BStr)][In][Optional] string selectionExcludeExpression, [Optional][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [DefaultParameterValue(false)][Optional][In] bool CopyFormatting, [DefaultParameterValue(true)][In][Optional] bool CreateSpreadsheet, [Optional][MarshalAs(UnmanagedType.Struct)] out object Counts);

        /// <summary>
        /// Builds a subset from Variables. The four selection strings default to the empty string,
        /// UseSpreadsheetSelCond defaults to true and CopyFormatting to false.
        /// </summary>
        [DispId(1610743878)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _Spreadsheet get_SubsetEx([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In] bool CopyFormatting = false, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        
        /// <summary>
        /// Target and input variables are split into categorical and continuous VARIANTs, and
        /// KValue and NumberOfExemplars are VARIANTs too. Counts is passed by reference, and when a
        /// C# caller omits it the string "-1" is sent in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743879)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet ReplaceMDusingKNearestNeighbor([In][MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables, [In][MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables, [In][MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables, [MarshalAs(UnmanagedType.Struct), In] object ContinuousInputVariables, [In][MarshalAs(UnmanagedType.Struct)] object KValue, [In][MarshalAs(UnmanagedType.Struct)] object NumberOfExemplars, [In][Optional][DefaultParameterValue(true)] bool UseCaseWeights, [Optional][DefaultParameterValue(true)][In] bool UseSpreadsheetSelCond, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeList, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionExcludeExpression, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionExcludeList, [Optional][In] bool CreateSpreadsheet, [DefaultParameterValue("-1")][Optional][In][MarshalAs(UnmanagedType.Struct)] ref object Counts);

        /// <summary>
        /// Same parameters as ReplaceMDusingKNearestNeighbor, including the "-1" default for the
        /// by-reference Counts.
        /// </summary>
        [DispId(1610743880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _Spreadsheet ReplaceMDusingKNearestNeighborEx([In][MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables, [In][MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables, [In][MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables, [In][MarshalAs(UnmanagedType.Struct)] object ContinuousInputVariables, [In][MarshalAs(UnmanagedType.Struct)] object KValue, [MarshalAs(UnmanagedType.Struct), In] object NumberOfExemplars, [Optional][DefaultParameterValue(true)][In] bool UseCaseWeights, [DefaultParameterValue(true)][Optional][In] bool UseSpreadsheetSelCond, [Optional][MarshalAs(UnmanagedType.BStr)][In] string selectionIncludeExpression, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][Optional][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [MarshalAs(UnmanagedType.BStr)][Optional][In] string selectionExcludeList, [In][Optional] bool CreateSpreadsheet, [Optional][DefaultParameterValue("-1")][In][MarshalAs(UnmanagedType.Struct)] ref object Counts);

        /// <summary>
        /// Returns an int, and Codes is in/out, so the caller's VARIANT can be replaced with the
        /// codes chosen. MinNbCodes and MaxNbCodes are optional VARIANTs sent as Type.Missing when
        /// omitted.
        /// </summary>
        [DispId(1610743881)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SelectCodesDialog([In][MarshalAs(UnmanagedType.BStr)] string DialogTitle, [In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool bOutputTextList, [MarshalAs(UnmanagedType.Struct), In][Out] ref object Codes, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MinNbCodes, [MarshalAs(UnmanagedType.Struct)][Optional][In] object MaxNbCodes);

        /// <summary>
        /// Same selection parameters and empty-string defaults as get_SubsetEx, without
        /// CopyFormatting.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743882)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_Superset([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// get_SubsetEx plus a trailing CreateSpreadsheet flag that defaults to true. Its parameter
        /// order matches get_SubsetEx, so existing positional calls keep their meaning.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_SubsetEx2([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In] bool UseSpreadsheetSelCond = true, [In] bool CopyFormatting = false, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "", [MarshalAs(UnmanagedType.BStr)][In] string selectionExcludeExpression = "", [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "", [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Integer length per case. GetRawCase takes a byte buffer size as an argument.
        /// </summary>
        [DispId(1610743884)]
        int CaseLength { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743884)] get; }

        /// <summary>
        /// Only the address of Buffer crosses the boundary, so the native side learns the buffer's
        /// length only from BufferSize. Pass the first element of a byte array that is at least
        /// BufferSize long.
        /// </summary>
        [DispId(1610743885)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRawCase([In] int nCase, [In] int BufferSize, [In][Out] ref byte Buffer);

        /// <summary>
        /// Takes no arguments and returns nothing. As with TransposeData, any effect shows only on
        /// the server object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743886)]
        void TransposeBlock();

        /// <summary>
        /// TextToDouble defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743887)]
        void TransposeFile([In] bool TextToDouble = false);

        /// <summary>
        /// Takes the four selection strings the subset methods use and returns one boolean, so
        /// callers can check the strings before passing them to a subset call.
        /// </summary>
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AnalyzeSelectionConditions([In][MarshalAs(UnmanagedType.BStr)] string IncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string IncludeList, [In][MarshalAs(UnmanagedType.BStr)] string ExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string ExcludeList);

        /// <summary>
        /// GetUniqueValues with an extra putDisplayTextInLLabels flag inserted before the outputs,
        /// which shifts the positions of Values and Labels.
        /// </summary>
        [DispId(1610743889)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetUniqueValues2([In] int VarNo, [In] bool EvalSelectionConditions, [In] bool putDisplayTextInLLabels, out Array Values, [Optional][MarshalAs(UnmanagedType.Struct)] out object Labels);

        /// <summary>
        /// Per-variable flag. The parameter here is named varNb.
        /// </summary>
        [DispId(1610743890)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsDate([In] int varNb);

        /// <summary>
        /// Time counterpart of get_IsDate for the same varNb.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743891)]
        bool get_IsTime([In] int varNb);

        /// <summary>
        /// SubsetSplitSpreadsheetEx plus required Exact and ExactN flags before the two out
        /// spreadsheets.
        /// </summary>
        [DispId(1610743892)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubsetSplitSpreadsheetEnh([In][MarshalAs(UnmanagedType.Struct)] object Variables, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, [In] double dProb, [In] bool bQuickRand, [In] bool bUseSpreadsheetSelCond, [In] bool bUseCaseWiseMDDeletion, [In] bool CopyFormatting, [In] bool Exact, [In] bool ExactN, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet, [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// Turns a variable-list string into a VARIANT. Many of the Variables arguments in this
        /// interface take that kind of VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743893)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ParseVariableList([In][MarshalAs(UnmanagedType.BStr)] string Vars);

        /// <summary>
        /// Returns an InputSpreadsheet rather than a _Spreadsheet, so the result can be used
        /// through this same interface right away. The new variables and the mapping spreadsheets
        /// come back as two out VARIANTs.
        /// </summary>
        [DispId(1610743894)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        InputSpreadsheet RecodeToIntegerValues([In] RecodeToIntegerValuesOptions flags, [In][MarshalAs(UnmanagedType.Struct)] object varsToRecode, [In] int startingCodeValue, [MarshalAs(UnmanagedType.Struct)] out object arrayOfNewVariables, [MarshalAs(UnmanagedType.Struct)] out object arrayOfMappingSpreadsheets);

        /// <summary>
        /// Returns a VARIANT for the cell. For a cell that has no date, the non-throwing option is
        /// TryGetDateValue.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743895)]
        object get_DateValue([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// Returns a boolean together with the date in an out VARIANT. Read DateValue only when the
        /// call returns true.
        /// </summary>
        [DispId(1610743896)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetDateValue([In] int CaseNo, [In] int VarNo, [MarshalAs(UnmanagedType.Struct)] out object DateValue);

        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610743900)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743900)] get; }

        /// <summary>
        /// Returns the Window as an interface pointer wrapped by the runtime.
        /// </summary>
        [DispId(1610743901)]
        Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743901)] get; }

        /// <summary>
        /// The variables (as a variable list string) that have valid data in every case.
        /// </summary>
        [DispId(1610743902)]
        string VariablesInAllCases { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743902)] get; }

        /// <summary>
        /// The dependent and independent variables of the analysis data, as a variable list string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743903)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDepInd();

        /// <summary>
        /// Returns a copy of the data without the given variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743904)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object VariablesDelete([In][MarshalAs(UnmanagedType.Struct)] object From, [In][MarshalAs(UnmanagedType.Struct)] object To);

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic SubsetEx2(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null);
        /// <summary>
        /// Typed as dynamic, so member access on the returned value binds at run time, and type
        /// errors show up only when the code runs.
        /// </summary>
        dynamic VariableNames { get; set; }
    }
}
