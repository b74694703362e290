/*
 * Lets .NET code drive an unmanaged COM spreadsheet object through a runtime-callable wrapper.
 * Each call passes through the interop marshaler, which turns strings into BSTRs, object
 * parameters into VARIANTs, bools into VARIANT_BOOLs and interface references into COM pointers,
 * then runs the unmanaged implementation and converts results back. Paired get_/set_ methods share
 * one dispatch ID, so late-bound callers see each pair as a single property. None of the members
 * opts out of HRESULT translation, so a failure reported by the unmanaged side reaches the caller
 * as an exception. All spreadsheet state lives behind the COM pointer; nothing is stored on the
 * managed side.
 */
namespace StaSpreadsheetLib
{
    /// <summary>
    /// ComImport means no managed class implements this interface: casting a COM object to it makes
    /// the runtime call QueryInterface with the Guid below, so that value has to match the
    /// unmanaged interface identifier exactly. With no InterfaceType attribute the runtime treats
    /// the interface as dual, so the first declared member sits in the first vtable slot after the
    /// IDispatch methods. Every later slot is found by declaration position, so inserting, removing
    /// or reordering a member sends each following call to the wrong unmanaged function. The dual
    /// and dispatchable flags let late-bound clients reach the same members by dispatch ID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ComConversionLoss]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("75436B7A-1262-4CCB-B170-1DE550946B4A")]
    public interface IStaSpreadsheet
    {
        /// <summary>
        /// The marshaler allocates a BSTR copy of PathName for the call and frees it afterwards, so
        /// the callee cannot keep it past the call. forWrite crosses as a VARIANT_BOOL, and a
        /// caller that leaves it out sends false. The InternalCall flag, which appears on every
        /// member, marks methods that have no managed body; the wrapper dispatches each call to the
        /// unmanaged object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Open([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [global::System.Runtime.InteropServices.InAttribute()] bool forWrite = false);
        
        /// <summary>
        /// Save takes no arguments, so the destination and format come entirely from state held
        /// inside the unmanaged object. A failure is raised as an exception, not returned as a
        /// value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void Save();
        
        /// <summary>
        /// A null PathName is marshaled as a null BSTR, not as an empty one. The callee decides
        /// whether to accept it, and a rejection comes back as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void SaveAs([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);
        
        /// <summary>
        /// Both counts cross as plain 32-bit integers with no check on the managed side. Zero or
        /// negative values reach the unmanaged code unchanged, and any refusal shows up as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void Create([global::System.Runtime.InteropServices.InAttribute()] int NumberOfCases, [global::System.Runtime.InteropServices.InAttribute()] int NumberOfVariables);
        
