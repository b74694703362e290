/*
 * Declares .NET views of COM automation interfaces so that managed code can drive spreadsheet and
 * workbook objects in the STATISTICA namespace and a criteria object and date enum in the
 * SWLMonitorService namespace. Each interface combines ComImport, a fixed Guid and TypeIdentifier,
 * so the runtime treats it as type-equivalent to the server's interface with the same GUID.
 * Members have no managed bodies: InternalCall with MethodCodeType.Runtime leaves the runtime to
 * forward every call to the COM object. MarshalAs attributes turn strings into BSTRs, object
 * parameters into VARIANTs and interface types into COM interface pointers. Warning 1591, the
 * missing XML comment warning, is switched off for these public declarations and switched back on
 * at the end.
 */
#pragma warning disable 1591

namespace STATISTICA
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The Guid is the identity the runtime uses to match a COM object's interface to this
    /// declaration, so changing it breaks casts of live spreadsheet objects to this type. Accessors
    /// that share one DispId form a single COM property, such as get_VariableType and
    /// set_VariableType under 1610743817.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier()]
    public interface _Spreadsheet
    {
        
        /// <summary>
        /// DispId 0 is the Automation DISPID_VALUE slot, so Name is also the value a late-bound
        /// caller reads or writes when it names no member.
        /// </summary>
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0)] get; [param: In()] [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0)] set; }
        
        /// <summary>
        /// Read-only, together with NumberOfCases, so the sheet's size can only change through
        /// calls such as SetSize, AddVariables or DeleteVariables.
        /// </summary>
        [DispId(1610743812)]
        int NumberOfVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743812)] get; }
        
        [DispId(1610743813)]
        int NumberOfCases { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743813)] get; }
        
        /// <summary>
        /// IndexerName sets the metadata name of this indexer to VariableName, so C# code writes
        /// sheet[varNo] while the COM call goes to the VariableName property, which is read and
        /// written under one DispId.
        /// </summary>
        [DispId(1610743815)]
        [IndexerName("VariableName")]
        string this[[In()] int VarNo] { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743815)] get; [param: In()] [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743815)] set; }
        
        /// <summary>
        /// Declared as a SpecialName method because the COM property takes an index argument;
        /// callers pass the variable number and get its type back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743817)]
        VariableType get_VariableType([In()] int VarNo);
        
        /// <summary>
        /// Returns the variable's display format as a BSTR, converted to a .NET string;
        /// set_VariableFormatString writes the same property because it uses the same DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableFormatString([In()] int VarNo);

        /// <summary>
        /// Takes the case number first and the variable number second, the reverse of the argument
        /// order used by set_Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743822)]
        bool get_MissingData([In()] int CaseNo, [In()] int VarNo);

        /// <summary>
        /// Readable and writable under one DispId; the setter takes its bool by value.
        /// </summary>
        [DispId(1610743835)]
        bool InputSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743835)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743835)] [param: In()] set; }
        
        /// <summary>
        /// Returns the variable's properties as a COM interface pointer, not as a copied value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743862)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NamedProperties get_VariableProperties([In()] int VarNumber);
        
        /// <summary>
        /// Every parameter after UseCaseName is Optional. Omitted Variables and OutputVariables
        /// default to "*", and omitted selection strings are left to the server. The two sheets
        /// come back through out parameters, and CreateFilteredSpreadsheet defaults to true while
        /// CreateDuplicatesSpreadsheet has no explicit default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743872)]
        void FilterCasesEx(
            [In()] bool UseCaseName, 
            [In()] [Optional()] [DefaultParameterValue("*")] [MarshalAs(UnmanagedType.Struct)] object Variables, 
            [In()] [Optional()] [DefaultParameterValue("*")] [MarshalAs(UnmanagedType.Struct)] object OutputVariables, 
            [In()] [Optional()] [DefaultParameterValue(true)] bool UseSpreadsheetSelCond, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string selectionExcludeList, 
            [In()] [Optional()] [DefaultParameterValue(true)] bool Sorted, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool PreserveOrder, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool CopyFormatting, 
            [In()] [Optional()] [DefaultParameterValue(true)] bool CreateFilteredSpreadsheet, 
            [Optional()] [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet FilteredSpreadsheet, 
            [In()] [Optional()] bool CreateDuplicatesSpreadsheet, 
            [Optional()] [MarshalAs(UnmanagedType.Interface)] out _Spreadsheet DuplicatesSpreadsheet);
        
        /// <summary>
        /// Write-only from the managed side: no get_Value is declared. CellValue is marshaled as a
        /// VARIANT, so a .NET string, double or DateTime keeps its type when it reaches the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743832)]
        void set_Value(
            [In()] int CaseNo, 
            [In()] int VarNo, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object CellValue);
        
        /// <summary>
        /// Visible and Saved are both read-write bools that follow the same accessor pattern.
        /// </summary>
        [DispId(1610743902)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743902)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743902)] [param: In()] set; }
        
        [DispId(1610743904)]
        bool Saved { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743904)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743904)] [param: In()] set; }
        
        /// <summary>
        /// EntireRange and Header each return a Range interface pointer; both are read-only.
        /// </summary>
        [DispId(1610743920)]
        Range EntireRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743920)] get; }
        
        [DispId(1610743930)]
        Range Header { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743930)] get; }
        
        /// <summary>
        /// Writes the same COM property that get_VariableType reads, since both use DispId
        /// 1610743817.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743817)]
        void set_VariableType(
            [In()] int VarNo, 
            [In()] VariableType Type);
        
        /// <summary>
        /// Shares DispId 1610743819 with get_VariableFormatString, so it writes the format that
        /// getter returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743819)]
        void set_VariableFormatString(
            [In()] int VarNo, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string Format);
        
        /// <summary>
        /// Name and After are required. HowMany, Type, Len, MissingData, Format and LongName are
        /// Optional VARIANTs, so any of them can be omitted and the server receives them as
        /// missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743949)]
        void AddVariables(
            [In()] [MarshalAs(UnmanagedType.BStr)] string Name, 
            [In()] int After, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object HowMany, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Type, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Len, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object MissingData, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object LongName);
        
        /// <summary>
        /// Takes an inclusive-looking From/To pair of variable numbers; nothing declared here shows
        /// how the server handles bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743950)]
        void DeleteVariables(
            [In()] int From, 
            [In()] int To);
        
        /// <summary>
        /// From and To choose the source variables and After chooses where the copies go, using the
        /// same After convention as AddVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743952)]
        void CopyVariables(
            [In()] int From, 
            [In()] int To, 
            [In()] int After);
        
        /// <summary>
        /// Variables is required. The four selection strings default to empty strings when omitted,
        /// unlike FilterCasesEx, whose selection strings have no explicit default. The result is a
        /// new spreadsheet interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1610743956)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet get_Subset(
            [In()] [MarshalAs(UnmanagedType.Struct)] object Variables, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeExpression, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeList, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeExpression, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeList);
        
        /// <summary>
        /// All three arguments are Optional VARIANTs, so a call with no arguments sends all of them
        /// to the server as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743959)]
        void Recalculate(
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Variable, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object FirstCase, 
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object LastCase);
        
        /// <summary>
        /// Only Variable and OtherValueMode are typed. The value and the three arrays are passed as
        /// VARIANTs, so managed arrays are marshaled as SAFEARRAYs inside those VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743963)]
        void Recode(
            [In()] int Variable, 
            [In()] SpreadsheetRecodeOtherType OtherValueMode, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object OtherValue, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object SelectionModeArray, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object SelectionStringArray, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object DestValueArray);
        
        /// <summary>
        /// Returns the window hosting this spreadsheet as an interface pointer; the property is
        /// read-only.
        /// </summary>
        [DispId(1610743983)]
        Window Window { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743983)] get; }
        
        /// <summary>
        /// CaseAmount comes before VariableAmount, matching the case-then-variable order of
        /// get_MissingData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743990)]
        void SetSize(
            [In()] int CaseAmount, 
            [In()] int VariableAmount);
        
        /// <summary>
        /// Uses C# default values instead of DefaultParameterValue attributes, so a call with no
        /// arguments fits both height and width and ExpandOnly stays false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610744037)]
        void AutoFitVariables(
            [In()] bool Height = true, 
            [In()] bool Width = true, 
            [In()] bool ExpandOnly = false);
        
        /// <summary>
        /// Looks up a variable by its name and returns the number that the index-based members
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610744066)]
        int VariableNumber([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Data is passed as one VARIANT, so a whole managed array can be written in a single COM
        /// call starting at StartCase and StartVar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610744068)]
        void SetData(
            [In()] int StartCase, 
            [In()] int StartVar, 
            [In()] [MarshalAs(UnmanagedType.Struct)] object Data);

        /// <summary>
        /// A read-write string property, marshaled as a BSTR in both directions.
        /// </summary>
        [DispId(1610744082)]
        string LoggingReason { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610744082)] get; [param: In()] [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610744082)] set; }

        /// <summary>
        /// Every parameter is Optional. Omitted object arguments default to 0, selection strings to
        /// empty, and flags to false except CreateSpreadsheet, which defaults to true. Type
        /// defaults to scMergeRelational, unmatched cases on both sides to scMergeFillWithMD, and
        /// MatchBy to scMergeAuto. Parameters ending in 1 configure this sheet and those ending in
        /// 2 configure Input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610744090)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet MergeVariablesMatchingEx(
            [In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Input, 
            [In()] [Optional()] [DefaultParameterValue(SpreadsheetType1.scMergeRelational)] SpreadsheetType1 Type, 
            [In()] [Optional()] [DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched1, 
            [In()] [Optional()] [DefaultParameterValue(SpreadsheetType2.scMergeFillWithMD)] SpreadsheetType2 unmatched2, 
            [In()] [Optional()] [DefaultParameterValue(SpreadsheetType3.scMergeAuto)] SpreadsheetType3 MatchBy, 
            [In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object MatchVariables1, 
            [In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object MatchVariables2, 
            [In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object OutputVariables1, 
            [In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object OutputVariables2, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeExpression1, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeList1, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeExpression1, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeList1, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeExpression2, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionIncludeList2, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeExpression2, 
            [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string selectionExcludeList2, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool DropMultiples1, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool DropMultiples2, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool CopyFormatting1, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool CopyFormatting2, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool VerifySorted, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool PreserveOrder, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool CurrentIsSorted, 
            [In()] [Optional()] [DefaultParameterValue(false)] bool MergeIsSorted, 
            [In()] [Optional()] [DefaultParameterValue(true)] bool CreateSpreadsheet);

        /// <summary>
        /// Takes no arguments and returns a new spreadsheet interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610744111)]
        _Spreadsheet CloneVirtual();
    
    }
    
    /// <summary>
    /// DefaultMember names Item as the default member that reflection-based late binding uses on
    /// this type.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A015-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier()]
    [DefaultMember("Item")]
    public interface _Workbook
    {
        
        /// <summary>
        /// Read-write visibility flag with the same accessor layout as the spreadsheet's Visible,
        /// though under a different DispId.
        /// </summary>
        [DispId(1610743813)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743813)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743813)] [param: In()] set; }
        
        /// <summary>
        /// ActiveItem and Root are read-only and return workbook item interface pointers. Root is
        /// the natural ItemReference for inserting at the top level.
        /// </summary>
        [DispId(1610743827)]
        WorkbookItem ActiveItem { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743827)] get; }
        
        [DispId(1610743828)]
        WorkbookItem Root { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743828)] get; }
        
        /// <summary>
        /// Placement defaults to scWorkbookDefaultPlacement, so a caller can pass only the
        /// reference item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743830)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertFolder(
            [In()] [MarshalAs(UnmanagedType.Interface)] WorkbookItem ItemReference, 
            [In()] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        
        /// <summary>
        /// Object is marshaled as a plain IUnknown, so any COM object, such as a spreadsheet, can
        /// be inserted relative to ItemReference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743832)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertObject(
            [In()] [MarshalAs(UnmanagedType.IUnknown)] object Object, 
            [In()] [MarshalAs(UnmanagedType.Interface)] WorkbookItem ItemReference, 
            [In()] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        
        /// <summary>
        /// Set-only, and its value is marshaled as IDispatch, so the object assigned must support
        /// late-bound dispatch.
        /// </summary>
        object ActiveInput { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743841)] [param: In()] [param: MarshalAsAttribute(UnmanagedType.IDispatch)] set; }
    }
}

