/*
 * Wraps a COM spreadsheet object for managed code; no logic runs on the managed side. Every member
 * is an extern declaration, and the runtime forwards each call by its DispId to the COM object
 * created from the class's Guid, marshalling strings as BSTRs and loosely typed values as
 * VARIANTs. Open, Create, CreateForWrite and the load methods set up the object's content. Cell,
 * variable, label and case accessors come as get_/set_ pairs that share one DispId per property.
 * Several calls return a separate IStaSpreadsheet instead of a void result, the hidden raw-data
 * calls move blocks through byte buffers or pointers, and the events at the end are raised by the
 * COM object through its event source interface.
 */
namespace StaSpreadsheetLib
{
    /// <summary>
    /// ComImport and the Guid below make `new StaSpreadsheetMultiThreadedClass()` ask COM to create
    /// the object registered under that class id; if it is not registered, the constructor throws a
    /// COMException. TypeLibType FCanCreate marks the class as creatable. ComSourceInterfaces names
    /// the event source interface, with the trailing \0 ending the null-separated name list that
    /// the attribute expects. ClassInterfaceType.None means no class interface is produced, so
    /// callers work through the three implemented interfaces. ComConversionLoss marks that not all
    /// COM type information is expressed in these signatures.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("STATISTICA.SpreadsheetEvents, STATISTICA.Core.Interop, Version=14.1.0.0, Culture=neu" +
        "tral, PublicKeyToken=6cf21b2bb9d2fa6a\0")]
    [global::System.Runtime.InteropServices.Guid("AFBF7573-603C-4EAF-8532-1A60C74BDA34")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComConversionLoss()]
    public class StaSpreadsheetMultiThreadedClass : StaSpreadsheetLib.IStaSpreadsheet, StaSpreadsheetLib.StaSpreadsheetMultiThreaded, StaSpreadsheetLib.SpreadsheetEvents_Event
    {

        // Methods
        // Explicit, because the class also carries the Open event of SpreadsheetEvents_Event.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        extern void global::StaSpreadsheetLib.IStaSpreadsheet.Open([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool forWrite);
        /// <summary>
        /// Takes no path, unlike SaveAs below, so where it writes is decided by the COM object's
        /// own state. No member here sets PreserveSig, so a failing HRESULT from this or any other
        /// call is thrown as a managed exception instead of being returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        public virtual extern void Save();
        /// <summary>
        /// PathName crosses as a BSTR that the marshaller builds for the call and frees afterwards,
        /// so the COM side keeps no pointer to the managed string. A null string arrives as a null
        /// BSTR, and whether that is accepted is decided by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        public virtual extern void SaveAs([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);
        /// <summary>
        /// The order is cases first, then variables. CreateForWrite and SetSize use the same order,
        /// so Create(100, 5) and Create(5, 100) ask for different shapes. Both counts are 32-bit
        /// ints, and nothing on the managed side checks them for zero or negative values before the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        public virtual extern void Create([global::System.Runtime.InteropServices.In()] int NumberOfCases, [global::System.Runtime.InteropServices.In()] int NumberOfVariables);
        /// <summary>
        /// This is a call into the COM object and is distinct from the BeforeClose and OnClose
        /// events, which the object raises. Close does not release the managed wrapper itself; that
        /// happens when the wrapper is collected or passed to Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        public virtual extern void Close();
        /// <summary>
        /// get_Value and set_Value share DispId 1610743816, so late-bound callers see one Value
        /// property indexed by (CaseNo, VarNo). The getter returns a double, while the setter takes
        /// a VARIANT, so the read and write types differ. SpecialName marks these as accessor
        /// methods, but C# callers still invoke them by their get_/set_ names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        public virtual extern double get_Value([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Value is marshalled as a VARIANT (UnmanagedType.Struct). A boxed double crosses as
        /// VT_R8, a string as VT_BSTR and null as VT_EMPTY. The COM object, not this declaration,
        /// decides what each variant type does to the cell.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        public virtual extern void set_Value([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        /// <summary>
        /// The result comes back as a BSTR that the marshaller copies into a managed string and
        /// then frees. For the same (CaseNo, VarNo), get_Value returns the number instead of text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Text([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Uses the same cell address as get_Text, plus a FormatString that is also sent as a BSTR.
        /// It has its own DispId, separate from get_Text, so the two are independent members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_TextEx([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FormatString);
        /// <summary>
        /// VariableFormatString is an indexed property keyed by VarNo alone. Its getter and setter
        /// share DispId 1610743821.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_VariableFormatString([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// In a COM property put, the last parameter is the new value, so Format is what gets
        /// stored and VarNo stays the index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743821)]
        public virtual extern void set_VariableFormatString([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Format);
        /// <summary>
        /// Maps a variable number to its name. VariableNumber further down goes the other way, from
        /// a name string to an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743828)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_VariableName([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Shares DispId 1610743828 with get_VariableName. No length or uniqueness rule is checked
        /// on the managed side, so any such rule is applied by the COM object and reaches the
        /// caller as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743828)]
        public virtual extern void set_VariableName([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// This is a second name per variable, on its own DispId pair (1610743830), separate from
        /// VariableName. AddVariables can also supply it at creation through its optional LongName
        /// VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743830)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_VariableLongName([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Name is the new long name; VarNo is the index. Both cross unchanged apart from the BSTR
        /// conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743830)]
        public virtual extern void set_VariableLongName([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// A StaVariableType crosses as its underlying integer with no range check. If the COM side
        /// returns a number that has no named member, it still arrives as an enum value holding
        /// that number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743832)]
        public virtual extern StaSpreadsheetLib.StaVariableType get_VariableType([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Pairs with get_VariableType on DispId 1610743832. Any integer cast to StaVariableType is
        /// passed through unchanged, because enum arguments are not validated by the marshaller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743832)]
        public virtual extern void set_VariableType([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] StaSpreadsheetLib.StaVariableType Type);
        /// <summary>
        /// VariableTypeLength is a per-variable int property on DispId 1610743834. A length can
        /// also be given through VariableSetTextType and through the Len argument of AddVariables.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743834)]
        public virtual extern int get_VariableTypeLength([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Length is the stored value and VarNo the index. Any int, including zero or a negative
        /// number, reaches the COM object as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743834)]
        public virtual extern void set_VariableTypeLength([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] int Length);
        /// <summary>
        /// This is a plain method without SpecialName. It takes VarNo and Length in one call,
        /// unlike the separate set_VariableType and set_VariableTypeLength properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743836)]
        public virtual extern void VariableSetTextType([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] int Length);
        /// <summary>
        /// Returns one double per variable. get_MissingData below is keyed per cell and returns a
        /// bool instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743837)]
        public virtual extern double get_VariableMissingData([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Takes the value directly as a double, unlike AddVariables, whose MissingData argument is
        /// an optional VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743837)]
        public virtual extern void set_VariableMissingData([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] double Value);
        /// <summary>
        /// Read-only: DispId 1610743839 has only a get_ accessor here. In COM calls, a C# bool
        /// return is marshalled by default as a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743839)]
        public virtual extern bool get_MissingData([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// A read-only count per variable. With get_TextLabel, get_TextLabelDescription and
        /// get_TextLabelValue it gives access one label at a time, while VariableTextLabels returns
        /// everything in one call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743840)]
        public virtual extern int get_NumberOfTextLabels([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// The key is the label's numeric Value as a double, so a value that differs only in its
        /// last bits from the stored one is a different key. get_TextLabelValue goes the other way,
        /// from label text to a value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743841)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_TextLabel([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] double Value);
        /// <summary>
        /// Uses the same (VarNo, double Value) key as get_TextLabel but has its own DispId
        /// (1610743842). Its text corresponds to SetTextLabel's optional Description argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743842)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_TextLabelDescription([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] double Value);
        /// <summary>
        /// Returns a VARIANT, not a double, so the caller must unbox it according to its runtime
        /// type. Using == on two such objects compares references, not values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743843)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_TextLabelValue([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Label);
        /// <summary>
        /// Results come back through three out VARIANTs that the COM call assigns. A SAFEARRAY
        /// inside a VARIANT is converted by the runtime to a managed array, so callers cast each
        /// result to the array type they expect.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743844)]
        public virtual extern void VariableTextLabels([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Values, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Labels, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Descriptions);
        /// <summary>
        /// Only Description is optional, and its declared default is sent when a C# caller leaves
        /// it out. NumericValue is the same double key that get_TextLabel and
        /// get_TextLabelDescription look up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743845)]
        public virtual extern void SetTextLabel([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] double NumericValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string TextLabel, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
        /// <summary>
        /// Takes only VarNo, so it works on a whole variable, whereas RemoveTextLabel below names a
        /// single label.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743846)]
        public virtual extern void RemoveAllLabels([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// LabelOrValue is a VARIANT, so one method can take either text or a number. A boxed
        /// string crosses as VT_BSTR and a boxed double as VT_R8, leaving the COM object to tell
        /// them apart by variant type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743847)]
        public virtual extern void RemoveTextLabel([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LabelOrValue);
        /// <summary>
        /// CaseName is indexed by case number on DispId 1610743848. get_CaseNameIndex below maps a
        /// name back to an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743848)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_CaseName([global::System.Runtime.InteropServices.In()] int CaseNo);
        /// <summary>
        /// CaseName is the new value and CaseNo the index, following the COM put convention. Any
        /// rule on duplicate or empty names is enforced by the COM object, if at all.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743848)]
        public virtual extern void set_CaseName([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        /// <summary>
        /// Takes and returns a BSTR with no case or variable index. The managed side passes the
        /// string through without touching it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743852)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string StripFormatting([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InStr);
        /// <summary>
        /// The reverse of get_VariableName: a name string goes in and an int comes out. What comes
        /// back for an unknown name, or whether an exception is thrown, is decided by the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743855)]
        public virtual extern int VariableNumber([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// VData is a whole-variable property keyed by VarNo on DispId 1610743858. get_CData and
        /// set_CData are the per-case counterparts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743858)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_VData([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Vector crosses as a VARIANT. A managed double[] becomes a SAFEARRAY of VT_R8 inside it,
        /// and a null becomes VT_EMPTY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743858)]
        public virtual extern void set_VData([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        /// <summary>
        /// CData uses DispId 1610743860 and is keyed by case number instead of variable number. Its
        /// result is a VARIANT, typically an array the caller must cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743860)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_CData([global::System.Runtime.InteropServices.In()] int CaseNo);
        /// <summary>
        /// Same marshalling as set_VData: Vector is converted to a VARIANT, with arrays becoming
        /// SAFEARRAYs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743860)]
        public virtual extern void set_CData([global::System.Runtime.InteropServices.In()] int CaseNo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        /// <summary>
        /// The block is given as a start and a count on each axis: StartCase and nbCases, then
        /// StartVar and nbVars. For example, GetData(1, 10, 3, 2) asks for ten cases of two
        /// variables, beginning at case 1 and variable 3. LabelsAsText defaults to true here, while
        /// every raw-data reader below defaults it to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743862)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetData([global::System.Runtime.InteropServices.In()] int StartCase, [global::System.Runtime.InteropServices.In()] int nbCases, [global::System.Runtime.InteropServices.In()] int StartVar, [global::System.Runtime.InteropServices.In()] int nbVars, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool LabelsAsText);
        /// <summary>
        /// Takes only the starting case and variable; the size of the block is carried by the Data
        /// VARIANT itself. GetData, by contrast, needs explicit counts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743863)]
        public virtual extern void SetData([global::System.Runtime.InteropServices.In()] int StartCase, [global::System.Runtime.InteropServices.In()] int StartVar, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
        /// <summary>
        /// CaseAmount comes first and VariableAmount second, the same order as Create and
        /// CreateForWrite.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743864)]
        public virtual extern void SetSize([global::System.Runtime.InteropServices.In()] int CaseAmount, [global::System.Runtime.InteropServices.In()] int VariableAmount);
        /// <summary>
        /// Only Name and After are required. If HowMany, Type and Len are omitted, the declared
        /// defaults are sent: 1, staTypeDouble and 0. MissingData, Format and LongName are optional
        /// VARIANTs with no declared default, so C# passes Type.Missing for them. That crosses as
        /// VT_ERROR with DISP_E_PARAMNOTFOUND, which tells the COM side the argument was not given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743865)]
        public virtual extern void AddVariables([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In()] int After, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int HowMany, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaVariableType.staTypeDouble)] StaSpreadsheetLib.StaVariableType Type, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(0)))] int Len, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object MissingData, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LongName);
        /// <summary>
        /// To defaults to -1, so DeleteVariables(3) sends From=3 and To=-1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743866)]
        public virtual extern void DeleteVariables([global::System.Runtime.InteropServices.In()] int From, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int To);
        /// <summary>
        /// Both arguments are optional, so AddCases() sends After=-1 and HowMany=1. AddCasesNoFill
        /// further down has the same signature and defaults on a different DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743867)]
        public virtual extern void AddCases([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int After, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int HowMany);
        /// <summary>
        /// Has the same shape as DeleteVariables: DeleteCases(5) sends From=5 and To=-1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743868)]
        public virtual extern void DeleteCases([global::System.Runtime.InteropServices.In()] int From, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int To);
        /// <summary>
        /// A read-only property keyed by a name string that returns an int, the inverse direction
        /// of get_CaseName.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743869)]
        public virtual extern int get_CaseNameIndex([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        /// <summary>
        /// The result is a separate IStaSpreadsheet wrapped in its own runtime-callable wrapper.
        /// Its COM reference is released with that wrapper, not with this object. Variables is a
        /// VARIANT, so a list or a single value can be passed. UseSpreadsheetSelCond defaults to
        /// true and the four selection strings default to their declared values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743870)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet get_Subset([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeExpression, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeList, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeExpression, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeList);
        /// <summary>
        /// FHidden hides this from type-library browsers, but it remains callable. Its parameters
        /// and defaults match GetVariableInfo exactly (staVDataVariableName, 1, -1); only the
        /// DispId differs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743871)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetVData([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int InitialVar, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int NumberOfVars);
        /// <summary>
        /// GetVariableInfo() with no arguments sends TypeOfData=staVDataVariableName, InitialVar=1
        /// and NumberOfVars=-1. The result is one VARIANT that the caller must cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743872)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetVariableInfo([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int InitialVar, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int NumberOfVars);
        /// <summary>
        /// Takes the same three arguments as Sort but returns a separate IStaSpreadsheet. Omitted
        /// SortOrders or CompareTypes are sent as not-found VARIANTs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743873)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet SortCopy([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        /// <summary>
        /// Has the same parameters as SortCopy with a void return, so nothing comes back to the
        /// caller except an exception on failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743874)]
        public virtual extern void Sort([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        /// <summary>
        /// The result is typed as IStaSpreadsheet, not as this class. Casting it to another
        /// interface this class implements makes the runtime call QueryInterface, which throws
        /// InvalidCastException if the COM object does not support that interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743875)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet Clone();
        /// <summary>
        /// All three arguments are optional VARIANTs without defaults, so Recalculate() sends three
        /// not-found markers. An int placed in FirstCase crosses as VT_I4.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743876)]
        public virtual extern void Recalculate([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variable, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FirstCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LastCase);
        /// <summary>
        /// IsAlreadySortedByVariables defaults to false. It is passed as the caller states it, with
        /// no check against the actual order on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743877)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet UniqueCases([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsAlreadySortedByVariables);
        /// <summary>
        /// Right and JoinType are required, and the other nine parameters are optional.
        /// InputsAlreadySortedByKeys defaults to false, and each of the eight optional VARIANTs is
        /// sent as a not-found marker when omitted. C# named arguments let a caller give, for
        /// example, only keyVarsLeft and keyVarsRight while the rest stay omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743878)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet Join([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] StaSpreadsheetLib.IStaSpreadsheet Right, [global::System.Runtime.InteropServices.In()] StaSpreadsheetLib.StaSpreadsheetJoinType JoinType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool InputsAlreadySortedByKeys, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsLeft, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsRight, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareOps, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsLeft, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsRight, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsOrder, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SelCondIncludeExprFilterResult);
        /// <summary>
        /// Hidden, like the raw-data calls that follow. It takes only a file name, with no forWrite
        /// flag as Open has.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743879)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void OpenFromTempFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Returns an int and fills types and lengths through out VARIANTs. The three flags default
        /// to false, and GetRawDataInfoWithTextNullHandling below is the same call with
        /// AppendNullsToText added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743880)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataInfo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates);
        /// <summary>
        /// Adds AppendNullsToText after GetRawDataInfo's three flags, also defaulting to false, on
        /// its own DispId (1610743881).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743881)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataInfoWithTextNullHandling([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool AppendNullsToText);
        /// <summary>
        /// Buffer is a ref to a single byte marked In and Out. The marshaller passes its address,
        /// and BufferSize is the only length the callee receives. The reference should therefore be
        /// to the first element of an array at least BufferSize long, for example ref buf[0] with
        /// buf = new byte[BufferSize]. FromCase defaults to 1, ToCase to -1, and the four flags to
        /// false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743882)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawData([global::System.Runtime.InteropServices.In()] int BufferSize, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref byte Buffer, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int FromCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int ToCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting);
        /// <summary>
        /// Same as GetRawData with AppendNullsToText added last, defaulting to false. The same rule
        /// for Buffer and BufferSize applies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743883)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataWithTextNullHandling([global::System.Runtime.InteropServices.In()] int BufferSize, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref byte Buffer, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int FromCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int ToCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool AppendNullsToText);
        /// <summary>
        /// The write counterpart of GetRawData: Buffer is marked In only. Its flags,
        /// IncludesCaseNames and IncludesCaseStates, describe what the buffer already contains, and
        /// there is no LabelsAsText or TextVarStripFormatting flag. The ranges default to
        /// FromCase=1 and ToCase=-1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743884)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData([global::System.Runtime.InteropServices.In()] int BufferSize, [global::System.Runtime.InteropServices.In()] ref byte Buffer, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int FromCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int ToCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseStates);
        /// <summary>
        /// Instead of a byte pointer and a size, Data is a ref VARIANT marked In and Out, so the
        /// COM side may replace it and the caller reads the new value after the call. The flags and
        /// case defaults match GetRawData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743885)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawData2([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Data, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int FromCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int ToCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting);
        /// <summary>
        /// Takes Data by value as a VARIANT, unlike GetRawData2's ref parameter, so nothing the COM
        /// side does to it comes back. The defaults are FromCase=1 and ToCase=-1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743886)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData2([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int FromCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int ToCase, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseNames, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseStates);
        /// <summary>
        /// All five arguments are required. The case and variable ranges are each given by two ends
        /// (From and To), unlike GetData's start-and-count form. Value is a VARIANT, so a number or
        /// a string can be passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743887)]
        public virtual extern void Fill([global::System.Runtime.InteropServices.In()] int FromCase, [global::System.Runtime.InteropServices.In()] int ToCase, [global::System.Runtime.InteropServices.In()] int FromVar, [global::System.Runtime.InteropServices.In()] int ToVar, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        /// <summary>
        /// Takes the same (NumberOfCases, NumberOfVariables) arguments as Create, on its own DispId
        /// 1610743892.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743892)]
        public virtual extern void CreateForWrite([global::System.Runtime.InteropServices.In()] int NumberOfCases, [global::System.Runtime.InteropServices.In()] int NumberOfVariables);
        /// <summary>
        /// Same parameters and defaults as AddCases (After=-1, HowMany=1); only the DispId differs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743893)]
        public virtual extern void AddCasesNoFill([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(-1)))] int After, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(1)))] int HowMany);
        /// <summary>
        /// nbStartCase is the only input. pnValidCases and pnStride are C# out ints that the COM
        /// call sets, and ppBuffStart is an IntPtr passed by value with an Out attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743894)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRawCache([global::System.Runtime.InteropServices.In()] int nbStartCase, [global::System.Runtime.InteropServices.Out()] System.IntPtr ppBuffStart, out int pnValidCases, out int pnStride);
        /// <summary>
        /// The StaGetTextLabelInfoType argument crosses as its integer value and selects what the
        /// returned VARIANT holds for VarNo.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743895)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetTextLabelInfo([global::System.Runtime.InteropServices.In()] int VarNo, [global::System.Runtime.InteropServices.In()] StaSpreadsheetLib.StaGetTextLabelInfoType Type);
        /// <summary>
        /// Variables is optional and is sent as a not-found marker when omitted. The result is a
        /// single VARIANT, the same form as the lengths argument of SetTextVariableWidths below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743904)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object OptimalTextVariableWidths([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        /// <summary>
        /// lengths comes first and is required; Variables comes second and is optional, with no
        /// declared default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743905)]
        public virtual extern void SetTextVariableWidths([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object lengths, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        /// <summary>
        /// Extends GetRawCache with a case cap (nbCasesMax), an access-direction enum and an
        /// options enum, and adds pnFirstCase to the outputs. The enum values cross unchecked as
        /// integers, and ppBuffStart is again a by-value IntPtr with Out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743910)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRawCache2([global::System.Runtime.InteropServices.In()] int nbTargetCase, [global::System.Runtime.InteropServices.In()] int nbCasesMax, [global::System.Runtime.InteropServices.In()] StaSpreadsheetLib.StaSprCacheAccessDir accessDir, [global::System.Runtime.InteropServices.In()] StaSpreadsheetLib.StaSprCacheAccessOptions options, [global::System.Runtime.InteropServices.Out()] System.IntPtr ppBuffStart, out int pnFirstCase, out int pnValidCases, out int pnStride);
        /// <summary>
        /// Spreadsheet crosses as an interface pointer, so the COM object gets a reference to the
        /// same object behind the managed wrapper that was passed in. options defaults to
        /// staPreserveNumbers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743915)]
        public virtual extern void MergeCases([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] StaSpreadsheetLib.IStaSpreadsheet Spreadsheet, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaSprMergeCasesOptions.staPreserveNumbers)] StaSpreadsheetLib.StaSprMergeCasesOptions options);
        /// <summary>
        /// Unlike SetRawData, this takes nbCase and caseOffset before the buffer and has no
        /// optional flags. BufferSize is again the only length the callee gets for the referenced
        /// byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743916)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData3([global::System.Runtime.InteropServices.In()] int nbCase, [global::System.Runtime.InteropServices.In()] int caseOffset, [global::System.Runtime.InteropServices.In()] int BufferSize, [global::System.Runtime.InteropServices.In()] ref byte Buffer);
        /// <summary>
        /// A hidden, read-only bool property per variable, returned as a VARIANT_BOOL across COM.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743918)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern bool get_IsVirtualVariable([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// A hidden, read-only bool property per variable on its own DispId (1610743919). It has no
        /// setter here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743919)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern bool get_IsVariableLengthText([global::System.Runtime.InteropServices.In()] int VarNo);
        /// <summary>
        /// Returns a single VARIANT. If it holds a SAFEARRAY of bytes, it arrives as a byte[], the
        /// same form LoadFromByteArray takes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743920)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object SaveToByteArray();
        /// <summary>
        /// byteArray is sent as a VARIANT. A byte[] becomes a SAFEARRAY of VT_UI1, and null becomes
        /// VT_EMPTY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743921)]
        public virtual extern void LoadFromByteArray([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object byteArray);
        /// <summary>
        /// ObjectManager is marshalled as IDispatch, so the object passed must expose IDispatch.
        /// pathOrId is a VARIANT, which accepts either a string or a number. revision defaults to
        /// 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743922)]
        public virtual extern void OpenFromEnterprise([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ObjectManager, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pathOrId, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(((int)(0)))] int revision);
        /// <summary>
        /// Returns a bool and reports details through four out VARIANTs: errormsg, varsInUse,
        /// errPosBegin and errPosEnd. All four are assigned by the COM call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743923)]
        public virtual extern bool IsValidFormula([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errormsg, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object varsInUse, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosBegin, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosEnd);
        /// <summary>
        /// IsUnionAll defaults to false, and the result is a separate IStaSpreadsheet. SetIntersect
        /// and SetDiff below take the same SpreadsheetIn without a flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743924)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet SetUnion([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsUnionAll);
        /// <summary>
        /// Takes SpreadsheetIn as an interface pointer, like SetUnion, and returns a separate
        /// spreadsheet on DispId 1610743925.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743925)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet SetIntersect([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        /// <summary>
        /// Same shape as SetIntersect on DispId 1610743926. The order matters to the COM call: this
        /// object is the one called and SpreadsheetIn is the argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743926)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StaSpreadsheetLib.IStaSpreadsheet SetDiff([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        /// <summary>
        /// Uses the same block arguments as GetData, but a StaSprGetDataOptions value (default
        /// staGetDataDefault) replaces the single LabelsAsText bool. Enum members can be combined
        /// only if the enum is defined that way, and the marshaller passes any integer unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743927)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetData2([global::System.Runtime.InteropServices.In()] int StartCase, [global::System.Runtime.InteropServices.In()] int nbCases, [global::System.Runtime.InteropServices.In()] int StartVar, [global::System.Runtime.InteropServices.In()] int nbVars, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaSprGetDataOptions.staGetDataDefault)] StaSpreadsheetLib.StaSprGetDataOptions flags);
        /// <summary>
        /// Takes no arguments and returns nothing. Failures surface only as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743928)]
        public virtual extern void Reverse();
        /// <summary>
        /// Takes the same IDispatch kind of argument as OpenFromEnterprise's ObjectManager, but as
        /// a separate call that opens nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743929)]
        public virtual extern void SetObjectManager([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pOM);
        /// <summary>
        /// CaseStateData is an int property indexed by case number on DispId 1610743930. The same
        /// per-case states can be included in raw transfers through the IncludeCaseStates flags.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743930)]
        public virtual extern int get_CaseStateData([global::System.Runtime.InteropServices.In()] int caseNb);
        /// <summary>
        /// CaseStateData is the new int; caseNb is the index. The value is passed through without a
        /// range check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1610743930)]
        public virtual extern void set_CaseStateData([global::System.Runtime.InteropServices.In()] int caseNb, [global::System.Runtime.InteropServices.In()] int CaseStateData);
        /// <summary>
        /// Spreadsheet is taken as IDispatch rather than IStaSpreadsheet, as in MergeCases, so the
        /// compiler accepts any object here. options defaults to staExpropriateAll.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743932)]
        public virtual extern void ExpropriateSpreadsheet([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Spreadsheet, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue(StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions.staExpropriateAll)] StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions options);
        /// <summary>
        /// Vars is a VARIANT naming the variables, and FirstCase and LastCase give a case range as
        /// two ints. Results come back through out VARIANTs: means, stdDevs, mins, maxes, Ns and
        /// sums.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610743933)]
        public virtual extern void Statistics([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vars, [global::System.Runtime.InteropServices.In()] int FirstCase, [global::System.Runtime.InteropServices.In()] int LastCase, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object means, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object stdDevs, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object mins, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxes, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Ns, [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sums);

        #region Events
        /// <summary>
        /// Subscribing with += goes through the SpreadsheetEvents_Event interface. The runtime
        /// connects a sink to the COM object's connection point for the source interface named in
        /// ComSourceInterfaces, and -= disconnects it. Each event here needs its own delegate type,
        /// given in its declaration.
        /// </summary>
        public virtual extern event SpreadsheetEvents_OpenEventHandler Open;
        /// <summary>
        /// Activate and Deactivate below are separate events with separate delegate types, so a
        /// handler for one does not receive the other.
        /// </summary>
        public virtual extern event SpreadsheetEvents_ActivateEventHandler Activate;
        public virtual extern event SpreadsheetEvents_DeactivateEventHandler Deactivate;
        /// <summary>
        /// Like every event in this region, a handler added here is called by the COM object
        /// through the runtime sink, not by any managed code in this class.
        /// </summary>
        public virtual extern event SpreadsheetEvents_SelectionChangeEventHandler SelectionChange;
        public virtual extern event SpreadsheetEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        public virtual extern event SpreadsheetEvents_BeforeRightClickEventHandler BeforeRightClick;
        /// <summary>
        /// DataChanged has a counterpart, BeforeDataChange, near the end; each needs its own
        /// subscription.
        /// </summary>
        public virtual extern event SpreadsheetEvents_DataChangedEventHandler DataChanged;
        /// <summary>
        /// StructureChanged is paired in name with BeforeStructureChange below. The two use
        /// different delegate types.
        /// </summary>
        public virtual extern event SpreadsheetEvents_StructureChangedEventHandler StructureChanged;
        /// <summary>
        /// BeforeClose, OnClose and the Close method are three different members: two events the
        /// object raises and one call into it.
        /// </summary>
        public virtual extern event SpreadsheetEvents_BeforeCloseEventHandler BeforeClose;
        /// <summary>
        /// BeforeSave is an event. Save and SaveAs are calls, so subscribing here does not change
        /// what those calls send.
        /// </summary>
        public virtual extern event SpreadsheetEvents_BeforeSaveEventHandler BeforeSave;
        public virtual extern event SpreadsheetEvents_BeforePrintEventHandler BeforePrint;
        /// <summary>
        /// OnClose uses its own delegate type, distinct from BeforeClose's. Removing a handler with
        /// -= disconnects only that handler.
        /// </summary>
        public virtual extern event SpreadsheetEvents_OnCloseEventHandler OnClose;
        public virtual extern event SpreadsheetEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        /// <summary>
        /// OnQueryRunComplete and OnQueryRunError below form a pair of separate events. Each needs
        /// its own handler.
        /// </summary>
        public virtual extern event SpreadsheetEvents_OnQueryRunCompleteEventHandler OnQueryRunComplete;
        public virtual extern event SpreadsheetEvents_OnQueryRunErrorEventHandler OnQueryRunError;
        /// <summary>
        /// BeforeDataChange pairs with DataChanged above. Its delegate type,
        /// SpreadsheetEvents_BeforeDataChangeEventHandler, fixes the handler signature.
        /// </summary>
        public virtual extern event SpreadsheetEvents_BeforeDataChangeEventHandler BeforeDataChange;
        /// <summary>
        /// The last event in the region, paired with StructureChanged. Like the others, it is wired
        /// through the event source interface named at the top of the class.
        /// </summary>
        public virtual extern event SpreadsheetEvents_BeforeStructureChangeEventHandler BeforeStructureChange;
        #endregion
    }
}
