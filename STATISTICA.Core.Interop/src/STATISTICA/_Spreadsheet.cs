/*
 * Declares the dual COM interface through which managed code reads and edits a spreadsheet object
 * that lives in a COM server: cells, variables, cases, text labels, subsets, merges, exports and
 * display state. No managed code implements it. The runtime builds a callable wrapper and routes
 * each call either through the vtable slot fixed by declaration order or through IDispatch by
 * DispId. Strings cross as BSTR, object parameters marked Struct as VARIANT, and System.Array as
 * SAFEARRAY. Getter and setter methods that share a DispId form one COM property. Many methods
 * return another _Spreadsheet, a Range or another interface, which the caller then owns and uses
 * the same way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STATISTICA
{
    /// <summary>
    /// The Guid is the IID the runtime asks for with QueryInterface when a COM object is cast to
    /// this type. For a ComImport dual interface, the first seven vtable slots belong to IUnknown
    /// and IDispatch, and the declared members fill the following slots in declaration order.
    /// Inserting, removing or reordering any member here therefore shifts every later slot and
    /// breaks early-bound calls, even when every DispId stays correct.
    /// </summary>
    [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _Spreadsheet
    {
        /// <summary>
        /// FHidden only keeps this out of object browsers; it is still callable. Assign goes in as
        /// an unsigned int. Object returns a raw IUnknown pointer typed as object, so the caller
        /// casts it to the interface it needs. That cast performs a QueryInterface and throws
        /// InvalidCastException if the interface is not supported.
        /// </summary>
        [DispId(1610743809)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Moniker(uint Assign, [MarshalAs(UnmanagedType.IUnknown)] out object Object);

        /// <summary>
        /// Both results are out BSTRs, converted to managed strings after the call returns. A null
        /// BSTR from the server arrives as a null string, so check both before use.
        /// </summary>
        [DispId(1610743811)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WorkbookInfo([MarshalAs(UnmanagedType.BStr)] out string WorkbookObject, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        /// <summary>
        /// C# allows only one parameterized property, the indexer, so parameterized COM properties
        /// appear here as a get_ method and a set_ method sharing one DispId. This getter and the
        /// setter below are the propget and propput of VariableLongName keyed by VarNo. Late-bound
        /// clients see one property, while C# callers call two methods.
        /// </summary>
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_VariableLongName(int VarNo);

        /// <summary>
        /// The new value comes last, after the key, which is where COM propput expects it. A
        /// late-bound assignment VariableLongName(VarNo) = Name lands on this method through the
        /// shared DispId.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableLongName(int VarNo, [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns the VariableType enum as its underlying integer. A value the managed enum does
        /// not name still arrives unchanged, so a switch over the result needs a default branch.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        VariableType get_VariableType(int VarNo);

        /// <summary>
        /// Any integer cast to VariableType reaches the server unchanged; this declaration adds no
        /// range check of its own.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableType(int VarNo, VariableType Type);

        /// <summary>
        /// Read per variable with the same VarNo key as the other variable properties.
        /// VariableSetTextType further down also takes a VarNo and a Length, under a different
        /// DispId.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_VariableTypeLength(int VarNo);

        /// <summary>
        /// Length is a plain int, so zero or negative values reach the server as they are. No
        /// member here uses PreserveSig, so a failed HRESULT from the server surfaces in C# as an
        /// exception, usually a COMException, rather than as a return code.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableTypeLength(int VarNo, int Length);

        /// <summary>
        /// Format string per variable as a BSTR. The setter below writes it; get_TextEx instead
        /// accepts a format string per call without storing it.
        /// </summary>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_VariableFormatString(int VarNo);

        /// <summary>
        /// Format crosses as a BSTR. Passing a null string sends a null BSTR rather than an empty
        /// one.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableFormatString(int VarNo, [MarshalAs(UnmanagedType.BStr)] string Format);

        /// <summary>
        /// A per-variable double, paired with the setter below through DispId 1610743820.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_VariableMissingData(int VarNo);

        /// <summary>
        /// The signature accepts any double, NaN and infinities included. Value is the propput
        /// argument, last after VarNo.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableMissingData(int VarNo, double Value);

        /// <summary>
        /// Getter only: no set_ method shares DispId 1610743821, so a late-bound assignment to
        /// VariableMissingDataText finds no propput to call and fails.
        /// </summary>
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_VariableMissingDataText(int VarNo);

        /// <summary>
        /// Two-key getter, CaseNo first and VarNo second. The same order is used by get_Value,
        /// get_Text, get_TextEx, get_DateValue and GoTo. Swapping the two ints still compiles but
        /// addresses a different cell.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_MissingData(int CaseNo, int VarNo);

        /// <summary>
        /// Read-only per case; no setter shares DispId 1610743823.
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseQualified(int CaseNo);

        /// <summary>
        /// Returns an int count per variable. VariableTextLabels returns the labels themselves in a
        /// single call.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_NumberOfTextLabels(int VarNo);

        /// <summary>
        /// Keys the label by a double, the same type SetTextLabel takes for NumericValue. A pair
        /// written there can be read back by passing the identical number.
        /// </summary>
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_TextLabel(int VarNo, double Value);

        /// <summary>
        /// Same two keys as get_TextLabel. It returns the Description string that SetTextLabel
        /// accepts as its optional last argument.
        /// </summary>
        [DispId(1610743826)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_TextLabelDescription(int VarNo, double Value);

        /// <summary>
        /// Reverse lookup from label text to value. The result is a VARIANT, not a double, so
        /// callers test its runtime type before converting. CaseInsensitive defaults to true when
        /// omitted, so exact-case matching must be requested by passing false.
        /// </summary>
        [DispId(1610743827)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        object get_TextLabelValue(
          int VarNo,
          [MarshalAs(UnmanagedType.BStr), In] string Label,
          [In] bool CaseInsensitive = true);

        /// <summary>
        /// Three out SAFEARRAYs in one round trip instead of one call per label. A SAFEARRAY can
        /// carry non-zero lower bounds, and the marshaler keeps them on the resulting System.Array.
        /// Loop from GetLowerBound(0) to GetUpperBound(0) rather than from zero to Length.
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void VariableTextLabels(int VarNo, out Array Values, out Array Labels, out Array Descriptions);

        /// <summary>
        /// Case name by case number. get_CaseNameIndex further down goes the other way, from name
        /// to number.
        /// </summary>
        [DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_CaseName(int CaseNo);

        /// <summary>
        /// The name is assigned last as the propput value. CaseNameLength and CaseNamesManager
        /// further down also deal with case names.
        /// </summary>
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseName(int CaseNo, [MarshalAs(UnmanagedType.BStr)] string CaseName);

        /// <summary>
        /// Returns one case's values as a SAFEARRAY; read it with the lower-bound caution given at
        /// VariableTextLabels.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Array get_CaseValues(int CaseNo);

        /// <summary>
        /// Values is passed by reference because COM hands SAFEARRAY arguments by pointer. The [In]
        /// attribute limits marshaling to the inbound copy, so anything the server writes into the
        /// array is not copied back to the caller's Array.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseValues(int CaseNo, [In] ref Array Values);

        /// <summary>
        /// Vars rides in a VARIANT, so a C# int, string or array can be passed. The marshaler picks
        /// the VARIANT type from the boxed value's runtime type.
        /// </summary>
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Array get_CaseValuesForVars(int CaseNo, [In, MarshalAs(UnmanagedType.Struct)] object Vars);

        /// <summary>
        /// Returns a double, while the setter below takes a VARIANT, so the pair is typed only on
        /// the read side. get_Text and get_TextEx return strings for the same two keys.
        /// </summary>
        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_Value(int CaseNo, int VarNo);

        /// <summary>
        /// CellValue is a VARIANT: a C# double becomes VT_R8, a string VT_BSTR, a bool VT_BOOL and
        /// null VT_EMPTY. The server receives whichever type the caller boxed.
        /// </summary>
        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_Value(int CaseNo, int VarNo, [In, MarshalAs(UnmanagedType.Struct)] object CellValue);

        /// <summary>
        /// Same case-then-variable keys as get_Value, with the result returned as a BSTR.
        /// </summary>
        [DispId(1610743833)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_Text(int CaseNo, int VarNo);

        /// <summary>
        /// FormatString is optional with an empty-string default, so get_TextEx(c, v) sends an
        /// empty BSTR as its third argument.
        /// </summary>
        [DispId(1610743834)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_TextEx(int CaseNo, int VarNo, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string FormatString);

        /// <summary>
        /// No arguments and no result. Like the other void methods here, it reports failure only
        /// through its HRESULT, which C# sees as an exception.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransposeData();

        /// <summary>
        /// bool parameters on a COM interface method marshal by default as VARIANT_BOOL, the
        /// two-byte COM boolean, and arrive as ordinary C# bools. Cases is an out SAFEARRAY.
        /// </summary>
        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectedCase(int CaseNo, out Array Cases, out bool Selected);

        /// <summary>
        /// Adds three outs to SelectedCase. VarNo here is an out parameter, so it reports a
        /// variable number back instead of choosing one. Weight comes back as a double.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectedCaseWithWeights(
          int CaseNo,
          out Array Cases,
          out bool Selected,
          out bool CaseWeights,
          out double Weight,
          out int VarNo);

        /// <summary>
        /// String in and string out, both as BSTR; it takes no case or variable key.
        /// </summary>
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string StripFormatting([MarshalAs(UnmanagedType.BStr), In] string InStr);

        /// <summary>
        /// obj crosses as an IDispatch pointer, so a managed object passed here is wrapped in a
        /// COM-callable wrapper for the call. Options defaults to 0.
        /// </summary>
        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetRecordset([In, MarshalAs(UnmanagedType.IDispatch)] object obj, [In] int Options = 0);

        /// <summary>
        /// Returns an IDispatch pointer typed as object, so callers use it late-bound or cast it to
        /// an imported interface.
        /// </summary>
        [DispId(1610743844)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetRecordset();

        /// <summary>
        /// Values comes back as a SAFEARRAY. Labels is a VARIANT out whose type must be checked
        /// before use. EvalSelectionConditions is an ordinary in bool with no default.
        /// </summary>
        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetUniqueValues(
          int VarNo,
          bool EvalSelectionConditions,
          out Array Values,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object Labels);

        /// <summary>
        /// Vars picks the variables through a VARIANT, and the five results come back as separate
        /// SAFEARRAYs in one round trip. The signature fixes no element type, so read them through
        /// the Array API.
        /// </summary>
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Statistics(
          [In, MarshalAs(UnmanagedType.Struct)] object Vars,
          out Array Mean,
          out Array StdDev,
          out Array Min,
          out Array Max,
          out Array N);

        /// <summary>
        /// Returns a new _Spreadsheet through its interface pointer. The caller owns the runtime
        /// wrapper, and the COM object behind it stays alive until the wrapper is collected or
        /// released with Marshal.ReleaseComObject. This matters when many subsets are made in a
        /// loop. Both flags default to false.
        /// </summary>
        [DispId(1610743848)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetRandomSampling(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] RandomSamplingType samplingType,
          [In] double PctOrNumberOfCases,
          [In] bool bWithReplacement = false,
          [In] bool bUseSpreadsheetCaseWeights = false);

        /// <summary>
        /// Takes only a variable list and an int sampleSize, with no selection strings or flags.
        /// The result is a caller-owned _Spreadsheet.
        /// </summary>
        [DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetSystematicRandomSampling(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] int sampleSize);

        /// <summary>
        /// Adds the four selection strings in the order include expression, include list, exclude
        /// expression, exclude list, an order repeated across this interface. None of the four has
        /// a default here, so all must be passed. bQuickRand defaults to true and the other two
        /// flags to false.
        /// </summary>
        [DispId(1610743850)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetRandomSamplingEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] RandomSamplingType samplingType,
          [In] double PctOrNumberOfCases,
          [In] bool bQuickRand = true,
          [In] bool bWithReplacement = false,
          [In] bool bUseSpreadsheetCaseWeights = false);

        /// <summary>
        /// Same as the Ex form plus bExactN and CopyFormatting at the end, both defaulting to
        /// false. A positional call written for Ex therefore compiles against Ex2 and keeps its
        /// meaning.
        /// </summary>
        [DispId(1610743851)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetRandomSamplingEx2(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] RandomSamplingType samplingType,
          [In] double PctOrNumberOfCases,
          [In] bool bQuickRand = true,
          [In] bool bWithReplacement = false,
          [In] bool bUseSpreadsheetCaseWeights = false,
          [In] bool bExactN = false,
          [In] bool CopyFormatting = false);

        /// <summary>
        /// Systematic sampling with the selection quartet placed between the variable list and
        /// sampleSize; no parameter has a default.
        /// </summary>
        [DispId(1610743852)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] int sampleSize);

        /// <summary>
        /// Adds only CopyFormatting, last and defaulting to false, so calls written for the Ex form
        /// carry over positionally.
        /// </summary>
        [DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetSystematicRandomSamplingEx2(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] int sampleSize,
          [In] bool CopyFormatting = false);

        /// <summary>
        /// sVar, sCode and sProb are VARIANTs, so scalars or arrays both fit the signature. Four
        /// flags follow: bQuickRand defaults to true and the rest to false.
        /// </summary>
        [DispId(1610743854)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetStratifiedRandomSampling(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, MarshalAs(UnmanagedType.Struct)] object sVar,
          [In, MarshalAs(UnmanagedType.Struct)] object sCode,
          [In, MarshalAs(UnmanagedType.Struct)] object sProb,
          [In] bool bQuickRand = true,
          [In] bool bSampleNumberOfCases = false,
          [In] bool bUseSpreadsheetCaseWeights = false,
          [In] bool bUseSpreadsheetSelCond = false);

        /// <summary>
        /// Inserts bExactN before bUseSpreadsheetSelCond, so a positional call written for the
        /// non-Ex method changes meaning. Its twelfth argument, meant as bUseSpreadsheetSelCond,
        /// lands on bExactN here, and the selection flag falls back to its false default. Use named
        /// arguments when moving between the two.
        /// </summary>
        [DispId(1610743855)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetStratifiedRandomSamplingEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, MarshalAs(UnmanagedType.Struct)] object sVar,
          [In, MarshalAs(UnmanagedType.Struct)] object sCode,
          [In, MarshalAs(UnmanagedType.Struct)] object sProb,
          [In] bool bQuickRand = true,
          [In] bool bSampleNumberOfCases = false,
          [In] bool bUseSpreadsheetCaseWeights = false,
          [In] bool bExactN = false,
          [In] bool bUseSpreadsheetSelCond = false,
          [In] bool CopyFormatting = false);

        /// <summary>
        /// Produces two spreadsheets through out interface pointers; dProb and the three flags have
        /// no defaults. Each returned wrapper belongs to the caller and holds its COM object until
        /// released.
        /// </summary>
        [DispId(1610743856)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SubsetSplitSpreadsheet(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] double dProb,
          [In] bool bQuickRand,
          [In] bool bUseSpreadsheetSelCond,
          [In] bool bUseCaseWiseMDDeletion,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// Inserts CopyFormatting before the two outs. It has no default, so a call written for
        /// SubsetSplitSpreadsheet does not compile here until that bool is added.
        /// </summary>
        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SubsetSplitSpreadsheetEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] double dProb,
          [In] bool bQuickRand,
          [In] bool bUseSpreadsheetSelCond,
          [In] bool bUseCaseWiseMDDeletion,
          [In] bool CopyFormatting,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// AutoDetect defaults to false, so get_VariableMeasurementType(v) asks without it. The
        /// result is the MeasurementType enum.
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        MeasurementType get_VariableMeasurementType(
          [In] int VarNumber,
          [In] bool AutoDetect = false);

        /// <summary>
        /// AutoDetect is optional but sits before the required Type, because propput puts the value
        /// last. A C# caller can skip it only by naming the last argument, as in
        /// set_VariableMeasurementType(v, Type: t).
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableMeasurementType(
          [In] int VarNumber,
          [In, Optional, DefaultParameterValue(false)] bool AutoDetect,
          [In] MeasurementType Type);

        /// <summary>
        /// VarNumber is the variable key here. The [In] attributes restate the default direction
        /// for by-value ints and change nothing.
        /// </summary>
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_VariableExcluded([In] int VarNumber);

        /// <summary>
        /// Excluded is the propput value, last after the key, under the same DispId 1610743861 as
        /// the getter.
        /// </summary>
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableExcluded([In] int VarNumber, [In] bool Excluded);

        /// <summary>
        /// Getter only. It returns a NamedProperties interface wrapper per variable, owned by the
        /// caller like the other returned interfaces.
        /// </summary>
        [DispId(1610743862)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        NamedProperties get_VariableProperties([In] int VarNumber);

        /// <summary>
        /// Per-case marker as the PlotMarkerType enum. Values the enum does not name arrive
        /// unchanged, as with get_VariableType.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        PlotMarkerType get_CaseMarkerType([In] int CaseNumber);

        /// <summary>
        /// Setter half sharing DispId 1610743863; Marker is last as the propput value.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseMarkerType([In] int CaseNumber, [In] PlotMarkerType Marker);

        /// <summary>
        /// Color is a plain int. The declaration does not say how components are packed, so reuse
        /// values read here rather than building them by hand.
        /// </summary>
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CaseColor([In] int CaseNumber);

        /// <summary>
        /// Setter half for the case color, Color last.
        /// </summary>
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseColor([In] int CaseNumber, [In] int Color);

        /// <summary>
        /// Per-case bool flag. The b parameter in the setter below is the propput value.
        /// </summary>
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseExcluded([In] int CaseNumber);

        /// <summary>
        /// Setter for CaseExcluded under DispId 1610743865.
        /// </summary>
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseExcluded([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Another per-case bool with a getter and setter under DispId 1610743866.
        /// </summary>
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseHidden([In] int CaseNumber);

        /// <summary>
        /// Setter for CaseHidden; b is the new value.
        /// </summary>
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseHidden([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Per-case bool under DispId 1610743867. UnMarkAll further down takes no arguments.
        /// </summary>
        [DispId(1610743867)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_CaseMarked([In] int CaseNumber);

        /// <summary>
        /// Setter for CaseMarked; b is the new value.
        /// </summary>
        [DispId(1610743867)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseMarked([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Per-case bool LabelCase, getter half of DispId 1610743868.
        /// </summary>
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_LabelCase([In] int CaseNumber);

        /// <summary>
        /// Setter for LabelCase; b is the new value.
        /// </summary>
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_LabelCase([In] int CaseNumber, [In] bool b);

        /// <summary>
        /// Returns a VARIANT whose contents must be type-tested. groupCaseNumbers and
        /// numberOfCasesPerGroup are optional in/out VARIANTs that C# may omit on a COM interface;
        /// the compiler then passes a temporary holding Type.Missing. Both count limits default to
        /// -1, howToSort to scSortOptionUnsorted, and both bools to true.
        /// </summary>
        [DispId(1610743869)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object MultipleSubsetByGroup(
          [In, MarshalAs(UnmanagedType.Struct)] object groupVars,
          [In, MarshalAs(UnmanagedType.Struct)] object includeVars,
          [In, Optional, DefaultParameterValue(SortOption.scSortOptionUnsorted)] SortOption howToSort,
          [In, Optional, DefaultParameterValue(true)] bool useSelectionConditions,
          [In, Optional, DefaultParameterValue(-1)] int maxNumberOfGroupsToCreate,
          [In, Optional, DefaultParameterValue(-1)] int maxNumberOfGroupsToCount,
          [In, Optional, DefaultParameterValue(true)] bool bAllowFileBased,
          [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object groupCaseNumbers,
          [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object numberOfCasesPerGroup,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object numberOfGroups,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object isFileBased);

        /// <summary>
        /// Only UseCaseName is required. Variables and OutputVariables default to the string "*",
        /// so omitting them sends a real string VARIANT. The four selection strings are [Optional]
        /// with no default value, so an omitted one is passed as null, a null BSTR, not an empty
        /// string. CreateDuplicatesSpreadsheet likewise has no default and goes as false, while
        /// CreateFilteredSpreadsheet defaults to true.
        /// </summary>
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FilterCases(
          [In] bool UseCaseName,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("*")] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("*")] object OutputVariables,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional, DefaultParameterValue(true)] bool Sorted,
          [In, Optional, DefaultParameterValue(false)] bool PreserveOrder,
          [In, Optional, DefaultParameterValue(false)] bool CopyFormatting,
          [In, Optional, DefaultParameterValue(true)] bool CreateFilteredSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet,
          [In, Optional] bool CreateDuplicatesSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// The parameter list is identical to FilterCases; only the DispId and vtable slot differ.
        /// Switching between the two changes the server entry point, not the call.
        /// </summary>
        [DispId(1610743872)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FilterCasesEx(
          [In] bool UseCaseName,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("*")] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("*")] object OutputVariables,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional, DefaultParameterValue(true)] bool Sorted,
          [In, Optional, DefaultParameterValue(false)] bool PreserveOrder,
          [In, Optional, DefaultParameterValue(false)] bool CopyFormatting,
          [In, Optional, DefaultParameterValue(true)] bool CreateFilteredSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet,
          [In, Optional] bool CreateDuplicatesSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);

        /// <summary>
        /// Variables and OutputVariables are optional VARIANTs with no default, so omitting them
        /// sends Type.Missing. Both percentage limits default to 10.0, CreateSpreadsheet to true
        /// and CopyFormatting to false. A null interface pointer from the server arrives as a null
        /// reference.
        /// </summary>
        [DispId(1610743873)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet FilterSparseData(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInVariables,
          [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInCases,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] bool CopyFormatting = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Same parameters and defaults as FilterSparseData, under its own DispId and vtable slot.
        /// </summary>
        [DispId(1610743874)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet FilterSparseDataEx(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInVariables,
          [In, Optional, DefaultParameterValue(10.0)] double MaxPercentMDInCases,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In] bool CopyFormatting = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// RelStdDev defaults to the literal shown, which is slightly above 1e-10; this matters if
        /// code compares against that default. RemovedVariables is a VARIANT out. UseCaseWeights,
        /// UseSpreadsheetSelCond and CreateSpreadsheet default to true, and CopyFormatting to
        /// false.
        /// </summary>
        [DispId(1610743875)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet ProcessInvariantVariables(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In, Optional, DefaultParameterValue(1.000000013351432E-10)] double RelStdDev,
          [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional, DefaultParameterValue(false)] bool CopyFormatting,
          [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// Same list and defaults as ProcessInvariantVariables, including the RelStdDev literal.
        /// </summary>
        [DispId(1610743876)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet ProcessInvariantVariablesEx(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In, Optional, DefaultParameterValue(1.000000013351432E-10)] double RelStdDev,
          [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional, DefaultParameterValue(false)] bool CopyFormatting,
          [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object RemovedVariables);

        /// <summary>
        /// Eight optional VARIANT lists come first, each sent as Type.Missing when omitted.
        /// Iterations defaults to 1. Counts is a VARIANT out to be type-tested.
        /// </summary>
        [DispId(1610743877)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet RecodeOutliers(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object InputVariables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object VariableTypes,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object TestTypes,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameters,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecodeTypes,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Values,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object MarkTypes,
          [In, Optional, DefaultParameterValue(1)] int Iterations,
          [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional, DefaultParameterValue(false)] bool CopyFormatting,
          [In, Optional, DefaultParameterValue(true)] bool CreateSpreadsheet,
          [Optional, MarshalAs(UnmanagedType.Struct)] out object Counts);

        /// <summary>
        /// Everything after Variables has a default, so get_SubsetEx(vars) sends
        /// UseSpreadsheetSelCond true, CopyFormatting false and four empty BSTRs. Here the
        /// selection quartet follows the two flags, while in the sampling methods it follows
        /// Variables directly, so positional calls do not transfer between them.
        /// </summary>
        [DispId(1610743878)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] bool UseSpreadsheetSelCond = true,
          [In] bool CopyFormatting = false,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// CreateSpreadsheet is [Optional] with no default, so omitting it passes false, the
        /// opposite of the true default FilterSparseData uses. Counts is an optional in/out VARIANT
        /// whose default is the string "-1", not the integer -1. C# may omit the ref on this COM
        /// interface.
        /// </summary>
        [DispId(1610743879)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet ReplaceMDusingKNearestNeighbor(
          [In, MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object ContinuousInputVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object KValue,
          [In, MarshalAs(UnmanagedType.Struct)] object NumberOfExemplars,
          [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional] bool CreateSpreadsheet,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("-1")] ref object Counts);

        /// <summary>
        /// Same list and defaults as ReplaceMDusingKNearestNeighbor, including the string default
        /// on Counts.
        /// </summary>
        [DispId(1610743880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet ReplaceMDusingKNearestNeighborEx(
          [In, MarshalAs(UnmanagedType.Struct)] object CategoricalTargetVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object ContinuousTargetVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object CategoricalInputVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object ContinuousInputVariables,
          [In, MarshalAs(UnmanagedType.Struct)] object KValue,
          [In, MarshalAs(UnmanagedType.Struct)] object NumberOfExemplars,
          [In, Optional, DefaultParameterValue(true)] bool UseCaseWeights,
          [In, Optional, DefaultParameterValue(true)] bool UseSpreadsheetSelCond,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList,
          [In, Optional] bool CreateSpreadsheet,
          [In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue("-1")] ref object Counts);

        /// <summary>
        /// Returns an int. Codes is an in/out VARIANT whose value the server can replace.
        /// MinNbCodes and MaxNbCodes are optional and go as Type.Missing when omitted.
        /// </summary>
        [DispId(1610743881)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SelectCodesDialog(
          [In, MarshalAs(UnmanagedType.BStr)] string DialogTitle,
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] bool bOutputTextList,
          [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Codes,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinNbCodes,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxNbCodes);

        /// <summary>
        /// The shape of get_SubsetEx without CopyFormatting: one flag defaulting to true, then the
        /// quartet defaulting to empty strings.
        /// </summary>
        [DispId(1610743882)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_Superset(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] bool UseSpreadsheetSelCond = true,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// get_SubsetEx plus CreateSpreadsheet last, defaulting to true, so SubsetEx calls carry
        /// over positionally.
        /// </summary>
        [DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_SubsetEx2(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In] bool UseSpreadsheetSelCond = true,
          [In] bool CopyFormatting = false,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "",
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Buffer is passed as ref byte, so the server receives only the address of the caller's
        /// element, normally the first of a byte array. BufferSize is the only bound the server
        /// sees, so it must not exceed the bytes from that element to the end of the array. [In,
        /// Out] lets the server's writes reach the caller.
        /// </summary>
        [DispId(1610743885)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetRawCase([In] int nCase, [In] int BufferSize, [In, Out] ref byte Buffer);

        /// <summary>
        /// No arguments; one of three transpose entry points alongside TransposeData and
        /// TransposeFile.
        /// </summary>
        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransposeBlock();

        /// <summary>
        /// TextToDouble defaults to false, so TransposeFile() sends false.
        /// </summary>
        [DispId(1610743887)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransposeFile([In] bool TextToDouble = false);

        /// <summary>
        /// Takes the selection quartet alone and returns a bool. Unlike in the subset methods, none
        /// of the four has a default.
        /// </summary>
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool AnalyzeSelectionConditions(
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeList,
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpression,
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeList);

        /// <summary>
        /// GetUniqueValues with one more in bool, putDisplayTextInLLabels, placed between the flag
        /// and the outs. Calls must be rewritten to add it, not just renamed.
        /// </summary>
        [DispId(1610743889)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetUniqueValues2(
          int VarNo,
          bool EvalSelectionConditions,
          bool putDisplayTextInLLabels,
          out Array Values,
          [MarshalAs(UnmanagedType.Struct), Optional] out object Labels);

        /// <summary>
        /// Per-variable read-only bool, keyed by varNb.
        /// </summary>
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_IsDate([In] int varNb);

        /// <summary>
        /// Read-only with the same key as get_IsDate. Its attributes are listed in a different
        /// order, which has no effect.
        /// </summary>
        [DispId(1610743891)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool get_IsTime([In] int varNb);

        /// <summary>
        /// SubsetSplitSpreadsheetEx plus Exact and ExactN before the outs. Neither has a default,
        /// so Ex calls need both bools added.
        /// </summary>
        [DispId(1610743892)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SubsetSplitSpreadsheetEnh(
          [MarshalAs(UnmanagedType.Struct), In] object Variables,
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeExpression,
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeList,
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeExpression,
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeList,
          [In] double dProb,
          [In] bool bQuickRand,
          [In] bool bUseSpreadsheetSelCond,
          [In] bool bUseCaseWiseMDDeletion,
          [In] bool CopyFormatting,
          [In] bool Exact,
          [In] bool ExactN,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet LeftSpreadsheet,
          [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet RightSpreadsheet);

        /// <summary>
        /// Takes a variable list as a BSTR and returns a VARIANT; type-test the result before use.
        /// </summary>
        [DispId(1610743893)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ParseVariableList([MarshalAs(UnmanagedType.BStr), In] string Vars);

        /// <summary>
        /// The return type InputSpreadsheet names an interface type. The bool property of the same
        /// name further down is a member, and C# resolves the name here as a type because it sits
        /// in a type position. Both arrays come back as VARIANT outs.
        /// </summary>
        [DispId(1610743894)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        InputSpreadsheet RecodeToIntegerValues(
          [In] RecodeToIntegerValuesOptions flags,
          [MarshalAs(UnmanagedType.Struct), In] object varsToRecode,
          [In] int startingCodeValue,
          [MarshalAs(UnmanagedType.Struct), Out] out object arrayOfNewVariables,
          [MarshalAs(UnmanagedType.Struct), Out] out object arrayOfMappingSpreadsheets);

        /// <summary>
        /// Returns a VARIANT keyed by case then variable. A VT_DATE VARIANT arrives as a DateTime,
        /// so test the runtime type before casting.
        /// </summary>
        [DispId(1610743895)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        object get_DateValue([In] int CaseNo, [In] int VarNo);

        /// <summary>
        /// The bool is the method's return value, not an HRESULT, so false does not throw; any
        /// failing HRESULT still does. DateValue is written as a VARIANT out.
        /// </summary>
        [DispId(1610743896)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TryGetDateValue(
          [In] int CaseNo,
          [In] int VarNo,
          [MarshalAs(UnmanagedType.Struct), Out] out object DateValue);

        /// <summary>
        /// No arguments. SaveAs and SaveCopyAs take a name.
        /// </summary>
        [DispId(1610743906)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();

        /// <summary>
        /// Overwrite is a VARIANT defaulting to the integer 0, not a bool. Passing true sends
        /// VT_BOOL instead of an integer VARIANT, so the server sees a different type.
        /// </summary>
        [DispId(1610743907)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAs(
          [In, MarshalAs(UnmanagedType.BStr)] string Name,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Both parameters are optional VARIANTs with no default. An omitted one arrives as
        /// Type.Missing, which the marshaler sends as a VT_ERROR VARIANT holding
        /// DISP_E_PARAMNOTFOUND, the COM sign for an omitted argument. Passing null instead sends
        /// VT_EMPTY.
        /// </summary>
        [DispId(1610743908)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName);

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        [DispId(1610743909)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Activate();

        /// <summary>
        /// Case number first, then variable, as in get_Value.
        /// </summary>
        [DispId(1610743910)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GoTo(int CaseNo, int VarNo);

        /// <summary>
        /// No arguments; it opens a block of parameterless commands with Copy, CopyWithHeaders,
        /// Paste and Cut.
        /// </summary>
        [DispId(1610743911)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrintOut();

        /// <summary>
        /// Parameterless.
        /// </summary>
        [DispId(1610743912)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Copy();

        /// <summary>
        /// Parameterless, next to Copy in the vtable.
        /// </summary>
        [DispId(1610743913)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyWithHeaders();

        /// <summary>
        /// Parameterless.
        /// </summary>
        [DispId(1610743914)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Paste();

        /// <summary>
        /// Parameterless, last of the block.
        /// </summary>
        [DispId(1610743915)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Cut();

        /// <summary>
        /// Cells is a VARIANT, so one parameter can take a string or another value. The returned
        /// Range wrapper belongs to the caller.
        /// </summary>
        [DispId(1610743919)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_Range([In, MarshalAs(UnmanagedType.Struct)] object Cells);

        /// <summary>
        /// Row first, then Column, both ints, returning a Range wrapper.
        /// </summary>
        [DispId(1610743921)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_Cells(int Row, int Column);

        /// <summary>
        /// Returns the Range for one variable number.
        /// </summary>
        [DispId(1610743925)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_Variable(int VarNo);

        /// <summary>
        /// Takes one int, named VarNo, and returns a Range.
        /// </summary>
        [DispId(1610743926)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_Case(int VarNo);

        /// <summary>
        /// Takes two corners, not a corner and a size: FirstRow, FirstColumn, LastRow, LastColumn.
        /// So (1, 1, 10, 3) spans rows 1 through 10 and columns 1 through 3.
        /// </summary>
        [DispId(1610743928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_CellsRange(int FirstRow, int FirstColumn, int LastRow, int LastColumn);

        /// <summary>
        /// Var is a VARIANT, so a number or a name both fit the signature.
        /// </summary>
        [DispId(1610743931)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_VariableHeaderCell(
          [MarshalAs(UnmanagedType.Struct), In] object Var);

        /// <summary>
        /// FromVar and ToVar are VARIANTs, each accepting whatever the caller boxes.
        /// </summary>
        [DispId(1610743932)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_VariableHeader(
          [MarshalAs(UnmanagedType.Struct), In] object FromVar,
          [MarshalAs(UnmanagedType.Struct), In] object ToVar);

        /// <summary>
        /// Adds FromRow and ToRow, also VARIANTs, after the variable pair.
        /// </summary>
        [DispId(1610743933)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_VariableHeaderEx(
          [MarshalAs(UnmanagedType.Struct), In] object FromVar,
          [MarshalAs(UnmanagedType.Struct), In] object ToVar,
          [MarshalAs(UnmanagedType.Struct), In] object FromRow,
          [MarshalAs(UnmanagedType.Struct), In] object ToRow);

        /// <summary>
        /// Takes a single case number and returns a Range.
        /// </summary>
        [DispId(1610743935)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_CaseHeaderCell(int CaseNo);

        /// <summary>
        /// Takes FromCase and ToCase as ints.
        /// </summary>
        [DispId(1610743936)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_CaseHeader(int FromCase, int ToCase);

        /// <summary>
        /// The case span comes first, then the column span, all as ints.
        /// </summary>
        [DispId(1610743937)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Range get_CaseHeaderEx(int FromCase, int ToCase, int FromCol, int ToCol);

        /// <summary>
        /// Width per variable as a double; the setter below shares DispId 1610743945.
        /// </summary>
        [DispId(1610743945)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_VariableWidth(int VarNo);

        /// <summary>
        /// Width is the propput value, last after VarNo.
        /// </summary>
        [DispId(1610743945)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VariableWidth(int VarNo, double Width);

        /// <summary>
        /// Description defaults to an empty string. NumericValue is the double key that
        /// get_TextLabel and get_TextLabelDescription read back.
        /// </summary>
        [DispId(1610743947)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetTextLabel(
          int VarNo,
          double NumericValue,
          [MarshalAs(UnmanagedType.BStr), In] string TextLabel,
          [MarshalAs(UnmanagedType.BStr), In] string Description = "");

        /// <summary>
        /// Takes only VarNo. RemoveTextLabel further down removes one label by text or value.
        /// </summary>
        [DispId(1610743948)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveAllLabels(int VarNo);

        /// <summary>
        /// Name and After are required. The six remaining VARIANTs go as Type.Missing when omitted,
        /// which a COM server can tell apart from an explicit value such as 0.
        /// </summary>
        [DispId(1610743949)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddVariables(
          [MarshalAs(UnmanagedType.BStr), In] string Name,
          int After,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object HowMany,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object Type,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object Len,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object MissingData,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object Format,
          [MarshalAs(UnmanagedType.Struct), Optional, In] object LongName);

        /// <summary>
        /// From and To are the two ends of a range of variable numbers.
        /// </summary>
        [DispId(1610743950)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeleteVariables(int From, int To);

        /// <summary>
        /// From, To and After, all ints; the same shape as CopyVariables and MoveCases.
        /// </summary>
        [DispId(1610743951)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MoveVariables(int From, int To, int After);

        /// <summary>
        /// The same three-int shape as MoveVariables.
        /// </summary>
        [DispId(1610743952)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyVariables(int From, int To, int After);

        /// <summary>
        /// Var is a VARIANT; Lag is a signed int.
        /// </summary>
        [DispId(1610743953)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShiftVariables([MarshalAs(UnmanagedType.Struct), In] object Var, int Lag);

        /// <summary>
        /// Variables is required. The quartet defaults to empty strings and weightVar to 0.
        /// </summary>
        [DispId(1610743954)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StandardizeVariables(
          [MarshalAs(UnmanagedType.Struct), In] object Variables,
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeList = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeList = "",
          [In] int weightVar = 0);

        /// <summary>
        /// Same signature and defaults as StandardizeVariables.
        /// </summary>
        [DispId(1610743955)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReplaceMD(
          [MarshalAs(UnmanagedType.Struct), In] object Variables,
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeList = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeList = "",
          [In] int weightVar = 0);

        /// <summary>
        /// The quartet follows Variables directly, each defaulting to an empty string, so
        /// get_Subset(vars) passes four empty BSTRs.
        /// </summary>
        [DispId(1610743956)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        _Spreadsheet get_Subset(
          [In, MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList = "");

        /// <summary>
        /// The three enum options default to scRankSmallest, scRankMean and scRankRegular. The
        /// quartet and weightVar follow with empty and 0 defaults.
        /// </summary>
        [DispId(1610743957)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RankVariables(
          [MarshalAs(UnmanagedType.Struct), In] object Variables,
          [In] RankAssignment Rank1 = RankAssignment.scRankSmallest,
          [In] RankTieResolution Ties = RankTieResolution.scRankMean,
          [In] RankType Type = RankType.scRankRegular,
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionIncludeList = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeExpression = "",
          [MarshalAs(UnmanagedType.BStr), In] string selectionExcludeList = "",
          [In] int weightVar = 0);

        /// <summary>
        /// Seven key, order and by triples, of which only Key1 is required. SortData(k1, o1, b1,
        /// k2) passes k2 as the second key and Type.Missing for Order2, By2 and every later
        /// parameter. SortDataEx further down takes lists instead.
        /// </summary>
        [DispId(1610743958)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SortData(
          [In, MarshalAs(UnmanagedType.Struct)] object Key1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key3,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order3,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By3,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key4,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order4,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By4,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key5,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order5,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By5,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key6,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order6,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By6,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key7,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order7,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object By7);

        /// <summary>
        /// Three optional VARIANTs; Recalculate() sends all three as Type.Missing.
        /// </summary>
        [DispId(1610743959)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Recalculate(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variable,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object FirstCase,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object LastCase);

        /// <summary>
        /// Input is required; AdjustLabels is an optional VARIANT.
        /// </summary>
        [DispId(1610743960)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MergeCases(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object AdjustLabels);

        /// <summary>
        /// Input plus seven optional VARIANTs. It returns nothing, unlike MergeVariablesEx, which
        /// returns a new _Spreadsheet.
        /// </summary>
        [DispId(1610743961)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MergeVariables(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object UnmatchedCases,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Key2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareText,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object VerifyVariables);

        /// <summary>
        /// Input plus an optional Mode VARIANT.
        /// </summary>
        [DispId(1610743962)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MergeTextValues(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Mode);

        /// <summary>
        /// Variable and OtherValueMode are plain values; the other four are VARIANTs, so arrays can
        /// be passed directly.
        /// </summary>
        [DispId(1610743963)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Recode(
          int Variable,
          SpreadsheetRecodeOtherType OtherValueMode,
          [MarshalAs(UnmanagedType.Struct), In] object OtherValue,
          [MarshalAs(UnmanagedType.Struct), In] object SelectionModeArray,
          [MarshalAs(UnmanagedType.Struct), In] object SelectionStringArray,
          [MarshalAs(UnmanagedType.Struct), In] object DestValueArray);

        /// <summary>
        /// After and HowMany, both ints. AddVariables instead takes After as its second argument.
        /// </summary>
        [DispId(1610743964)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddCases(int After, int HowMany);

        /// <summary>
        /// From and To bound a range of case numbers.
        /// </summary>
        [DispId(1610743965)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeleteCases(int From, int To);

        /// <summary>
        /// From, To and After for cases, matching MoveVariables.
        /// </summary>
        [DispId(1610743966)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MoveCases(int From, int To, int After);

        /// <summary>
        /// The same three-int shape for cases.
        /// </summary>
        [DispId(1610743967)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyCases(int From, int To, int After);

        /// <summary>
        /// No arguments.
        /// </summary>
        [DispId(1610743973)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeleteAllCaseNames();

        /// <summary>
        /// No arguments.
        /// </summary>
        [DispId(1610743974)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectAll();

        /// <summary>
        /// No arguments.
        /// </summary>
        [DispId(1610743975)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectCaseNamesOnly();

        /// <summary>
        /// No arguments.
        /// </summary>
        [DispId(1610743976)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectVariableNamesOnly();

        /// <summary>
        /// No arguments; the per-case counterpart is set_CaseMarked.
        /// </summary>
        [DispId(1610743978)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnMarkAll();

        /// <summary>
        /// Keyed by the SpreadsheetDisplayType enum rather than a number. The bool is the propput
        /// value in the setter.
        /// </summary>
        [DispId(1610743979)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_DisplayAttribute([In] SpreadsheetDisplayType Attribute);

        /// <summary>
        /// Setter half; display is last.
        /// </summary>
        [DispId(1610743979)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_DisplayAttribute([In] SpreadsheetDisplayType Attribute, [In] bool display);

        /// <summary>
        /// Index is an int. It returns a GridBorder wrapper and has no setter.
        /// </summary>
        [DispId(1610743981)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        GridBorder get_Gridline([In] int Index);

        /// <summary>
        /// LayoutName as a BSTR.
        /// </summary>
        [DispId(1610743982)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ApplyLayout([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        /// <summary>
        /// No arguments. AutoFitVariables further down takes flags.
        /// </summary>
        [DispId(1610743985)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AutoFitCase();

        /// <summary>
        /// Returns the whole data block as a SAFEARRAY; mind the lower bounds as at
        /// VariableTextLabels.
        /// </summary>
        [DispId(1610743986)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Array get_Data();

        /// <summary>
        /// The array goes by reference with [In] only, so server writes are not copied back. The
        /// parameter is named Array, the same as its type.
        /// </summary>
        [DispId(1610743986)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_Data([In] ref Array Array);

        /// <summary>
        /// Per-variable vector as a SAFEARRAY. get_VDataWithoutMD further down takes the same key.
        /// </summary>
        [DispId(1610743988)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Array get_VData(int VarNo);

        /// <summary>
        /// The same [In] ref pattern as set_Data.
        /// </summary>
        [DispId(1610743988)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_VData(int VarNo, [In] ref Array Vector);

        /// <summary>
        /// CaseAmount first, then VariableAmount.
        /// </summary>
        [DispId(1610743990)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSize(int CaseAmount, int VariableAmount);

        /// <summary>
        /// Per-case vector, getter half of DispId 1610743991.
        /// </summary>
        [DispId(1610743991)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        Array get_CData(int CaseNo);

        /// <summary>
        /// The same [In] ref pattern as set_Data.
        /// </summary>
        [DispId(1610743991)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CData(int CaseNo, [In] ref Array Vector);

        /// <summary>
        /// FileName as a BSTR.
        /// </summary>
        [DispId(1610743997)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddEvent([MarshalAs(UnmanagedType.BStr), In] string FileName);

        /// <summary>
        /// No arguments.
        /// </summary>
        [DispId(1610743999)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RunEvent();

        /// <summary>
        /// Keyed by the FileFormat enum, the same type ImportData takes first; the result is a
        /// VARIANT.
        /// </summary>
        [DispId(1610744002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object get_ContentData([In] FileFormat FileFormat);

        /// <summary>
        /// VarNo and Length as ints. set_VariableTypeLength takes the same two ints under another
        /// DispId.
        /// </summary>
        [DispId(1610744003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void VariableSetTextType(int VarNo, int Length);

        /// <summary>
        /// Returns an IDispatch pointer typed as object, not _Spreadsheet, so callers cast it or
        /// use it late-bound.
        /// </summary>
        [DispId(1610744004)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        object get_MappedSubset([MarshalAs(UnmanagedType.Struct), In] object Vars);

        /// <summary>
        /// Only FileName is required. With defaults, ExportText(f) passes FirstRow 1, LastRow 0,
        /// FirstColumn 1, LastColumn 0, Separator 9 as an int, and four flags of which
        /// UseTextLabels and OverWriteFile are true. The bool result is a return value, so false
        /// does not throw.
        /// </summary>
        [DispId(1610744005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportText(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] int Separator = 9,
          [In] bool UseTextLabels = true,
          [In] bool CaseNamesToFirstColumn = false,
          [In] bool VariableNamesToFirstRow = false,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Like ExportText minus Separator, so positional arguments copied from ExportText shift
        /// left by one after LastColumn.
        /// </summary>
        [DispId(1610744006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportXLS(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] bool UseTextLabels = true,
          [In] bool CaseNamesToFirstColumn = false,
          [In] bool VariableNamesToFirstRow = false,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Inserts ExportFormatting before OverWriteFile. A positional ExportXLS call with nine
        /// arguments puts its OverWriteFile value into ExportFormatting here, and OverWriteFile
        /// falls back to true.
        /// </summary>
        [DispId(1610744007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportXLS2(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] bool UseTextLabels = true,
          [In] bool CaseNamesToFirstColumn = false,
          [In] bool VariableNamesToFirstRow = false,
          [In] bool ExportFormatting = false,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Inserts VariableLongNames and ExportFormatting before OverWriteFile. The ninth
        /// positional argument now means VariableLongNames, and only an eleventh reaches
        /// OverWriteFile.
        /// </summary>
        [DispId(1610744008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportXLSEx(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] bool UseTextLabels = true,
          [In] bool CaseNamesToFirstColumn = false,
          [In] bool VariableNamesToFirstRow = false,
          [In] bool VariableLongNames = false,
          [In] bool ExportFormatting = false,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Range bounds as in ExportText, then UseTextLabels and OverWriteFile, both true by
        /// default.
        /// </summary>
        [DispId(1610744009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportXML(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] bool UseTextLabels = true,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Hidden; an int Option and two VARIANTs, none optional.
        /// </summary>
        [DispId(1610744010)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyData(
          [In] int Option,
          [In, MarshalAs(UnmanagedType.Struct)] object Data,
          [In, MarshalAs(UnmanagedType.Struct)] object Data2);

        /// <summary>
        /// Hidden. Buffer is [In] ref byte, so the server reads from the caller's element address.
        /// As with GetRawCase, BufferSize must cover only the bytes available from that element
        /// onward.
        /// </summary>
        [DispId(1610744011)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyRawData(
          [In] int StartCase,
          [In] int StartVar,
          [In] int EndCase,
          [In] int EndVar,
          [In] int BufferSize,
          [In] ref byte Buffer);

        /// <summary>
        /// LabelOrValue is a VARIANT, so either a string or a number fits the signature.
        /// </summary>
        [DispId(1610744012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveTextLabel([In] int VarNo, [In, MarshalAs(UnmanagedType.Struct)] object LabelOrValue);

        /// <summary>
        /// sep defaults to ";" and opt to scIgnoreFormula; Formulas is a VARIANT.
        /// </summary>
        [DispId(1610744013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Transform([In, MarshalAs(UnmanagedType.Struct)] object Formulas, [In, MarshalAs(UnmanagedType.BStr)] string sep = ";", [In] SpreadSheetTransformOption opt = SpreadSheetTransformOption.scIgnoreFormula);

        /// <summary>
        /// Hidden; an int Option and two VARIANTs, the same shape as CopyData.
        /// </summary>
        [DispId(1610744014)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SewssOpt([In] int Option, [In, MarshalAs(UnmanagedType.Struct)] object Data1, [In, MarshalAs(UnmanagedType.Struct)] object Data2);

        /// <summary>
        /// Hidden; a FileFormat enum and a VARIANT.
        /// </summary>
        [DispId(1610744016)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ImportData([In] FileFormat FileFormat, [In, MarshalAs(UnmanagedType.Struct)] object Data);

        /// <summary>
        /// Hidden; a bool first, then a BSTR defaulting to the empty string.
        /// </summary>
        [DispId(1610744018)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Protect([In] bool bProtect, [In, MarshalAs(UnmanagedType.BStr)] string Password = "");

        /// <summary>
        /// VarList is a VARIANT. It returns a new _Spreadsheet owned by the caller.
        /// </summary>
        [DispId(1610744019)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet DeleteCasesWithMissingData([In, MarshalAs(UnmanagedType.Struct)] object VarList);

        /// <summary>
        /// ident is in/out, so the server may rewrite the caller's int. tvm goes in, and tvmold
        /// comes back as a separate interface out with its own wrapper.
        /// </summary>
        [DispId(1610744020)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetTextValuesManager(
          [In, Out] ref int ident,
          [In, MarshalAs(UnmanagedType.Interface)] TextValuesManager tvm,
          [MarshalAs(UnmanagedType.Interface)] out TextValuesManager tvmold);

        /// <summary>
        /// Per-variable SAFEARRAY with the same key as get_VData.
        /// </summary>
        [DispId(1610744023)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Array get_VDataWithoutMD([In] int VarNo);

        /// <summary>
        /// sep defaults to ";" and opt to scIgnoreFormulaII; the two trailing bools default to
        /// false.
        /// </summary>
        [DispId(1610744024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransformWithExtraOptions(
          [In, MarshalAs(UnmanagedType.Struct)] object Formulas,
          [In, MarshalAs(UnmanagedType.BStr)] string sep = ";",
          [In] SpreadSheetTransformOptionII opt = SpreadSheetTransformOptionII.scIgnoreFormulaII,
          [In] bool bCalculateAll = false,
          [In] bool bReplaceFormula = false);

        /// <summary>
        /// The order is Left, right, Top, bottom, matching GetMargins.
        /// </summary>
        [DispId(1610744026)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetMargins([In] int Left, [In] int right, [In] int Top, [In] int bottom);

        /// <summary>
        /// Four int outs in the SetMargins order, so values read here can be passed straight back.
        /// </summary>
        [DispId(1610744027)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetMargins([Out] out int Left, [Out] out int right, [Out] out int Top, [Out] out int bottom);

        /// <summary>
        /// Four VARIANT variable references, then an enum; fmtStr defaults to the empty string.
        /// </summary>
        [DispId(1610744028)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void NumericDateOperation(
          [In, MarshalAs(UnmanagedType.Struct)] object varOfInterest,
          [In, MarshalAs(UnmanagedType.Struct)] object dayVar,
          [In, MarshalAs(UnmanagedType.Struct)] object monthVar,
          [In, MarshalAs(UnmanagedType.Struct)] object yearVar,
          [In] DateOperationDateMethod dateMethod,
          [In, MarshalAs(UnmanagedType.BStr)] string fmtStr = "");

        /// <summary>
        /// Every parameter is required: the two variables are VARIANTs and the two modes are enums.
        /// </summary>
        [DispId(1610744029)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TextDateOperation(
          [In, MarshalAs(UnmanagedType.Struct)] object srcVar,
          [In, MarshalAs(UnmanagedType.Struct)] object destVar,
          [In, MarshalAs(UnmanagedType.BStr)] string formatStr,
          [In] DateOperationTransformMode transformMode,
          [In] DateOperationUsageMode labelUsageMode);

        /// <summary>
        /// Only Input, mergeType, keys1 and keys2 are required. Strings default to empty, bools to
        /// false, both unmatched modes to scMergeFillWithMD, and the object lists to Type.Missing.
        /// The selection quartet appears twice, with suffix 1 then suffix 2. It returns a new
        /// caller-owned _Spreadsheet.
        /// </summary>
        [DispId(1610744030)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet MergeVariablesEx(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In] SpreadsheetType1 mergeType,
          [In, MarshalAs(UnmanagedType.Struct)] object keys1,
          [In, MarshalAs(UnmanagedType.Struct)] object keys2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile,
          [In, Optional, DefaultParameterValue(false)] bool bOverwrite,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond1,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2,
          [In] bool bCopyFormatting1 = false,
          [In] bool bCopyFormatting2 = false);

        /// <summary>
        /// createNewVariable defaults to true and TextOperationFlags to Type.Missing; prefix and
        /// Separator default to empty strings.
        /// </summary>
        [DispId(1610744033)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ConcatenateVariables(
          [In, MarshalAs(UnmanagedType.Struct)] object VarList,
          [In] int destVarOrInsertAfter,
          [In, Optional, DefaultParameterValue(true)] bool createNewVariable,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextOperationFlags,
          [In, MarshalAs(UnmanagedType.BStr)] string prefix = "",
          [In, MarshalAs(UnmanagedType.BStr)] string Separator = "");

        /// <summary>
        /// TransformWithExtraOptions plus bAllowCreateNewVariables last, defaulting to false, so
        /// older calls carry over.
        /// </summary>
        [DispId(1610744034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransformWithExtraOptions2(
          [In, MarshalAs(UnmanagedType.Struct)] object Formulas,
          [In, MarshalAs(UnmanagedType.BStr)] string sep = ";",
          [In] SpreadSheetTransformOptionII opt = SpreadSheetTransformOptionII.scIgnoreFormulaII,
          [In] bool bCalculateAll = false,
          [In] bool bReplaceFormula = false,
          [In] bool bAllowCreateNewVariables = false);

        /// <summary>
        /// All three flags have defaults: Height and Width true, ExpandOnly false.
        /// </summary>
        [DispId(1610744037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AutoFitVariables(
          [In] bool Height = true,
          [In] bool Width = true,
          [In] bool ExpandOnly = false);

        /// <summary>
        /// Source and destination variable numbers, then two VARIANTs.
        /// </summary>
        [DispId(1610744038)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RecodeGroups(
          [In] int sourceVariable,
          [In] int destVariable,
          [In, MarshalAs(UnmanagedType.Struct)] object Groups,
          [In, MarshalAs(UnmanagedType.Struct)] object NewValues);

        /// <summary>
        /// Keyed by the PrintHeaderPlacement enum; the text is a BSTR.
        /// </summary>
        [DispId(1610744039)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_PrintHeader([In] PrintHeaderPlacement Placement);

        /// <summary>
        /// Text is the propput value, last.
        /// </summary>
        [DispId(1610744039)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_PrintHeader([In] PrintHeaderPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// The same pattern, keyed by PrintFooterPlacement.
        /// </summary>
        [DispId(1610744041)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        string get_PrintFooter([In] PrintFooterPlacement Placement);

        /// <summary>
        /// Setter for PrintFooter; Text is last.
        /// </summary>
        [DispId(1610744041)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_PrintFooter([In] PrintFooterPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// All three lists default to the integer 0 as VARIANTs. CopyFormatting defaults to true
        /// here, unlike the false default in the subset and filter methods, and MakeNewSpreadsheet
        /// defaults to false.
        /// </summary>
        [DispId(1610744043)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet SortDataEx(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Direction,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object By,
          [In] bool MakeNewSpreadsheet = false,
          [In] bool CopyFormatting = true);

        /// <summary>
        /// OverWriteFile defaults to true; a false result does not throw.
        /// </summary>
        [DispId(1610744044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsPDF([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] bool OverWriteFile = true);

        /// <summary>
        /// Both bounds are optional VARIANTs, so ClearCaseStates() sends two Type.Missing values.
        /// </summary>
        [DispId(1610744056)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearCaseStates(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object FromCase,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToCase);

        /// <summary>
        /// VarNumber is an optional VARIANT, so get_CaseState(n) sends Type.Missing for it. It
        /// returns a StaCaseState wrapper.
        /// </summary>
        [DispId(1610744057)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        StaCaseState get_CaseState(int CaseNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VarNumber);

        /// <summary>
        /// The optional VarNumber sits between CaseNumber and cs because propput puts the value
        /// last. A C# call that skips it passes Type.Missing or names cs.
        /// </summary>
        [DispId(1610744057)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseState(
          [In] int CaseNumber,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object VarNumber,
          [In, MarshalAs(UnmanagedType.Interface)] StaCaseState cs);

        /// <summary>
        /// DispId 1610744054 is lower than the 1610744056 and 1610744057 declared above it. Late
        /// binding uses the number and early binding uses declaration order, and the two need not
        /// agree.
        /// </summary>
        [DispId(1610744054)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool get_CaseStateVar([In] int VarNumber);

        /// <summary>
        /// Setter for CaseStateVar; b is last.
        /// </summary>
        [DispId(1610744054)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseStateVar([In] int VarNumber, [In] bool b);

        /// <summary>
        /// Every parameter is optional: bShowDialog false, bSetColor and bSetMarker true, and seven
        /// VARIANTs sent as Type.Missing.
        /// </summary>
        [DispId(1610744059)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ColorByCategory(
          [In, Optional, DefaultParameterValue(false)] bool bShowDialog,
          [In, Optional, DefaultParameterValue(true)] bool bSetColor,
          [In, Optional, DefaultParameterValue(true)] bool bSetMarker,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object CatVarNumber,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object TypeOfCategory,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryData1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryData2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object CaseStateVarNumber,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColorPalette,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object MarkerPalette);

        /// <summary>
        /// All parameters have defaults. The object lists default to the integer 0 rather than
        /// Type.Missing, so omitted lists arrive as an integer VARIANT. Type defaults to
        /// scMergeRelational, both unmatched modes to scMergeFillWithMD, and MatchBy to
        /// scMergeAuto.
        /// </summary>
        [DispId(1610744060)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet MergeVariablesMatching(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool DropMultiples1 = false,
          [In] bool DropMultiples2 = false,
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Input defaults to 0, Unmatched to scMergeFillWithMD and both output lists to 0. Both
        /// quartets default to empty strings.
        /// </summary>
        [DispId(1610744061)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesConcatenate(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 Unmatched,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Here the output lists default to the empty string, not 0 as in the neighbouring merge
        /// methods, so an omitted list arrives as a string VARIANT.
        /// </summary>
        [DispId(1610744062)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet MergeVariablesCartesian(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Recode defaults to scMergeConcatenateText2; the three lists default to 0.
        /// </summary>
        [DispId(1610744063)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeTextLabels(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType5.scMergeConcatenateText2)] SpreadsheetType5 Recode,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables,
          [In] bool CopyFormatting = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Recode defaults to scMergeAdjustText. MatchByVarName comes after the two quartets with a
        /// false default.
        /// </summary>
        [DispId(1610744064)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeCasesEx(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType4.scMergeAdjustText)] SpreadsheetType4 Recode,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool MatchByVarName = false,
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Goes from name to variable number, the reverse of the VariableName indexer.
        /// </summary>
        [DispId(1610744066)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int VariableNumber([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Takes a start and a count per axis, not a start and an end as in get_CellsRange.
        /// GetData(5, 3, 2, 4) covers cases 5 to 7 and variables 2 to 5. LabelsAsText defaults to
        /// true, and the result is a VARIANT.
        /// </summary>
        [DispId(1610744067)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetData(
          [In] int StartCase,
          [In] int nbCases,
          [In] int StartVar,
          [In] int nbVars,
          [In] bool LabelsAsText = true);

        /// <summary>
        /// Takes a start case and a start variable only; there are no count parameters, so any
        /// extent is carried by Data.
        /// </summary>
        [DispId(1610744068)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetData(
          [In] int StartCase,
          [In] int StartVar,
          [In, MarshalAs(UnmanagedType.Struct)] object Data);

        /// <summary>
        /// Variables defaults to the integer -1 as a VARIANT. The selection strings have different
        /// names here but keep the include-then-exclude order. OverWriteFile defaults to true.
        /// </summary>
        [DispId(1610744070)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportSAS(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "",
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Same parameters and defaults as ExportSAS.
        /// </summary>
        [DispId(1610744071)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportSPSS(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "",
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Same parameters and defaults as ExportSAS.
        /// </summary>
        [DispId(1610744072)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportJMP(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "",
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Same parameters and defaults as ExportSAS.
        /// </summary>
        [DispId(1610744073)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportMTW(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In, Optional, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object Variables,
          [In, MarshalAs(UnmanagedType.BStr)] string InputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string OutputSelFileName = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string IncludeCases = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeExpr = "",
          [In, MarshalAs(UnmanagedType.BStr)] string ExcludeCases = "",
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Same parameters and defaults as MergeVariablesEx.
        /// </summary>
        [DispId(1610744074)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesVerifySort(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In] SpreadsheetType1 mergeType,
          [In, MarshalAs(UnmanagedType.Struct)] object keys1,
          [In, MarshalAs(UnmanagedType.Struct)] object keys2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile,
          [In, Optional, DefaultParameterValue(false)] bool bOverwrite,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond1,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2,
          [In] bool bCopyFormatting1 = false,
          [In] bool bCopyFormatting2 = false);

        /// <summary>
        /// Portrait and Overwrite both default to true.
        /// </summary>
        [DispId(1610744075)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsPDFEx(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In] bool Portrait = true,
          [In] bool Overwrite = true);

        /// <summary>
        /// LockFlags is the SpreadsheetLockType enum that the LockFlags property further down
        /// returns.
        /// </summary>
        [DispId(1610744076)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Lock(
          [In, MarshalAs(UnmanagedType.BStr)] string Password,
          [In] SpreadsheetLockType LockFlags);

        /// <summary>
        /// One BSTR argument.
        /// </summary>
        [DispId(1610744077)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Unlock([In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// FirstIndex and Count as ints; it returns one BSTR.
        /// </summary>
        [DispId(1610744085)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string GetLogEntries([In] int FirstIndex, [In] int Count);

        /// <summary>
        /// iFirstEntry defaults to 1 and iLastEntry to 0. It returns a caller-owned _Spreadsheet.
        /// </summary>
        [DispId(1610744086)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet ExportLog([In] int iFirstEntry = 1, [In] int iLastEntry = 0);

        /// <summary>
        /// Per-case double, getter half of DispId 1610744087.
        /// </summary>
        [DispId(1610744087)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        double get_CaseHeight([In] int CaseNo);

        /// <summary>
        /// The value parameter is named Width but is the propput value for CaseHeight, last after
        /// CaseNo.
        /// </summary>
        [DispId(1610744087)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_CaseHeight([In] int CaseNo, [In] double Width);

        /// <summary>
        /// MergeVariablesEx plus bVerifySorted and bPreserveOrder at the end, both false by
        /// default, so MergeVariablesEx calls carry over positionally.
        /// </summary>
        [DispId(1610744089)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet MergeVariablesPO(
          [In, MarshalAs(UnmanagedType.Struct)] object Input,
          [In] SpreadsheetType1 mergeType,
          [In, MarshalAs(UnmanagedType.Struct)] object keys1,
          [In, MarshalAs(UnmanagedType.Struct)] object keys2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string outFile,
          [In, Optional, DefaultParameterValue(false)] bool bOverwrite,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortOrders,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object SortTypes,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples1,
          [In, Optional, DefaultParameterValue(false)] bool bDropMultiples2,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond1,
          [In, Optional, DefaultParameterValue(false)] bool applySelCond2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2,
          [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars1,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object selectedVars2,
          [In] bool bCopyFormatting1 = false,
          [In] bool bCopyFormatting2 = false,
          [In] bool bVerifySorted = false,
          [In] bool bPreserveOrder = false);

        /// <summary>
        /// MergeVariablesMatching plus VerifySorted, PreserveOrder, CurrentIsSorted and
        /// MergeIsSorted, inserted before CreateSpreadsheet. A positional call that set
        /// CreateSpreadsheet as its twenty-second argument now sets VerifySorted.
        /// </summary>
        [DispId(1610744090)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatchingEx(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool DropMultiples1 = false,
          [In] bool DropMultiples2 = false,
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool VerifySorted = false,
          [In] bool PreserveOrder = false,
          [In] bool CurrentIsSorted = false,
          [In] bool MergeIsSorted = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Per-variable bool getter under DispId 1610744091.
        /// </summary>
        [DispId(1610744091)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_AllowTextLabels([In] int VarNo);

        /// <summary>
        /// Allow is the propput value.
        /// </summary>
        [DispId(1610744091)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_AllowTextLabels([In] int VarNo, [In] bool Allow);

        /// <summary>
        /// A different member from get_VData: different DispId, no VarNo key, and a VARIANT result.
        /// The defaults are scVDataVariableName, InitialVar 1 and NumberOfVars -1.
        /// </summary>
        [DispId(1610744093)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetVData([In] GetVDataType TypeOfData = GetVDataType.scVDataVariableName, [In] int InitialVar = 1, [In] int NumberOfVars = -1);

        /// <summary>
        /// Orientation defaults to scPDFLandscape, Width to 2159, Length to 2794 and Overwrite to
        /// true.
        /// </summary>
        [DispId(1610744094)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsPDFCustom(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] PDFOrientation Orientation = PDFOrientation.scPDFLandscape,
          [In] int Width = 2159,
          [In] int Length = 2794,
          [In] bool Overwrite = true);

        /// <summary>
        /// Goes from case name to index, the reverse of get_CaseName.
        /// </summary>
        [DispId(1610744095)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        int get_CaseNameIndex([In, MarshalAs(UnmanagedType.BStr)] string CaseName);

        /// <summary>
        /// Hidden; no arguments and an int result.
        /// </summary>
        [DispId(1610744096)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int PersistInGIT();

        /// <summary>
        /// Variables is optional; the result is a VARIANT.
        /// </summary>
        [DispId(1610744097)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object OptimalTextVariableWidths(
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// lengths comes first and is required; Variables is optional.
        /// </summary>
        [DispId(1610744098)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetTextVariableWidths(
          [In, MarshalAs(UnmanagedType.Struct)] object lengths,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// Name defaults to empty and Overwrite to false, unlike the true default of the export
        /// methods; it returns a BSTR.
        /// </summary>
        [DispId(1610744099)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string SaveCopyAs([In, MarshalAs(UnmanagedType.BStr)] string Name = "", [In] bool Overwrite = false);

        /// <summary>
        /// Hidden; a VARIANT, an insert position and a bool, none optional.
        /// </summary>
        [DispId(1610744101)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddVirtualVariables(
          [In, MarshalAs(UnmanagedType.Struct)] object Data,
          [In] int nInsertAfterVar,
          [In] bool MaskExisting);

        /// <summary>
        /// ExportText plus UseDisplay, EnglishNumbers and includeHeaderAndInfoBox after
        /// OverWriteFile, defaulting to true, false and true.
        /// </summary>
        [DispId(1610744102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportTextEx(
          [MarshalAs(UnmanagedType.BStr), In] string FileName,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In] int Separator = 9,
          [In] bool UseTextLabels = true,
          [In] bool CaseNamesToFirstColumn = false,
          [In] bool VariableNamesToFirstRow = false,
          [In] bool OverWriteFile = true,
          [In] bool UseDisplay = true,
          [In] bool EnglishNumbers = false,
          [In] bool includeHeaderAndInfoBox = true);

        /// <summary>
        /// MergeCasesEx with DropUnMatchVar inserted after MatchByVarName. A positional
        /// MergeCasesEx call's fourteenth argument, meant as CopyFormatting1, now lands on
        /// DropUnMatchVar.
        /// </summary>
        [DispId(1610744103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet MergeCasesEx2(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType4.scMergeAdjustText)] SpreadsheetType4 Recode,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool MatchByVarName = false,
          [In] bool DropUnMatchVar = false,
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// FirstRow defaults to 1 and LastRow to 0, followed by four optional VARIANT arrays.
        /// VerifyCondition, ClearCurrent and VerifyShow have enum and bool defaults.
        /// </summary>
        [DispId(1610744104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void VerifyData(
          [In, Optional, DefaultParameterValue(1)] int FirstRow,
          [In, Optional, DefaultParameterValue(0)] int LastRow,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayValidCases,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayValidIf,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayInvalidCases,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrayInvalidIf,
          [In] SpreadsheetVerifyConditions VerifyCondition = SpreadsheetVerifyConditions.scVerifyAllConditions,
          [In] bool ClearCurrent = true,
          [In] SpreadsheetVerifyShow VerifyShow = SpreadsheetVerifyShow.scVerifyShowMarked);

        /// <summary>
        /// Width defaults to the literal shown, a hair below 1.8. Length defaults to 20, Transfer
        /// to scTransferFromCase, Variable to 0 and TextLabelsOnly to false.
        /// </summary>
        [DispId(1610744105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CaseNamesManager(
          [In] int Length = 20,
          [In] double Width = 1.7999999523162842,
          [In] CaseNamesTransfer Transfer = CaseNamesTransfer.scTransferFromCase,
          [In] int Variable = 0,
          [In] bool TextLabelsOnly = false);

        /// <summary>
        /// Two ints.
        /// </summary>
        [DispId(1610744106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MaxHeaders(int ColumnRows, int RowColumns);

        /// <summary>
        /// Hidden per-variable bool.
        /// </summary>
        [DispId(1610744108)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        bool get_IsVirtualVariable([In] int VarNo);

        /// <summary>
        /// Hidden per-variable bool; its attribute order differs from its neighbour with no effect.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [SpecialName]
        [DispId(1610744109)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool get_IsVariableLengthText([In] int VarNo);

        /// <summary>
        /// Hidden; an IStringTable interface plus two VARIANTs.
        /// </summary>
        [DispId(1610744110)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetStringTable(
          [In, MarshalAs(UnmanagedType.Interface)] IStringTable p,
          [In, MarshalAs(UnmanagedType.Struct)] object variableLenTextVarNumbers,
          [In, MarshalAs(UnmanagedType.Struct)] object virtualLengths);

        /// <summary>
        /// No arguments; it returns a caller-owned _Spreadsheet.
        /// </summary>
        [DispId(1610744111)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        _Spreadsheet CloneVirtual();

        /// <summary>
        /// The bool is the result. The four outs are VARIANTs marked optional and should be
        /// type-tested.
        /// </summary>
        [DispId(1610744112)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsValidFormula(
          [In, MarshalAs(UnmanagedType.BStr)] string formula,
          [Optional, MarshalAs(UnmanagedType.Struct), Out] out object errorMsg,
          [Optional, MarshalAs(UnmanagedType.Struct), Out] out object varsInUse,
          [Optional, MarshalAs(UnmanagedType.Struct), Out] out object errPosBegin,
          [Optional, MarshalAs(UnmanagedType.Struct), Out] out object errPosEnd);

        /// <summary>
        /// Hidden. Seven required values come first, then four range ints defaulting to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610744113)]
        bool Log(
          [In] int category,
          [In] int Action,
          [In] bool allow_cancel,
          [In, MarshalAs(UnmanagedType.BStr)] string old_val,
          [In, MarshalAs(UnmanagedType.BStr)] string new_val,
          [In, MarshalAs(UnmanagedType.BStr)] string misc,
          [In, MarshalAs(UnmanagedType.BStr)] string Reason,
          [In] int FirstCase = -1,
          [In] int firstVar = -1,
          [In] int LastCase = -1,
          [In] int lastVar = -1);

        /// <summary>
        /// Same signature and Overwrite default as SaveAs.
        /// </summary>
        [DispId(1610744114)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsVersion6(
          [In, MarshalAs(UnmanagedType.BStr)] string Name,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Same signature and Overwrite default as SaveAs.
        /// </summary>
        [DispId(1610744115)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsVersion61(
          [In, MarshalAs(UnmanagedType.BStr)] string Name,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Same signature and Overwrite default as SaveAs.
        /// </summary>
        [DispId(1610744116)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SaveAsVersion7_11(
          [In, MarshalAs(UnmanagedType.BStr)] string Name,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// GetData with a GetDataOptions flags parameter in place of LabelsAsText, defaulting to
        /// scGetDataDefault.
        /// </summary>
        [DispId(1610744117)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetData2(
          [In] int StartCase,
          [In] int nbCases,
          [In] int StartVar,
          [In] int nbVars,
          [In] GetDataOptions flags = GetDataOptions.scGetDataDefault);

        /// <summary>
        /// RecordedMacro is a BSTR out; the bool is the return value.
        /// </summary>
        [DispId(1610744118)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowVariableSpecsDialog(
          [In] int VarNo,
          [In] bool bForRecording,
          [MarshalAs(UnmanagedType.BStr), Out] out string RecordedMacro);

        /// <summary>
        /// TextEncoding comes before FirstRow, so positional ExportText arguments shift right by
        /// one. Separators are strings here, defaulting to CR LF and a tab. CaseNamesToFirstColumn
        /// and VariableNamesToFirstRow default to true here, but to false in ExportText.
        /// </summary>
        [DispId(1610744119)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportTextEnh(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In] int TextEncoding = 1,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In, MarshalAs(UnmanagedType.BStr)] string RowSeparator = "\r\n",
          [In, MarshalAs(UnmanagedType.BStr)] string ColSeparator = "\t",
          [In] bool CaseNamesToFirstColumn = true,
          [In] bool VariableNamesToFirstRow = true,
          [In] bool includeHeaderAndInfoBox = false,
          [In] bool UseLongVariableNames = true,
          [In] bool UseTextLabels = true,
          [In] bool UseDisplay = true,
          [In] bool EnglishNumbers = true,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// Vars and types are required; lengths is optional.
        /// </summary>
        [DispId(1610744120)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetVariableTypes(
          [In, MarshalAs(UnmanagedType.Struct)] object Vars,
          [In, MarshalAs(UnmanagedType.Struct)] object types,
          [In, Optional, MarshalAs(UnmanagedType.Struct)] object lengths);

        /// <summary>
        /// Hidden. SheetName is [Optional] with no default, so an omitted one passes null; Append
        /// defaults to true.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610744121)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool AppendXLSX(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In, Optional, DefaultParameterValue(1)] int FirstRow,
          [In, Optional, DefaultParameterValue(0)] int LastRow,
          [In, Optional, DefaultParameterValue(1)] int FirstColumn,
          [In, Optional, DefaultParameterValue(0)] int LastColumn,
          [In, Optional, DefaultParameterValue(true)] bool UseTextLabels,
          [In, Optional, DefaultParameterValue(false)] bool CaseNamesToFirstColumn,
          [In, Optional, DefaultParameterValue(false)] bool VariableNamesToFirstRow,
          [In, Optional, DefaultParameterValue(false)] bool VariableLongNames,
          [In, Optional, DefaultParameterValue(false)] bool ExportFormatting,
          [In, Optional, DefaultParameterValue(true)] bool Append,
          [In, Optional, MarshalAs(UnmanagedType.BStr)] string SheetName);

        /// <summary>
        /// MergeVariablesMatchingEx with MatchLikeSQL inserted sixth. A positional
        /// MergeVariablesMatchingEx call's sixth argument, MatchVariables1, now lands on this bool,
        /// and an object or int there no longer compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610744122)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatchingEx2(
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Input,
          [In, Optional, DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1,
          [In, Optional, DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2,
          [In, Optional, DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy,
          [In, Optional, DefaultParameterValue(false)] bool MatchLikeSQL,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object MatchVariables2,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables1,
          [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object OutputVariables2,
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2 = "",
          [In, MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2 = "",
          [In] bool DropMultiples1 = false,
          [In] bool DropMultiples2 = false,
          [In] bool CopyFormatting1 = false,
          [In] bool CopyFormatting2 = false,
          [In] bool VerifySorted = false,
          [In] bool PreserveOrder = false,
          [In] bool CurrentIsSorted = false,
          [In] bool MergeIsSorted = false,
          [In] bool CreateSpreadsheet = true);

        /// <summary>
        /// Two BSTRs, both required.
        /// </summary>
        [DispId(1610744123)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SaveToEnterprise([In, MarshalAs(UnmanagedType.BStr)] string AuditLogReason, [In, MarshalAs(UnmanagedType.BStr)] string Comment);

        /// <summary>
        /// ExportTextEnh plus one more bool before OverWriteFile, defaulting to true. A positional
        /// call that set OverWriteFile as its sixteenth argument now sets that new flag.
        /// </summary>
        [DispId(1610744124)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportTextEnhEx(
          [In, MarshalAs(UnmanagedType.BStr)] string FileName,
          [In] int TextEncoding = 1,
          [In] int FirstRow = 1,
          [In] int LastRow = 0,
          [In] int FirstColumn = 1,
          [In] int LastColumn = 0,
          [In, MarshalAs(UnmanagedType.BStr)] string RowSeparator = "\r\n",
          [In, MarshalAs(UnmanagedType.BStr)] string ColSeparator = "\t",
          [In] bool CaseNamesToFirstColumn = true,
          [In] bool VariableNamesToFirstRow = true,
          [In] bool includeHeaderAndInfoBox = false,
          [In] bool UseLongVariableNames = true,
          [In] bool UseTextLabels = true,
          [In] bool UseDisplay = true,
          [In] bool EnglishNumbers = true,
          [In] bool LikeExcel = true,
          [In] bool OverWriteFile = true);

        /// <summary>
        /// staSpreadsheet crosses as IDispatch; Options defaults to scExpropriateAll.
        /// </summary>
        [DispId(1610744125)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ExpropriateStaSpreadsheet(
          [In, MarshalAs(UnmanagedType.IDispatch)] object staSpreadsheet,
          [In] ExpropriateSpreadsheetOptions Options = ExpropriateSpreadsheetOptions.scExpropriateAll);

        /// <summary>
        /// ss has no MarshalAs, so it marshals as an interface pointer for this interface's own
        /// IID.
        /// </summary>
        [DispId(1610744126)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Swap(_Spreadsheet ss);

        /// <summary>
        /// A parameterized getter with SingleCase defaulting to true.
        /// </summary>
        [SpecialName]
        [DispId(1610744127)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool get_IsEmpty([In] bool SingleCase = true);

        /// <summary>
        /// FilePath is required; the four coordinates default to 0.
        /// </summary>
        [DispId(1610744128)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool InsertObject([In, MarshalAs(UnmanagedType.BStr)] string FilePath, [In] int Left = 0, [In] int Top = 0, [In] int right = 0, [In] int bottom = 0);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the COM default member. A late-bound client that reads the
        /// object without naming a member reaches Name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            // The getter returns a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter takes the value as an in BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only count; no setter shares DispId 1610743812.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        int NumberOfVariables {
            // Getter only.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }

        /// <summary>
        /// Written in hex, 0x60020005 equals 1610743813, in the same numbering as the decimal
        /// DispIds around it.
        /// </summary>
        [DispId(0x60020005)]
        int NumberOfCases {
          // Getter only.
          [DispId(0x60020005)]
          [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
          get;
        }

        /// <summary>
        /// Read-write int under DispId 1610743814.
        /// </summary>
        [DispId(1610743814)]
        int CaseNameLength
        {
            // Getter.
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Setter; the [In] attribute restates the default direction.
            [DispId(1610743814)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// The C# indexer, renamed VariableName in metadata by IndexerName. C# callers write
        /// ss[varNo], and late-bound callers use VariableName(varNo).
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("VariableName")]
        [System.Runtime.InteropServices.DispId(1610743815)]
        string this[[System.Runtime.InteropServices.In()] int VarNo] {
            // Returns the name as a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Takes the new name as an in BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743815)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write bool. It is distinct from the InputSpreadsheet type returned by
        /// RecodeToIntegerValues.
        /// </summary>
        [DispId(1610743835)]
        bool InputSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743835)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743835)] [param: In()] set; }

        /// <summary>
        /// Read-only int.
        /// </summary>
        [DispId(1610743884)]
        int CaseLength { [DispId(1610743884), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Returns the _Application interface wrapper; getter only.
        /// </summary>
        [DispId(1610743898)]
        _Application Application { [DispId(1610743898), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write bool.
        /// </summary>
        [DispId(1610743902)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743902)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743902)] [param: In()] set; }

        /// <summary>
        /// Read-write bool under DispId 1610743904.
        /// </summary>
        [DispId(1610743904)]
        bool Saved
        {
            // Getter.
            [DispId(1610743904)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Setter.
            [DispId(1610743904)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Read-only Range, written with its namespace but the same Range type used elsewhere.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743920)]
        STATISTICA.Range EntireRange {
            // The getter returns an interface pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743920)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Hex 0x60020073 equals 1610743923, in the same numbering as its decimal neighbours; it
        /// returns an Areas wrapper.
        /// </summary>
        [DispId(0x60020073)]
        Areas Variables {
          // Getter only.
          [DispId(0x60020073)]
          [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
          [return: MarshalAs(UnmanagedType.Interface)]
          get;
        }

        /// <summary>
        /// Read-only Range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743929)]
        STATISTICA.Range InfoBox {
            // The getter returns an interface pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743929)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only Range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743930)]
        STATISTICA.Range Header {
            // The getter returns an interface pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743930)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The property and its type share the name Window, which C# allows.
        /// </summary>
        [DispId(1610743983)]
        Window Window { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743983)] get; }

        /// <summary>
        /// Read-write BSTR.
        /// </summary>
        [DispId(1610744082)]
        string LoggingReason { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610744082)] get; [param: In()] [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610744082)] set; }

        // Called by STATISTICA.DatabaseHelper; their DispIds are not confirmed.
        bool LoggingEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In()] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        /// <summary>
        /// Carries no DispId attribute, unlike most members here. Early-bound calls use only its
        /// vtable position, so its place among the declarations is what matters.
        /// </summary>
        Areas Cases { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610744600)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610744600)] get; }

        /// <summary>The workbook item holding the spreadsheet; throws when it is in no workbook.</summary>
        [DispId(1610744601)]
        WorkbookItem WorkbookItem { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610744601)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747002)]
        bool IsDatabase { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747002)] get; }

        /// <summary>
        /// Read-only bool.
        /// </summary>
        [DispId(1610747003)]
        bool Protected { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747003)] get; }

        /// <summary>
        /// Read-only; the same enum type that Lock takes.
        /// </summary>
        [DispId(1610747004)]
        SpreadsheetLockType LockFlags { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747004)] get; }

        /// <summary>
        /// Read-write bool.
        /// </summary>
        [DispId(1610747005)]
        bool LoggingPromptForReason { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747005)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747005)] set; }

        /// <summary>
        /// Read-write int.
        /// </summary>
        [DispId(1610747006)]
        int MaximumColumnWidth { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747006)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747006)] set; }

        /// <summary>
        /// Read-write int.
        /// </summary>
        [DispId(1610747007)]
        int CaseNameWidth { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747007)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747007)] set; }

        /// <summary>
        /// The property and its SelectionCondition type share a name; getter only.
        /// </summary>
        [DispId(1610747008)]
        SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747008)] get; }

        /// <summary>
        /// Returns a VarBundles wrapper.
        /// </summary>
        [DispId(1610747009)]
        VarBundles VarBundle { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747009)] get; }

        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610747100)]
        CaseWeight CaseWeight { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] get; }

        /// <summary>
        /// Read-write bool.
        /// </summary>
        [DispId(1610747101)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747101)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747101)] set; }

        // Called by the Weight of Evidence solution: the selected range; its DispId is not confirmed.
        [DispId(1610747102)]
        Range Selection { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747102)] get; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic VariableNames { get; set; }
        /// <summary>
        /// dynamic compiles to object plus a marker attribute, so the value crosses as a VARIANT
        /// and C# binds calls on it at run time.
        /// </summary>
        dynamic Path { get; set; }
        /// <summary>
        /// The same dynamic pattern as Path.
        /// </summary>
        dynamic LabelVariable { get; set; }
        /// <summary>
        /// A method, not the get_Subset method above. Its five optional object parameters default
        /// to null, which marshals as VT_EMPTY rather than the VT_ERROR sent for an omitted COM
        /// optional.
        /// </summary>
        dynamic Subset(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null);
        /// <summary>
        /// The accessors compile to get_Value() and set_Value(object), overloads beside the two-key
        /// get_Value and set_Value methods. Their parameters differ, so C# keeps them apart.
        /// </summary>
        dynamic Value { get; set; }
    }
}
