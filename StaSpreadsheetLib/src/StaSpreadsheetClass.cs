/*
 * Exposes a COM spreadsheet object through a class with no managed bodies. Every member is extern,
 * so the runtime forwards each call to the COM object, and since no member uses PreserveSig, a
 * failing HRESULT becomes a managed exception. A caller creates the object with new, then reads
 * and writes cells, variables, cases, text labels and raw buffers through these members or the
 * interfaces the class implements. Get and set accessors that share a DispId form one COM
 * property. Members returning IStaSpreadsheet hand back another interface pointer used the same
 * way, and event handlers are wired to the COM event source named on the class.
 */
namespace StaSpreadsheetLib
{
    /// <summary>
    /// ComImport together with the GUID attribute makes new StaSpreadsheetClass() create that COM
    /// class instead of building a managed object, and FCanCreate marks the class as creatable.
    /// ClassInterfaceType.None adds no class interface of its own, so COM clients see the object
    /// only through the implemented interfaces. The ComSourceInterfaces string names the event
    /// source interface by its assembly-qualified name and ends with a null character, which
    /// separates entries in the null-delimited list that attribute reads. That attribute is what
    /// gives the events below a COM interface to subscribe through.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.GuidAttribute("7F965663-19D3-49A5-96A0-39CA0870AA07")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("STATISTICA.SpreadsheetEvents, STATISTICA.Core.Interop, Version=14.1.0.0, Culture=neutral, PublicKeyToken=6cf21b2bb9d2fa6a\0")]
    [global::System.Runtime.InteropServices.ComConversionLossAttribute()]
    public class StaSpreadsheetClass : global::StaSpreadsheetLib.IStaSpreadsheet, global::StaSpreadsheetLib.StaSpreadsheet, global::STATISTICA.SpreadsheetEvents_Event
    {
        /// <summary>
        /// Each member pairs InternalCall with a DispId; the DispId has to stay equal to the one in
        /// the type library, because late-bound callers dispatch by that number and a mismatch
        /// would reach a different method. forWrite defaults to false when omitted.
        /// </summary>
        // Explicit, because the class also carries the Open event of SpreadsheetEvents_Event.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        extern void global::StaSpreadsheetLib.IStaSpreadsheet.Open([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool forWrite);
        
        /// <summary>
        /// Save has no path argument, so its target has to come from state the COM object already
        /// holds. It returns nothing, so a caller learns of failure only through the exception
        /// raised for a failing HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Save();
        
        /// <summary>
        /// PathName is marshaled as a BSTR, the length-prefixed COM string, rather than as a plain
        /// character pointer. Like Save it has no result, so success means only that no exception
        /// was thrown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern void SaveAs([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);
        
        /// <summary>
        /// Create takes the number of cases first and the number of variables second. Both are
        /// plain ints, so a call with the two swapped still compiles and nothing in this
        /// declaration catches it. CreateForWrite further down has the same two parameters under
        /// another DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Create([global::System.Runtime.InteropServices.In] int NumberOfCases, [global::System.Runtime.InteropServices.In] int NumberOfVariables);
        
        /// <summary>
        /// Close acts on the COM object only. The managed wrapper keeps its COM reference until
        /// Marshal.ReleaseComObject is called or the runtime callable wrapper is collected, so code
        /// that must drop the object promptly needs the explicit release as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Close();
        
        /// <summary>
        /// get_Value and set_Value share DispId 1610743816 and carry SpecialName, which makes them
        /// the get and put accessors of one indexed COM property Value(CaseNo, VarNo) rather than
        /// two methods. Changing one of the two DispIds without the other would split that
        /// property. The getter hands back a double, whereas the setter accepts any VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern double get_Value([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Value is marshaled as a VARIANT (UnmanagedType.Struct), so the runtime tags it from the
        /// boxed .NET type. For example, set_Value(3, 2, 1.5) sends VT_R8 holding 1.5 for case 3,
        /// variable 2, while passing a string sends VT_BSTR. The COM object receives that tag along
        /// with the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void set_Value([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// get_Text takes the same CaseNo and VarNo as get_Value but returns the cell as a BSTR
        /// instead of a double. It has its own DispId and no set_Text, so it is read-only here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern string get_Text([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// get_TextEx takes the same coordinates as get_Text plus a FormatString, with all strings
        /// crossing as BSTR. It is a separate read-only property with a DispId of its own, not an
        /// overload of get_Text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        public virtual extern string get_TextEx([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FormatString);
        