        /// <summary>
        /// Close is only a call into the unmanaged object. The managed wrapper keeps holding its
        /// COM reference until Marshal.ReleaseComObject is called or the wrapper is finalized, so
        /// later calls through the same reference are still dispatched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void Close();
        /// <summary>
        /// get_Value and set_Value share one dispatch ID, so IDispatch clients see a single indexed
        /// property Value(CaseNo, VarNo), read with a property-get and written with a property-put.
        /// The pair is declared as methods, not as a C# property, so C# callers call get_Value and
        /// set_Value by name. The getter always yields a double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        double get_Value([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// The new value crosses as a VARIANT, so the setter takes any value the marshaler can
        /// convert: an int becomes VT_I4, a double VT_R8, a string VT_BSTR and null VT_EMPTY. The
        /// unmanaged side chooses how to store it. The getter of the pair is still typed as double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Value([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler. The
        /// caller owns no unmanaged memory afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Text([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        /// <summary>
        /// This accessor has no setter sharing its dispatch ID, so it is read-only for late-bound
        /// clients. FormatString crosses as a BSTR alongside the same case and variable indexes
        /// that get_Text takes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TextEx([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FormatString);
        /// <summary>
        /// The format string is keyed by variable alone, unlike get_Text and get_TextEx, which also
        /// take a case number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_VariableFormatString([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Same dispatch ID as get_VariableFormatString, so the two calls read and write the same
        /// property. Format is sent as a BSTR copy that the marshaler frees when the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableFormatString([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Format);
        /// <summary>
        /// Shares its dispatch ID with set_VariableName below. The name comes back as a managed
        /// copy of the unmanaged BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_VariableName([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// A null Name crosses as a null BSTR. Any check on the new name happens in the unmanaged
        /// object and surfaces as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableName([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The getter and setter for the long name share a dispatch ID of their own, separate from
        /// the one used for VariableName, so the two names are distinct properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_VariableLongName([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Writes the property read by get_VariableLongName. The string is marshaled the same way
        /// as in set_VariableName.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableLongName([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The enum crosses as its underlying integer. An unmanaged value that has no named member
        /// in StaVariableType still arrives, as that number cast to the enum, so a switch over the
        /// result needs a default branch.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        global::StaSpreadsheetLib.StaVariableType get_VariableType([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Shares its dispatch ID with get_VariableType. Type is sent as its integer value without
        /// any check that it is a defined member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableType([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaVariableType Type);
        /// <summary>
        /// Read half of the VariableTypeLength property. The length is a plain int whose units are
        /// set by the unmanaged implementation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_VariableTypeLength([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Write half of VariableTypeLength; Length crosses unchanged as a 32-bit integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableTypeLength([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] int Length);
        /// <summary>
        /// This is an ordinary method with its own dispatch ID and no SpecialName, not a property
        /// setter, so late-bound clients invoke it as a method. Its signature matches
        /// set_VariableTypeLength.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        void VariableSetTextType([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] int Length);
        /// <summary>
        /// The per-variable missing-data value is a double; get_MissingData below reports per cell,
        /// keyed by case and variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        double get_VariableMissingData([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Shares its dispatch ID with get_VariableMissingData and takes the new value as a plain
        /// double, not a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VariableMissingData([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] double Value);
        /// <summary>
        /// No setter shares this dispatch ID, so the per-cell flag is read-only here. The
        /// VARIANT_BOOL result is converted to a managed bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_MissingData([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        /// <summary>
        /// Returns the label count for one variable as an int, read-only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_NumberOfTextLabels([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        /// <summary>
        /// Lookup is keyed by a double. Value crosses bit for bit, so how closely it has to match a
        /// stored value is decided by the unmanaged side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TextLabel([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] double Value);
        /// <summary>
        /// Same key shape as get_TextLabel, returning the description string for the same numeric
        /// value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TextLabelDescription([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] double Value);
        /// <summary>
        /// Reverse lookup from label text to value. The result is a VARIANT, so callers should test
        /// the runtime type of the returned object instead of assuming a double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_TextLabelValue([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Label);
        /// <summary>
        /// All three outputs are VARIANTs written by the callee and handed back as new managed
        /// objects, replacing whatever the caller's variables held. A SAFEARRAY inside such a
        /// VARIANT comes back as a managed array. Descriptions carries OptionalAttribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        void VariableTextLabels([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Values, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Labels, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Descriptions);
        /// <summary>
        /// C# bakes a parameter default such as the one on Description into each call site at
        /// compile time. Changing that default in this interface only affects callers that are
        /// recompiled against it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        void SetTextLabel([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] double NumericValue, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string TextLabel, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description = "");
        /// <summary>
        /// Takes only the variable number; there is no per-label selection, for which
        /// RemoveTextLabel exists.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        void RemoveAllLabels([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        /// <summary>
        /// LabelOrValue is a VARIANT, so either a string or a number can be passed. The VARIANT
        /// type tag (VT_BSTR versus a numeric type) is the only thing that tells the callee which
        /// kind it received.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        void RemoveTextLabel([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LabelOrValue);
        /// <summary>
        /// Shares its dispatch ID with set_CaseName below; the name comes back as a managed copy of
        /// the BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CaseName([global::System.Runtime.InteropServices.InAttribute()] int CaseNo);
        