namespace SWLMonitorService {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Here TypeIdentifier takes an explicit scope GUID and type name. Type equivalence for the
    /// enum rests on that pair, so changing either or renumbering the members breaks matching with
    /// the server's enum.
    /// </summary>
    [TypeIdentifier(@"8ECC61C0-F2D2-11D4-9AD8-00B0D0759467", @"SWLMonitorService.DateTimeCriteriaType")]
    public enum DateTimeCriteriaType
    {
        
        /// <summary>
        /// The values run from 0 through 13 with no gaps. Each number is what crosses the COM
        /// boundary, so members must keep these exact values.
        /// </summary>
        swcNoDateTime = 0,
        
        swcNoInitial = 1,
        
        swcToday = 2,
        
        swcThisweek = 3,
        
        swcThisMonth = 4,
        
        swcThisQuarter = 5,
        
        swcRange = 6,
        
        swcFixedRange = 7,
        
        swcYesterday = 8,
        
        swcLastWeek = 9,
        
        swcLastMonth = 10,
        
        swcLastQuarter = 11,
        
        swcThisYear = 12,
        
        swcLastYear = 13,
    }

    /// <summary>
    /// Matched by Guid and TypeIdentifier in the same way as the STATISTICA interfaces.
    /// </summary>
    [ComImport()]
    [Guid("86C68C8E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeIdentifier()]
    public interface ExtSQLCriteria
    {
        
        /// <summary>
        /// Parameter names are kept exactly as they stand. The column and the criteria are both
        /// passed as interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        void AddCriteria(
            [In()] [MarshalAs(UnmanagedType.Interface)] ExtColumn __MIDL__ExtSQLCriteria0006, 
            [In()] [MarshalAs(UnmanagedType.Interface)] ExtCriteria __MIDL__ExtSQLCriteria0007);

        /// <summary>
        /// IndexerName makes this indexer the COM Content property. Its Format argument is Optional
        /// and defaults to 0, so content[Type.Missing] uses that default, and the value is read and
        /// written as a VARIANT.
        /// </summary>
        [IndexerName("Content")]
        [DispId(1610743822)]
        object this[[In()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Format] { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743822)] get; [param: In()] [param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743822)] set; }
    }
}

#pragma warning restore 1591