        /// <summary>
        /// The format string is keyed by VarNo alone, so it belongs to a whole variable rather than
        /// a single cell. DispId 1610743821 is shared with set_VariableFormatString, making the two
        /// one read/write property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        public virtual extern string get_VariableFormatString([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Writes the same COM property that get_VariableFormatString reads. Format crosses as a
        /// BSTR, and there is no return value to check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        public virtual extern void set_VariableFormatString([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Format);
        
        /// <summary>
        /// get_VariableName and set_VariableName form one property through DispId 1610743828.
        /// VariableNumber further down goes the other way, taking a name string and returning an
        /// int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern string get_VariableName([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Name crosses as a BSTR. The write goes to the same COM property that get_VariableName
        /// reads, so the two accessors must keep their shared DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern void set_VariableName([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// A second per-variable string, separate from VariableName. get_VariableLongName and
        /// set_VariableLongName share DispId 1610743830, not the 1610743828 used by the name
        /// accessors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        public virtual extern string get_VariableLongName([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Writes the long-name property for VarNo. Like the other string setters, it passes Name
        /// as a BSTR and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        public virtual extern void set_VariableLongName([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Returns the StaVariableType enumeration, which crosses the COM boundary as its
        /// underlying integer. A value the enumeration does not name still arrives as that integer
        /// cast to the enum, because the runtime does not check enum ranges.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        public virtual extern global::StaSpreadsheetLib.StaVariableType get_VariableType([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// set_VariableType shares DispId 1610743832 with the getter. AddVariables below also takes
        /// a StaVariableType for new variables, defaulting to staTypeDouble.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        public virtual extern void set_VariableType([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] global::StaSpreadsheetLib.StaVariableType Type);
        
        /// <summary>
        /// An int per variable under DispId 1610743834, shared with set_VariableTypeLength. It is a
        /// separate property from VariableType, so a type and its length are read and written by
        /// two calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        public virtual extern int get_VariableTypeLength([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Length is a plain int, and the declaration sets no range for it. The value is passed
        /// unchanged to the put accessor of DispId 1610743834.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        public virtual extern void set_VariableTypeLength([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] int Length);
        
        /// <summary>
        /// VariableSetTextType is a plain method, not a property accessor: it has no SpecialName
        /// and no getter. It takes the same VarNo and Length pair as set_VariableTypeLength, under
        /// its own DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        public virtual extern void VariableSetTextType([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] int Length);
        
        /// <summary>
        /// The missing-data value is a double per variable under DispId 1610743837, shared with
        /// set_VariableMissingData. It is distinct from get_MissingData, which is keyed by cell and
        /// returns a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        public virtual extern double get_VariableMissingData([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Value is a plain double here, whereas AddVariables accepts MissingData as an optional
        /// VARIANT when creating variables.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        public virtual extern void set_VariableMissingData([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] double Value);
        
        /// <summary>
        /// get_MissingData is read-only, with no setter. It is indexed by both CaseNo and VarNo, so
        /// it reports on one cell rather than describing a variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        public virtual extern bool get_MissingData([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// A read-only int per variable. Together with get_TextLabel, get_TextLabelDescription and
        /// get_TextLabelValue, it forms the read side of the text-label members, whose write side
        /// is SetTextLabel, RemoveTextLabel and RemoveAllLabels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        public virtual extern int get_NumberOfTextLabels([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// The label is looked up by VarNo and a double Value and comes back as a BSTR.
        /// get_TextLabelValue goes the other way, from a label string to a VARIANT value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        public virtual extern string get_TextLabel([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] double Value);
        
        /// <summary>
        /// Uses the same key as get_TextLabel, a VarNo and a double, but under its own DispId, so
        /// label and description are read by separate calls. SetTextLabel is the only member here
        /// that takes both a label and a description as inputs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        public virtual extern string get_TextLabelDescription([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] double Value);
        
        /// <summary>
        /// Takes the label string and returns a VARIANT rather than a double, so the caller unboxes
        /// the result according to its runtime type instead of assuming double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        public virtual extern object get_TextLabelValue([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Label);
        