        /// <summary>
        /// Write half of the CaseName property. A null CaseName crosses as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CaseName([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        /// <summary>
        /// Takes and returns only a string, with no case or variable index, so the call works on
        /// InStr alone and reads no cell.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string StripFormatting([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InStr);
        /// <summary>
        /// Maps a variable name, sent as a BSTR, to an int variable number. That number can then be
        /// passed as VarNo to the per-variable members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        int VariableNumber([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// A whole variable comes back as one VARIANT. When the callee returns a SAFEARRAY, the
        /// caller receives a managed array and has to cast the object to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_VData([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Shares its dispatch ID with get_VData. The managed Vector is converted to a VARIANT (a
        /// managed array becomes a SAFEARRAY) and copied for the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_VData([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        /// <summary>
        /// Per-case counterpart of get_VData: CaseNo selects the row, and the data comes back
        /// wrapped in a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_CData([global::System.Runtime.InteropServices.InAttribute()] int CaseNo);
        
        /// <summary>
        /// Write half of the CData property. Vector follows the same VARIANT conversion as
        /// set_VData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CData([global::System.Runtime.InteropServices.InAttribute()] int CaseNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vector);
        /// <summary>
        /// The block is given by a start and a count for each axis. For example, StartCase 5 with
        /// nbCases 3 spans three cases starting at case 5. LabelsAsText defaults to true here,
        /// while the raw-data readers below default the same flag to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetData([global::System.Runtime.InteropServices.InAttribute()] int StartCase, [global::System.Runtime.InteropServices.InAttribute()] int nbCases, [global::System.Runtime.InteropServices.InAttribute()] int StartVar, [global::System.Runtime.InteropServices.InAttribute()] int nbVars, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = true);
        
        /// <summary>
        /// Takes no counts. The extent written is implied by the shape of the Data VARIANT,
        /// anchored at StartCase and StartVar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        void SetData([global::System.Runtime.InteropServices.InAttribute()] int StartCase, [global::System.Runtime.InteropServices.InAttribute()] int StartVar, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
        /// <summary>
        /// Both sizes cross as plain ints. Any check on them is done by the unmanaged object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        void SetSize([global::System.Runtime.InteropServices.InAttribute()] int CaseAmount, [global::System.Runtime.InteropServices.InAttribute()] int VariableAmount);
        /// <summary>
        /// Defaults come from DefaultParameterValue with OptionalAttribute, which C# honours.
        /// AddVariables("X", 3) therefore sends HowMany 1, Type staTypeDouble and Len 0.
        /// MissingData, Format and LongName are optional VARIANTs with no default, so for each one
        /// an omitting C# caller passes Type.Missing, which the marshaler sends as a
        /// parameter-not-found VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        void AddVariables([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.InAttribute()] int After, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int HowMany, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::StaSpreadsheetLib.StaVariableType.staTypeDouble)] global::StaSpreadsheetLib.StaVariableType Type, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Len, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object MissingData, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LongName);
        /// <summary>
        /// When To is omitted, the value -1 is sent; the callee interprets it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        void DeleteVariables([global::System.Runtime.InteropServices.InAttribute()] int From, [global::System.Runtime.InteropServices.InAttribute()] int To = -1);
        /// <summary>
        /// Calling AddCases() with no arguments sends After -1 and HowMany 1. AddCasesNoFill below
        /// has the same signature and defaults.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        void AddCases([global::System.Runtime.InteropServices.InAttribute()] int After = -1, [global::System.Runtime.InteropServices.InAttribute()] int HowMany = 1);
        
