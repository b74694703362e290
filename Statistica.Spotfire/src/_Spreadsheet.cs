/*
 * Declares the .NET view of a native spreadsheet COM object, so managed code can read and write
 * its variables, cases, cell values, names, text labels and display settings. Each member is
 * implemented by the runtime as a call into that object, with strings passed as BSTRs and untyped
 * values as VARIANTs. A native indexed property that can be both read and written shows up as a
 * get_/set_ method pair sharing one DispId, because C# has no named properties that take
 * arguments. Cells are addressed by a case number and a variable number, in that order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// The runtime uses this Guid as the interface ID when it casts a native object to this type,
    /// so it must match the native interface exactly; ComImport means nothing in .NET implements
    /// it.
    /// </summary>
    [ComImport, Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _Spreadsheet
    {
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743812)]
        int NumberOfVariables { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743813)]
        int NumberOfCases { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743814)]
        int CaseNameLength { [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// C# code uses this as the default indexer over variable numbers, but IndexerName gives it
        /// the metadata name VariableName, so COM and reflection see get_VariableName and
        /// set_VariableName.
        /// </summary>
        [IndexerName("VariableName")]
        [DispId(1610743815)]
        string this[[In] int VarNo] { [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableLongName([In] int VarNo);

        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        VariableType get_VariableType([In] int VarNo);

        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        int get_VariableTypeLength([In] int VarNo);

        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableFormatString([In] int VarNo);

        /// <summary>
        /// This per-cell flag is addressed by the same case and variable numbers as get_Value and
        /// get_Text.
        /// </summary>
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_MissingData([In] int CaseNo, [In] int VarNo);

        [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
        int get_NumberOfTextLabels([In] int VarNo);

        [DispId(1610743829), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CaseName([In] int CaseNo);

        /// <summary>
        /// The cell is returned as a double; get_Text, just below, gives its string form.
        /// </summary>
        [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)]
        double get_Value([In] int CaseNo, [In] int VarNo);

        [DispId(1610743833), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Text([In] int CaseNo, [In] int VarNo);

        [DispId(1610743841), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([In, MarshalAs(UnmanagedType.BStr)] string InStr);

        [DispId(1610743861), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_VariableExcluded([In] int VarNumber);

        [DispId(1610743884)]
        int CaseLength { [DispId(1610743884), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743890), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsDate([In] int varNb);

        [DispId(1610743891), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsTime([In] int varNb);

        /// <summary>
        /// This shares get_Value's DispId, because it is the put half of the same indexed property.
        /// Unlike the getter, it is not limited to doubles: the argument is marshalled as a
        /// VARIANT, so a boxed value of any COM-compatible type goes across.
        /// </summary>
        [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Value([In] int CaseNo, [In] int VarNo, [In, MarshalAs(UnmanagedType.Struct)] object CellValue);


        /// <summary>
        /// The spreadsheet's owning application comes back as a COM interface pointer.
        /// </summary>
        [DispId(1610743898)]
        _Application Application { [DispId(1610743898), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }


        [DispId(1610743926), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Case([In] int VarNo);

        [DispId(1610743929)]
        Range InfoBox { [DispId(1610743929), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610743930)]
        Range Header { [DispId(1610743930), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Var is marshalled as a VARIANT, so the native side receives the caller's boxed value
        /// with whatever type it has.
        /// </summary>
        [DispId(1610743931), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_VariableHeaderCell([In, MarshalAs(UnmanagedType.Struct)] object Var);

        /// <summary>
        /// This and the three setters below share DispIds with get_VariableLongName,
        /// get_VariableType, get_VariableTypeLength and get_VariableFormatString, which makes each
        /// pair one read/write property.
        /// </summary>
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableLongName([In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableType([In] int VarNo, [In] VariableType Type);

        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableTypeLength([In] int VarNo, [In] int Length);

        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableFormatString([In] int VarNo, [In, MarshalAs(UnmanagedType.BStr)] string Format);

        /// <summary>
        /// When the caller omits Description, the compiler puts the empty-string default in at the
        /// call site.
        /// </summary>
        [DispId(1610743947), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTextLabel([In] int VarNo, [In] double NumericValue, [In, MarshalAs(UnmanagedType.BStr)] string TextLabel, [In, MarshalAs(UnmanagedType.BStr)] string Description = "");

        [DispId(1610743964), MethodImpl(MethodImplOptions.InternalCall)]
        void AddCases([In] int After, [In] int HowMany);

        /// <summary>
        /// The range is given as a From..To pair, not as a start and a count as in AddCases.
        /// </summary>
        [DispId(1610743965), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCases([In] int From, [In] int To);

        [DispId(1610743829), MethodImpl(MethodImplOptions.InternalCall)]
        void set_CaseName([In] int CaseNo, [In, MarshalAs(UnmanagedType.BStr)] string CaseName);

        [DispId(1610743979), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_DisplayAttribute([In] SpreadsheetDisplayType Attribute);

        /// <summary>
        /// This is the put half of get_DisplayAttribute (same DispId): it switches one display
        /// attribute on or off.
        /// </summary>
        [DispId(1610743979), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DisplayAttribute([In] SpreadsheetDisplayType Attribute, [In] bool display);

        [DispId(1610743985), MethodImpl(MethodImplOptions.InternalCall)]
        void AutoFitCase();

        /// <summary>
        /// The case count comes before the variable count here.
        /// </summary>
        [DispId(1610743990), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] int CaseAmount, [In] int VariableAmount);

        /// <summary>
        /// With no arguments, both height and width are fitted and ExpandOnly is false.
        /// </summary>
        [DispId(1610744037), MethodImpl(MethodImplOptions.InternalCall)]
        void AutoFitVariables([In] bool Height = true, [In] bool Width = true, [In] bool ExpandOnly = false);

        /// <summary>
        /// This is the put half of get_VariableExcluded, which has the same DispId.
        /// </summary>
        [DispId(1610743861), MethodImpl(MethodImplOptions.InternalCall)]
        void set_VariableExcluded([In] int VarNumber, [In] bool Excluded);
    }
}