        /// <summary>
        /// All three results come back through out VARIANTs, and the method has no return value.
        /// Descriptions is marked Optional, while Values and Labels are required. Each VARIANT
        /// arrives as a boxed .NET object whose type the caller inspects before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        public virtual extern void VariableTextLabels([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Values, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Labels, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Descriptions);
        
        /// <summary>
        /// NumericValue is a double, the same type as the Value key of get_TextLabel and
        /// get_TextLabelDescription. TextLabel and the optional Description cross as BSTRs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        public virtual extern void SetTextLabel([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] double NumericValue, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string TextLabel, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// Takes only VarNo, with no label or value to pick an entry, unlike RemoveTextLabel below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        public virtual extern void RemoveAllLabels([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// LabelOrValue is a VARIANT so one argument slot can carry either a string or a number.
        /// The runtime sets its type tag from the boxed .NET type, VT_BSTR for a string and VT_R8
        /// for a double, and the COM side receives that tag with the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        public virtual extern void RemoveTextLabel([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LabelOrValue);
        
        /// <summary>
        /// Case names form one indexed property through DispId 1610743848, shared with
        /// set_CaseName. get_CaseNameIndex further down maps a name string back to an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        public virtual extern string get_CaseName([global::System.Runtime.InteropServices.In] int CaseNo);
        
        /// <summary>
        /// CaseName crosses as a BSTR. Nothing in this declaration requires case names to be
        /// unique, so what get_CaseNameIndex returns for a repeated name rests with the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        public virtual extern void set_CaseName([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        
        /// <summary>
        /// StripFormatting takes a string and returns a string, with no case or variable index, so
        /// it works on the text passed in rather than on any cell.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        public virtual extern string StripFormatting([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InStr);
        
        /// <summary>
        /// Returns an int for a variable name passed as a BSTR, making it the name-to-number
        /// counterpart of get_VariableName.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        public virtual extern int VariableNumber([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// VData is an indexed property keyed by VarNo whose value is a VARIANT, so the getter
        /// returns a boxed object the caller has to cast. DispId 1610743858 is shared with
        /// set_VData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        public virtual extern object get_VData([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Vector is passed as a VARIANT, so a managed array given here is converted by the runtime
        /// to a SAFEARRAY inside the VARIANT before the put accessor runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        public virtual extern void set_VData([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        
        /// <summary>
        /// CData has the same shape as VData but is keyed by CaseNo instead of VarNo. Its getter
        /// and setter share DispId 1610743860.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        public virtual extern object get_CData([global::System.Runtime.InteropServices.In] int CaseNo);
        
        /// <summary>
        /// Like set_VData, the Vector VARIANT carries whatever boxed value or array the caller
        /// passes, and the runtime converts a managed array to a SAFEARRAY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        public virtual extern void set_CData([global::System.Runtime.InteropServices.In] int CaseNo, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        
        /// <summary>
        /// The block is described by a start and a count on each axis, StartCase with nbCases and
        /// StartVar with nbVars, not by a start and an end. For example, GetData(5, 10, 2, 3)
        /// passes 10 as a count from case 5, not as a last case. LabelsAsText defaults to true when
        /// omitted, and the result is a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        public virtual extern object GetData([global::System.Runtime.InteropServices.In] int StartCase, [global::System.Runtime.InteropServices.In] int nbCases, [global::System.Runtime.InteropServices.In] int StartVar, [global::System.Runtime.InteropServices.In] int nbVars, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool LabelsAsText);
        
        /// <summary>
        /// SetData takes a start case and a start variable but no counts, so the extent of the
        /// write has to come from the Data VARIANT itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        public virtual extern void SetData([global::System.Runtime.InteropServices.In] int StartCase, [global::System.Runtime.InteropServices.In] int StartVar, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
        
        /// <summary>
        /// SetSize takes the case amount first and the variable amount second, the same order as
        /// Create. Code moving between the two calls keeps the same argument order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        public virtual extern void SetSize([global::System.Runtime.InteropServices.In] int CaseAmount, [global::System.Runtime.InteropServices.In] int VariableAmount);
        
        /// <summary>
        /// When omitted, HowMany is 1, Type is staTypeDouble and Len is 0. MissingData, Format and
        /// LongName are optional VARIANTs with no default value, so C# passes Type.Missing for an
        /// omitted one. That reaches COM as a VT_ERROR VARIANT carrying DISP_E_PARAMNOTFOUND, the
        /// usual marker of an absent argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        public virtual extern void AddVariables([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In] int After, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int HowMany, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaVariableType.staTypeDouble)] global::StaSpreadsheetLib.StaVariableType Type, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(0)] int Len, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object MissingData, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LongName);
        