        /// <summary>
        /// Same range convention as DeleteVariables: From is required, and an omitted To is sent as
        /// -1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        void DeleteCases([global::System.Runtime.InteropServices.InAttribute()] int From, [global::System.Runtime.InteropServices.InAttribute()] int To = -1);
        /// <summary>
        /// Read-only mapping from a case name to its int index; no setter shares this dispatch ID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CaseNameIndex([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CaseName);
        /// <summary>
        /// Returns a separate spreadsheet interface, which the marshaler wraps in a
        /// runtime-callable wrapper that the caller then owns. Variables is a VARIANT, so a single
        /// index, a name or an array can be passed. Each selection string is an independent BSTR
        /// argument, and UseSpreadsheetSelCond defaults to true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet get_Subset([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.InAttribute()] bool UseSpreadsheetSelCond = true, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeExpression = "", [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionIncludeList = "", [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeExpression = "", [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string selectionExcludeList = "");
        /// <summary>
        /// Hidden from type-library browsers but still callable. It has the same parameters,
        /// defaults and VARIANT return as GetVariableInfo, under a different dispatch ID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetVData([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] global::StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int InitialVar, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int NumberOfVars);
        /// <summary>
        /// Calling it with no arguments sends staVDataVariableName, InitialVar 1 and NumberOfVars
        /// -1. The result is a VARIANT, usually to be cast to an array after checking its runtime
        /// type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetVariableInfo([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::StaSpreadsheetLib.StaGetVDataType.staVDataVariableName)] global::StaSpreadsheetLib.StaGetVDataType TypeOfData, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int InitialVar, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int NumberOfVars);
        
