/*
 * Declares, for managed callers, the COM interface of an external spreadsheet object. Through it,
 * code reads and writes variable names, types, formats, cell text and values; resizes, subsets,
 * merges or clones the sheet; and moves content in and out in a chosen file format. Every accessor
 * and method is implemented by the runtime as a call into the COM object, and the interface holds
 * no state of its own. Strings cross as BSTRs, object parameters and results as VARIANTs, and
 * returned sheets and ranges as COM interface pointers.
 */
using STATISTICA;
using OSIsoft.AF;
using OSIsoft.AF.Search;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.Time;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace STATISTICA {
  /// <summary>
  /// ComImport and the Guid make the runtime treat this as an existing COM interface identified by
  /// that IID. TypeIdentifier lets it count as equivalent to any other declaration carrying the
  /// same Guid, so casts of COM objects obtained elsewhere still succeed.
  /// </summary>
  [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  [TypeIdentifier]
  public interface _Spreadsheet {
    /// <summary>
    /// DispId 0 is the standard COM default-value member, so a late-bound read or write of the
    /// object itself reaches Name.
    /// </summary>
    [DispId(0)]
    string Name {
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(0x60020004)]
    int NumberOfVariables {
      [DispId(0x60020004)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(0x60020005)]
    int NumberOfCases {
      [DispId(0x60020005)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// IndexerName exposes this indexer under the name VariableName, while C# callers write
    /// sheet[varNo]; the getter and setter share one DispId as a property pair.
    /// </summary>
    [DispId(0x60020007)]
    [IndexerName("VariableName")]
    string this[[In] int VarNo] {
      [DispId(0x60020007)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(0x60020007)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// The read half of a dispatch property whose write half, set_VariableType, carries the same
    /// DispId; the length and format-string getters pair with their setters in the same way.
    /// </summary>
    [DispId(0x60020009)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    VariableType get_VariableType([In] int VarNo);
    [DispId(0x6002000A)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int get_VariableTypeLength([In] int VarNo);
    [DispId(0x6002000B)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_VariableFormatString([In] int VarNo);

    /// <summary>
    /// Arguments go case first, then variable, which is the reverse of the Row, Column order used
    /// by get_Cells.
    /// </summary>
    [DispId(0x60020019)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Text([In] int CaseNo, [In] int VarNo);

    /// <summary>
    /// CellValue is passed as a VARIANT, so any boxed value the marshaler can convert is accepted;
    /// the cell takes whatever type the COM side makes of it.
    /// </summary>
    [DispId(0x60020018)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void set_Value([In] int CaseNo, [In] int VarNo, [In][MarshalAs(UnmanagedType.Struct)] object CellValue);

    [DispId(0x60020070)]
    Range EntireRange {
      [DispId(0x60020070)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Returns a Range object for one cell rather than its contents; read or write through the
    /// returned range.
    /// </summary>
    [DispId(0x60020071)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Range get_Cells([In] int Row, [In] int Column);

    [DispId(0x60020073)]
    Areas Variables {
      [DispId(0x60020073)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x6002007A)]
    Range Header {
      [DispId(0x6002007A)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    /// <summary>
    /// Shares its DispId with get_VariableType, so through IDispatch the two form one indexed
    /// property.
    /// </summary>
    [DispId(0x60020009)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void set_VariableType([In] int VarNo, [In] VariableType Type);
    [DispId(0x6002000A)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void set_VariableTypeLength([In] int VarNo, [In] int Length);
    [DispId(0x6002000B)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void set_VariableFormatString([In] int VarNo, [In][MarshalAs(UnmanagedType.BStr)] string Format);

    /// <summary>
    /// Variables goes across as a VARIANT, so its shape is up to the COM side. Each selection
    /// string defaults to empty when omitted, so a caller may pass just the variables.
    /// </summary>
    [DispId(0x60020094)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    _Spreadsheet get_Subset([In][MarshalAs(UnmanagedType.Struct)] object Variables, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList);

    /// <summary>
    /// After and HowMany are forwarded unchanged; how out-of-range values are handled is left to
    /// the COM object.
    /// </summary>
    [DispId(0x6002009C)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AddCases([In] int After, [In] int HowMany);

    [DispId(0x6002009D)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void DeleteCases([In] int From, [In] int To);

    [DispId(0x600200B1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AutoFitCase();
    [DispId(0x600200B6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void SetSize([In] int CaseAmount, [In] int VariableAmount);

    /// <summary>
    /// Returns the sheet's content as a VARIANT in the requested FileFormat. Passing that result
    /// back to ImportData with the same format is the matching inbound direction.
    /// </summary>
    [DispId(0x600200C2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_ContentData([In] FileFormat FileFormat);

    [DispId(0x600200D0)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ImportData([In] FileFormat FileFormat, [In][MarshalAs(UnmanagedType.Struct)] object Data);

    /// <summary>
    /// With no arguments this fits both height and width (both default true), and ExpandOnly
    /// defaults to false.
    /// </summary>
    [DispId(0x600200E5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AutoFitVariables([Optional][DefaultParameterValue(true)][In] bool Height, [Optional][DefaultParameterValue(true)][In] bool Width, [Optional][DefaultParameterValue(false)][In] bool ExpandOnly);

    /// <summary>
    /// Every parameter is optional: Input defaults to 0, and the output-variable and selection
    /// arguments default to empty strings. The numbered groups 1 and 2 each carry their own include
    /// and exclude expressions, lists and CopyFormatting flag. CreateSpreadsheet defaults to true.
    /// </summary>
    [DispId(0x600200FE)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    _Spreadsheet MergeVariablesCartesian([Optional][DefaultParameterValue(0)][In][MarshalAs(UnmanagedType.Struct)] object Input, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.Struct)] object OutputVariables1, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.Struct)] object OutputVariables2, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression1, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList1, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression1, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList1, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeExpression2, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionIncludeList2, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeExpression2, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string selectionExcludeList2, [Optional][DefaultParameterValue(false)][In] bool CopyFormatting1, [Optional][DefaultParameterValue(false)][In] bool CopyFormatting2, [Optional][DefaultParameterValue(true)][In] bool CreateSpreadsheet);

    /// <summary>
    /// Returns another _Spreadsheet interface pointer; which object it refers to is decided by the
    /// COM side.
    /// </summary>
    [DispId(0x6002012F)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    _Spreadsheet CloneVirtual();
    /// <summary>
    /// SingleCase defaults to true when omitted, and the result is marshaled as a Boolean from the
    /// COM call.
    /// </summary>
    [DispId(0x6002013F)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool get_IsEmpty([Optional][DefaultParameterValue(true)][In] bool SingleCase);
  }
}