        /// <summary>
        /// From is required. To defaults to -1 when omitted, and that -1 is passed unchanged to the
        /// COM object. DeleteCases below has the same shape.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        public virtual extern void DeleteVariables([global::System.Runtime.InteropServices.In] int From, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int To);
        
        /// <summary>
        /// Both arguments are optional: After defaults to -1 and HowMany to 1, so AddCases() with
        /// no arguments sends (-1, 1). AddCasesNoFill below has the same signature and defaults
        /// under a different DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        public virtual extern void AddCases([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int After, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int HowMany);
        
        /// <summary>
        /// Same From and To shape as DeleteVariables, with To also defaulting to -1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        public virtual extern void DeleteCases([global::System.Runtime.InteropServices.In] int From, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int To);
        
        /// <summary>
        /// A read-only int property keyed by a case-name string. It has no setter, so case names
        /// change only through set_CaseName.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        public virtual extern int get_CaseNameIndex([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        
        /// <summary>
        /// get_Subset is a read-only indexed property that returns an IStaSpreadsheet interface
        /// pointer. Variables is a VARIANT, UseSpreadsheetSelCond defaults to true, and the four
        /// include and exclude strings are optional BSTRs. The caller gets back a reference-counted
        /// COM object that stays alive while its managed wrapper is held.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet get_Subset([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool UseSpreadsheetSelCond, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeExpression, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeList, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeExpression, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeList);
        
        /// <summary>
        /// GetVData is marked FHidden, so object browsers leave it out, but it stays callable. Its
        /// parameters and defaults match GetVariableInfo below exactly: TypeOfData is
        /// staVDataVariableName, InitialVar is 1 and NumberOfVars is -1 when omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern object GetVData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] global::StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int InitialVar, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int NumberOfVars);
        
        /// <summary>
        /// Same parameters and defaults as the hidden GetVData above, under a different DispId. For
        /// example, GetVariableInfo(staVDataVariableName) with the other two arguments omitted
        /// sends InitialVar 1 and NumberOfVars -1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        public virtual extern object GetVariableInfo([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] global::StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int InitialVar, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int NumberOfVars);
        