        /// <summary>
        /// Returns a new spreadsheet interface, whereas Sort below returns nothing. SortOrders and
        /// CompareTypes are optional VARIANTs and can be omitted; C# then passes Type.Missing for
        /// them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet SortCopy([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        /// <summary>
        /// Takes the same three arguments as SortCopy but returns nothing, so any reordering stays
        /// inside this object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743874)]
        void Sort([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrders, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes);
        /// <summary>
        /// Returns a new interface reference wrapped in its own runtime-callable wrapper. Releasing
        /// that wrapper does not release this one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet Clone();
        /// <summary>
        /// All three arguments are optional VARIANTs, so Recalculate() sends three
        /// parameter-not-found VARIANTs and the callee chooses the scope.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        void Recalculate([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variable, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FirstCase, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LastCase);
        
        /// <summary>
        /// Returns a new spreadsheet. IsAlreadySortedByVariables defaults to false and tells the
        /// callee how the input is ordered; it is not checked on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet UniqueCases([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables, [global::System.Runtime.InteropServices.InAttribute()] bool IsAlreadySortedByVariables = false);
        /// <summary>
        /// Right crosses as a COM interface pointer, so it must be a COM object exposing this
        /// interface. All ten arguments after InputsAlreadySortedByKeys are optional VARIANTs, each
        /// sent as a parameter-not-found VARIANT when omitted. The result is a new spreadsheet
        /// interface owned by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743878)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet Join([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet Right, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSpreadsheetJoinType JoinType, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool InputsAlreadySortedByKeys, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsLeft, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object keyVarsRight, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareOps, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTypes, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsLeft, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsRight, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object outputVarsOrder, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SelCondIncludeExprFilterResult);
        /// <summary>
        /// Hidden from type-library browsers. fileName is sent as a BSTR, in the same way as Open's
        /// PathName.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        void OpenFromTempFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Both outputs are VARIANTs filled by the callee, and the int result comes back as the
        /// method's return value. The three flags all default to false and match the LabelsAsText,
        /// IncludeCaseNames and IncludeCaseStates flags that GetRawData takes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743880)]
        int GetRawDataInfo([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseStates = false);

        /// <summary>
        /// Same outputs and flags as GetRawDataInfo, plus AppendNullsToText, which also defaults to
        /// false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int GetRawDataInfoWithTextNullHandling([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object types, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object lengths, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseStates = false, [global::System.Runtime.InteropServices.InAttribute()] bool AppendNullsToText = false);
        /// <summary>
        /// Buffer is a ref to a blittable byte, so the marshaler pins it and passes its address
        /// without copying. Passing ref buf[0] of a 4096-byte array with BufferSize 4096 exposes
        /// those 4096 bytes. BufferSize is the only length the callee receives. FromCase defaults
        /// to 1, ToCase to -1, and each flag to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743882)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int GetRawData([global::System.Runtime.InteropServices.InAttribute()] int BufferSize, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()] ref byte Buffer, [global::System.Runtime.InteropServices.InAttribute()] int FromCase = 1, [global::System.Runtime.InteropServices.InAttribute()] int ToCase = -1, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseStates = false, [global::System.Runtime.InteropServices.InAttribute()] bool TextVarStripFormatting = false);

        /// <summary>
        /// Same buffer passing as GetRawData, plus AppendNullsToText. The flags from LabelsAsText
        /// onward keep their relative order, so positional callers must insert the new flag last.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int GetRawDataWithTextNullHandling([global::System.Runtime.InteropServices.InAttribute()] int BufferSize, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()] ref byte Buffer, [global::System.Runtime.InteropServices.InAttribute()] int FromCase = 1, [global::System.Runtime.InteropServices.InAttribute()] int ToCase = -1, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseStates = false, [global::System.Runtime.InteropServices.InAttribute()] bool TextVarStripFormatting = false, [global::System.Runtime.InteropServices.InAttribute()] bool AppendNullsToText = false);

        /// <summary>
        /// Buffer is marked In only, so the callee receives the pinned address of the referenced
        /// byte for reading. BufferSize again bounds what the callee may read from that address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743884)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetRawData([global::System.Runtime.InteropServices.InAttribute()] int BufferSize, [global::System.Runtime.InteropServices.InAttribute()] ref byte Buffer, [global::System.Runtime.InteropServices.InAttribute()] int FromCase = 1, [global::System.Runtime.InteropServices.InAttribute()] int ToCase = -1, [global::System.Runtime.InteropServices.InAttribute()] bool IncludesCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludesCaseStates = false);

        /// <summary>
        /// Data is a VARIANT passed by reference in both directions. The caller's object is
        /// converted on the way in and replaced by whatever the callee leaves there on return,
        /// which may be a different type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int GetRawData2([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Data, [global::System.Runtime.InteropServices.InAttribute()] int FromCase = 1, [global::System.Runtime.InteropServices.InAttribute()] int ToCase = -1, [global::System.Runtime.InteropServices.InAttribute()] bool LabelsAsText = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludeCaseStates = false, [global::System.Runtime.InteropServices.InAttribute()] bool TextVarStripFormatting = false);
        /// <summary>
        /// Takes Data by value as a VARIANT, so nothing flows back to the caller. The case range
        /// and flag defaults match SetRawData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743886)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetRawData2([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [global::System.Runtime.InteropServices.InAttribute()] int FromCase = 1, [global::System.Runtime.InteropServices.InAttribute()] int ToCase = -1, [global::System.Runtime.InteropServices.InAttribute()] bool IncludesCaseNames = false, [global::System.Runtime.InteropServices.InAttribute()] bool IncludesCaseStates = false);
        /// <summary>
        /// Takes four required int bounds and one VARIANT. Each cell in the range receives whatever
        /// the callee makes of Value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743887)]
        void Fill([global::System.Runtime.InteropServices.InAttribute()] int FromCase, [global::System.Runtime.InteropServices.InAttribute()] int ToCase, [global::System.Runtime.InteropServices.InAttribute()] int FromVar, [global::System.Runtime.InteropServices.InAttribute()] int ToVar, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        /// <summary>
        /// Same parameters as Create, under a different dispatch ID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        void CreateForWrite([global::System.Runtime.InteropServices.InAttribute()] int NumberOfCases, [global::System.Runtime.InteropServices.InAttribute()] int NumberOfVariables);
        /// <summary>
        /// Same defaults as AddCases: After -1 and HowMany 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743893)]
        void AddCasesNoFill([global::System.Runtime.InteropServices.InAttribute()] int After = -1, [global::System.Runtime.InteropServices.InAttribute()] int HowMany = 1);
        /// <summary>
        /// ppBuffStart is passed by value as a raw address, with no marshaling. pnValidCases and
        /// pnStride are plain ints written by the callee. Hidden from type-library browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743894)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void GetRawCache([global::System.Runtime.InteropServices.InAttribute()] int nbStartCase, [global::System.Runtime.InteropServices.OutAttribute()] System.IntPtr ppBuffStart, out int pnValidCases, out int pnStride);
        /// <summary>
        /// The kind of label information returned is chosen by the StaGetTextLabelInfoType value.
        /// The VARIANT result needs a runtime type check before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743895)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetTextLabelInfo([global::System.Runtime.InteropServices.InAttribute()] int VarNo, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaGetTextLabelInfoType Type);
        /// <summary>
        /// Variables is optional, so OptimalTextVariableWidths() sends a parameter-not-found
        /// VARIANT. The widths come back inside a single VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743904)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object OptimalTextVariableWidths([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        /// <summary>
        /// lengths comes first and is required; Variables is optional. A positional caller
        /// therefore always supplies the widths before naming which variables they apply to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743905)]
        void SetTextVariableWidths([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object lengths, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
        /// <summary>
        /// Adds a direction and an options enum to GetRawCache. It returns three ints through out
        /// parameters, and passes ppBuffStart by value as a raw address, as GetRawCache does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743910)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void GetRawCache2([global::System.Runtime.InteropServices.InAttribute()] int nbTargetCase, [global::System.Runtime.InteropServices.InAttribute()] int nbCasesMax, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSprCacheAccessDir accessDir, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSprCacheAccessOptions options, [global::System.Runtime.InteropServices.OutAttribute()] System.IntPtr ppBuffStart, out int pnFirstCase, out int pnValidCases, out int pnStride);
        /// <summary>
        /// Spreadsheet crosses as a COM interface pointer. When options is omitted,
        /// staPreserveNumbers is sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743915)]
        void MergeCases([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet Spreadsheet, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSprMergeCasesOptions options = global::StaSpreadsheetLib.StaSprMergeCasesOptions.staPreserveNumbers);
        /// <summary>
        /// Buffer is passed in only, as a pinned ref to a blittable byte. BufferSize is the
        /// callee's only bound on it, with nbCase and caseOffset placed ahead of the buffer
        /// arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743916)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetRawData3([global::System.Runtime.InteropServices.InAttribute()] int nbCase, [global::System.Runtime.InteropServices.InAttribute()] int caseOffset, [global::System.Runtime.InteropServices.InAttribute()] int BufferSize, [global::System.Runtime.InteropServices.InAttribute()] ref byte Buffer);
        /// <summary>
        /// Hidden, read-only per-variable flag. The VARIANT_BOOL result is converted to a managed
        /// bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743918)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        bool get_IsVirtualVariable([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        
        /// <summary>
        /// Hidden, read-only per-variable flag, returned the same way as get_IsVirtualVariable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743919)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        bool get_IsVariableLengthText([global::System.Runtime.InteropServices.InAttribute()] int VarNo);
        /// <summary>
        /// The serialized form comes back in a VARIANT. If the callee places a byte SAFEARRAY in
        /// it, the caller receives a managed byte[], which can be handed back through
        /// LoadFromByteArray.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743920)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SaveToByteArray();
        /// <summary>
        /// byteArray is a VARIANT, so a managed byte[] passed here is marshaled as a SAFEARRAY copy
        /// for the duration of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743921)]
        void LoadFromByteArray([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object byteArray);
        /// <summary>
        /// ObjectManager is marshaled as an IDispatch pointer, so the argument must expose
        /// IDispatch. pathOrId is a VARIANT, so a string or a number can be passed. revision
        /// defaults to 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743922)]
        void OpenFromEnterprise([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ObjectManager, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pathOrId, [global::System.Runtime.InteropServices.InAttribute()] int revision = 0);
        /// <summary>
        /// The bool result is the verdict. The four optional out VARIANTs receive the details that
        /// the callee chooses to fill, for example the error text and the start and end positions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743923)]
        bool IsValidFormula([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errormsg, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object varsInUse, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosBegin, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object errPosEnd);
        /// <summary>
        /// SpreadsheetIn crosses as an interface pointer, and the result is a new spreadsheet
        /// interface owned by the caller. IsUnionAll defaults to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743924)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet SetUnion([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn, [global::System.Runtime.InteropServices.InAttribute()] bool IsUnionAll = false);
        /// <summary>
        /// Same shape as SetUnion without the flag; the returned interface is a separate reference
        /// from both operands.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743925)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet SetIntersect([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        /// <summary>
        /// Operand roles are fixed by position: this object versus SpreadsheetIn. Swapping them is
        /// a different call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743926)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::StaSpreadsheetLib.IStaSpreadsheet SetDiff([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::StaSpreadsheetLib.IStaSpreadsheet SpreadsheetIn);
        /// <summary>
        /// Same block arguments as GetData, with an options enum in place of LabelsAsText; omitting
        /// flags sends staGetDataDefault.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743927)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetData2([global::System.Runtime.InteropServices.InAttribute()] int StartCase, [global::System.Runtime.InteropServices.InAttribute()] int nbCases, [global::System.Runtime.InteropServices.InAttribute()] int StartVar, [global::System.Runtime.InteropServices.InAttribute()] int nbVars, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSprGetDataOptions flags = global::StaSpreadsheetLib.StaSprGetDataOptions.staGetDataDefault);
        /// <summary>
        /// Takes no arguments and returns nothing, so any change happens in place inside the
        /// unmanaged object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743928)]
        void Reverse();
        /// <summary>
        /// pOM is marshaled as an IDispatch pointer, the same way as the ObjectManager argument of
        /// OpenFromEnterprise.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743929)]
        void SetObjectManager([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pOM);
        /// <summary>
        /// Read half of the per-case CaseStateData property; the value is a plain int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CaseStateData([global::System.Runtime.InteropServices.InAttribute()] int caseNb);
        
        /// <summary>
        /// Shares its dispatch ID with get_CaseStateData. The int is passed unchanged, with no
        /// check on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CaseStateData([global::System.Runtime.InteropServices.InAttribute()] int caseNb, [global::System.Runtime.InteropServices.InAttribute()] int CaseStateData);
        /// <summary>
        /// Spreadsheet is marshaled as IDispatch, not as IStaSpreadsheet. This works for a wrapper
        /// of this interface because the interface is dual. options defaults to staExpropriateAll.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743932)]
        void ExpropriateSpreadsheet([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Spreadsheet, [global::System.Runtime.InteropServices.InAttribute()] global::StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions options = global::StaSpreadsheetLib.StaSprExpropriateSpreadsheetOptions.staExpropriateAll);
        /// <summary>
        /// Vars is a VARIANT, so a single variable or an array of them can be passed for the
        /// FirstCase to LastCase range. Means, standard deviations, minimums, maximums and counts
        /// come back as five required out VARIANTs, and sums is a sixth, optional one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743933)]
        void Statistics([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Vars, [global::System.Runtime.InteropServices.InAttribute()] int FirstCase, [global::System.Runtime.InteropServices.InAttribute()] int LastCase, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object means, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object stdDevs, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object mins, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxes, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Ns, [global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sums);
    }
}