        /// <summary>
        /// SortCopy and Sort take the same three arguments: one required VARIANT of variables and
        /// two optional VARIANTs of orders and compare types. SortCopy returns an IStaSpreadsheet,
        /// while Sort returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet SortCopy([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        
        /// <summary>
        /// Sort returns nothing, unlike SortCopy. Omitted SortOrders and CompareTypes arrive at COM
        /// as Type.Missing VARIANTs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743874)]
        public virtual extern void Sort([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        
        /// <summary>
        /// Clone takes no arguments and returns an IStaSpreadsheet marshaled as an interface
        /// pointer. The caller holds the returned reference and releases it separately from this
        /// one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet Clone();
        
        /// <summary>
        /// All three arguments are optional VARIANTs with no defaults, so calling Recalculate()
        /// with no arguments passes Type.Missing in all three slots.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        public virtual extern void Recalculate([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variable, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FirstCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LastCase);
        
        /// <summary>
        /// Variables is a VARIANT, and IsAlreadySortedByVariables defaults to false when omitted.
        /// The result is another IStaSpreadsheet interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet UniqueCases([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsAlreadySortedByVariables);
        
        /// <summary>
        /// Right is the second spreadsheet, passed as an interface pointer, and JoinType is
        /// required, while InputsAlreadySortedByKeys defaults to false. The remaining eight
        /// VARIANTs cover key variables, compare operators and types, output variables and a filter
        /// result. They are optional with no default and arrive as Type.Missing when left out, so
        /// named arguments keep a call readable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743878)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet Join([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet Right, [global::System.Runtime.InteropServices.In] global::StaSpreadsheetLib.StaSpreadsheetJoinType JoinType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool InputsAlreadySortedByKeys, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsLeft, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsRight, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareOps, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsLeft, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsRight, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsOrder, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SelCondIncludeExprFilterResult);
        
        /// <summary>
        /// OpenFromTempFile is FHidden, so it does not appear in object browsers. fileName crosses
        /// as a BSTR, and the call returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void OpenFromTempFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// GetRawDataInfo fills two out VARIANTs, types and lengths, and also returns an int. It
        /// takes the same LabelsAsText, IncludeCaseNames and IncludeCaseStates flags that
        /// GetRawData takes, all defaulting to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743880)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataInfo([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates);
        
        /// <summary>
        /// Same as GetRawDataInfo with one more flag, AppendNullsToText, which also defaults to
        /// false. GetRawDataWithTextNullHandling takes that same extra flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataInfoWithTextNullHandling([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool AppendNullsToText);
        
        /// <summary>
        /// Buffer is a single ref byte, so a caller passes ref buffer[0] to hand over the array
        /// start. BufferSize has to state the array's byte length, because a ref to one byte
        /// carries no length of its own. FromCase defaults to 1, ToCase to -1, and the four flags
        /// to false. The int result comes back alongside whatever is written into Buffer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743882)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawData([global::System.Runtime.InteropServices.In] int BufferSize, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref byte Buffer, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int FromCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ToCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting);
        
        /// <summary>
        /// Same buffer contract as GetRawData, a ref to the first byte plus BufferSize, with
        /// AppendNullsToText added as a fifth flag that defaults to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawDataWithTextNullHandling([global::System.Runtime.InteropServices.In] int BufferSize, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref byte Buffer, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int FromCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ToCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool AppendNullsToText);
        
        /// <summary>
        /// Buffer is marked In only, unlike the In/Out buffer of GetRawData, and BufferSize again
        /// carries its length. IncludesCaseNames and IncludesCaseStates both default to false, as
        /// do the matching flags of GetRawData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743884)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData([global::System.Runtime.InteropServices.In] int BufferSize, [global::System.Runtime.InteropServices.In] ref byte Buffer, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int FromCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ToCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseStates);
        
        /// <summary>
        /// GetRawData2 passes Data as an In/Out ref VARIANT instead of a byte buffer with a size,
        /// so no BufferSize argument is needed. Its range and flag defaults match GetRawData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int GetRawData2([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Data, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int FromCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ToCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool LabelsAsText, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeCaseStates, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool TextVarStripFormatting);
        
        /// <summary>
        /// SetRawData2 takes the data as a VARIANT rather than a ref byte and a size. Its FromCase,
        /// ToCase and two Includes flags default as in SetRawData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743886)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData2([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int FromCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int ToCase, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseNames, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludesCaseStates);
        
        /// <summary>
        /// Fill takes all four bounds, FromCase, ToCase, FromVar and ToVar, with no defaults, plus
        /// one VARIANT Value. By contrast, set_Value takes only one CaseNo and one VarNo.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743887)]
        public virtual extern void Fill([global::System.Runtime.InteropServices.In] int FromCase, [global::System.Runtime.InteropServices.In] int ToCase, [global::System.Runtime.InteropServices.In] int FromVar, [global::System.Runtime.InteropServices.In] int ToVar, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// Same two int parameters as Create, in the same order, under another DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        public virtual extern void CreateForWrite([global::System.Runtime.InteropServices.In] int NumberOfCases, [global::System.Runtime.InteropServices.In] int NumberOfVariables);
        
        /// <summary>
        /// Matches AddCases in parameters and defaults, After -1 and HowMany 1, under its own
        /// DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743893)]
        public virtual extern void AddCasesNoFill([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int After, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(1)] int HowMany);
        
        /// <summary>
        /// GetRawCache is FHidden. pnValidCases and pnStride come back as out ints, and nbStartCase
        /// is the only int input.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743894)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRawCache([global::System.Runtime.InteropServices.In] int nbStartCase, [global::System.Runtime.InteropServices.Out] global::System.IntPtr ppBuffStart, out int pnValidCases, out int pnStride);
        
        /// <summary>
        /// Returns a VARIANT for one variable. The kind of information is chosen by the
        /// StaGetTextLabelInfoType value, which is passed as its underlying integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743895)]
        public virtual extern object GetTextLabelInfo([global::System.Runtime.InteropServices.In] int VarNo, [global::System.Runtime.InteropServices.In] global::StaSpreadsheetLib.StaGetTextLabelInfoType Type);
        
        /// <summary>
        /// Variables is an optional VARIANT with no default, so omitting it passes Type.Missing,
        /// and the result is a VARIANT. SetTextVariableWidths below takes a lengths VARIANT and the
        /// same optional Variables argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743904)]
        public virtual extern object OptimalTextVariableWidths([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        
        /// <summary>
        /// lengths is required while Variables is optional. Both are VARIANTs, so the runtime turns
        /// a managed array in either into a SAFEARRAY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743905)]
        public virtual extern void SetTextVariableWidths([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object lengths, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        
        /// <summary>
        /// GetRawCache2 is FHidden and takes a target case, a maximum case count, an access
        /// direction and options, with both enums passed as integers. It reports pnFirstCase in
        /// addition to pnValidCases and pnStride.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743910)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRawCache2([global::System.Runtime.InteropServices.In] int nbTargetCase, [global::System.Runtime.InteropServices.In] int nbCasesMax, [global::System.Runtime.InteropServices.In] global::StaSpreadsheetLib.StaSprCacheAccessDir accessDir, [global::System.Runtime.InteropServices.In] global::StaSpreadsheetLib.StaSprCacheAccessOptions options, [global::System.Runtime.InteropServices.Out] global::System.IntPtr ppBuffStart, out int pnFirstCase, out int pnValidCases, out int pnStride);
        
        /// <summary>
        /// Spreadsheet is another IStaSpreadsheet passed as an interface pointer. options defaults
        /// to staPreserveNumbers when omitted, and the method returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743915)]
        public virtual extern void MergeCases([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet Spreadsheet, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaSprMergeCasesOptions.staPreserveNumbers)] global::StaSpreadsheetLib.StaSprMergeCasesOptions options);
        
        /// <summary>
        /// SetRawData3 is FHidden. It takes the same kind of ref-to-first-byte buffer with an
        /// explicit BufferSize as SetRawData, preceded by nbCase and caseOffset ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743916)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetRawData3([global::System.Runtime.InteropServices.In] int nbCase, [global::System.Runtime.InteropServices.In] int caseOffset, [global::System.Runtime.InteropServices.In] int BufferSize, [global::System.Runtime.InteropServices.In] ref byte Buffer);
        
        /// <summary>
        /// A read-only bool per variable with no setter, hidden from object browsers by FHidden.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743918)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern bool get_IsVirtualVariable([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Another hidden read-only bool keyed by VarNo, under its own DispId next to
        /// get_IsVirtualVariable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743919)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern bool get_IsVariableLengthText([global::System.Runtime.InteropServices.In] int VarNo);
        
        /// <summary>
        /// Returns a VARIANT, not a byte[], so the caller unboxes it. LoadFromByteArray below takes
        /// a VARIANT in return.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743920)]
        public virtual extern object SaveToByteArray();
        
        /// <summary>
        /// byteArray is a VARIANT, so a managed byte[] passed here is converted by the runtime to a
        /// SAFEARRAY of bytes inside the VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743921)]
        public virtual extern void LoadFromByteArray([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object byteArray);

        /// <summary>
        /// ObjectManager is marshaled as an IDispatch pointer, so the object passed must expose
        /// IDispatch. pathOrId is a VARIANT, and revision defaults to 0 when omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743922)]
        public virtual extern void OpenFromEnterprise([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ObjectManager, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pathOrId, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(0)] int revision);
        
        /// <summary>
        /// The bool result is the only required output. errormsg, varsInUse, errPosBegin and
        /// errPosEnd are optional out VARIANTs, each arriving as a boxed object, and bstr crosses
        /// as a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743923)]
        public virtual extern bool IsValidFormula([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errormsg, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object varsInUse, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosBegin, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosEnd);
        
        /// <summary>
        /// SpreadsheetIn is the other operand, passed as an interface pointer, and IsUnionAll
        /// defaults to false. SetIntersect and SetDiff below take the same single operand without a
        /// flag, and all three return an IStaSpreadsheet.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743924)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet SetUnion([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsUnionAll);

        /// <summary>
        /// Same operand shape as SetUnion but with no flag. The result is an interface pointer the
        /// caller holds and releases.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743925)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet SetIntersect([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        
        /// <summary>
        /// Like SetIntersect, it takes one IStaSpreadsheet and returns one, each marshaled as an
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743926)]
        public virtual extern global::StaSpreadsheetLib.IStaSpreadsheet SetDiff([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        
        /// <summary>
        /// GetData2 keeps the start-and-count layout of GetData, StartCase with nbCases and
        /// StartVar with nbVars. It replaces the LabelsAsText bool with a StaSprGetDataOptions
        /// value that defaults to staGetDataDefault.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743927)]
        public virtual extern object GetData2([global::System.Runtime.InteropServices.In] int StartCase, [global::System.Runtime.InteropServices.In] int nbCases, [global::System.Runtime.InteropServices.In] int StartVar, [global::System.Runtime.InteropServices.In] int nbVars, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaSprGetDataOptions.staGetDataDefault)] global::StaSpreadsheetLib.StaSprGetDataOptions flags);

        /// <summary>
        /// Reverse takes no arguments and returns nothing, so its effect can be observed only
        /// through later reads.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743928)]
        public virtual extern void Reverse();

        /// <summary>
        /// pOM is marshaled as IDispatch, the same way OpenFromEnterprise passes its ObjectManager.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743929)]
        public virtual extern void SetObjectManager([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pOM);

        /// <summary>
        /// CaseStateData is an indexed int property keyed by caseNb, with DispId 1610743930 shared
        /// with the setter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        public virtual extern int get_CaseStateData([global::System.Runtime.InteropServices.In] int caseNb);

        /// <summary>
        /// Takes caseNb and the new int value. This declaration sets no range on either, so any int
        /// reaches the COM put accessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        public virtual extern void set_CaseStateData([global::System.Runtime.InteropServices.In] int caseNb, [global::System.Runtime.InteropServices.In] int CaseStateData);
        
        /// <summary>
        /// Spreadsheet is passed as IDispatch rather than as IStaSpreadsheet, unlike MergeCases or
        /// SetUnion. options defaults to staExpropriateAll when omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743932)]
        public virtual extern void ExpropriateSpreadsheet([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Spreadsheet, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(global::StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions.staExpropriateAll)] global::StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions options);
        
        /// <summary>
        /// Vars is a VARIANT, and FirstCase and LastCase are required ints. Five results, means,
        /// stdDevs, mins, maxes and Ns, come back as out VARIANTs, and sums is an optional sixth.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743933)]
        public virtual extern void Statistics([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vars, [global::System.Runtime.InteropServices.In] int FirstCase, [global::System.Runtime.InteropServices.In] int LastCase, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object means, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object stdDevs, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object mins, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxes, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Ns, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sums);

        #region Events
        /// <summary>
        /// Each event is extern and backed by the COM event source named on the class, so adding a
        /// handler makes the runtime subscribe through that interface on the COM object. Because
        /// Open here is the event, code that wants the Open method casts to IStaSpreadsheet first.
        /// </summary>
        public virtual extern event global::STATISTICA.SpreadsheetEvents_OpenEventHandler Open;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_ActivateEventHandler Activate;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_DeactivateEventHandler Deactivate;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_SelectionChangeEventHandler SelectionChange;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeRightClickEventHandler BeforeRightClick;
        /// <summary>
        /// DataChanged and StructureChanged each have a Before counterpart declared at the end of
        /// the list, BeforeDataChange and BeforeStructureChange, with their own handler types.
        /// </summary>
        public virtual extern event global::STATISTICA.SpreadsheetEvents_DataChangedEventHandler DataChanged;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_StructureChangedEventHandler StructureChanged;
        /// <summary>
        /// BeforeClose and OnClose are two separate events with distinct handler delegates, so a
        /// handler added to one is not called for the other.
        /// </summary>
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeCloseEventHandler BeforeClose;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeSaveEventHandler BeforeSave;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforePrintEventHandler BeforePrint;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_OnCloseEventHandler OnClose;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        /// <summary>
        /// OnQueryRunComplete and OnQueryRunError take separate handler delegates, so each needs
        /// its own subscription.
        /// </summary>
        public virtual extern event global::STATISTICA.SpreadsheetEvents_OnQueryRunCompleteEventHandler OnQueryRunComplete;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_OnQueryRunErrorEventHandler OnQueryRunError;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeDataChangeEventHandler BeforeDataChange;
        public virtual extern event global::STATISTICA.SpreadsheetEvents_BeforeStructureChangeEventHandler BeforeStructureChange;
        #endregion
    }
}
