#pragma warning disable 1591

namespace STARandomForest {
    
    
    /// <summary>
    /// COM import of the startup dialog. Its GUID differs from the specification dialog's only in
    /// the first block, and each interface must keep its own GUID for QueryInterface to find it.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2C329-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface RandomForestStartup : StaAnalysisDialog {
        
        /// <summary>
        /// DispIds 0 through 12 repeat the specification dialog's members exactly. Both interfaces
        /// derive from StaAnalysisDialog and must keep these IDs the same so that shared late-bound
        /// code works on either dialog.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // DispId 0 is the standard default-value DISPID and matches the DefaultMember
            // attribute, so a late-bound caller that asks for the object's value without naming a
            // member gets Name. The returned BSTR is converted to a managed string.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            // Marshaled as IDispatch, so the caller receives an untyped COM object wrapper rather
            // than a typed interface. Its members are reached by casting to a known interface or
            // through late binding.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            // Same IDispatch marshaling as Application, so the result is a wrapper that needs a
            // cast or late binding.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Without PreserveSig, the runtime checks the COM method's HRESULT itself. A failure code
        /// surfaces as an exception, and the int seen here is the method's out value, not the
        /// HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// Follows the same HRESULT handling as OK, so a failing cancel throws rather than
        /// returning quietly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// These are write-only VARIANT result settings, as in the specification dialog.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            // UnmanagedType.Struct marshals the managed object as a VARIANT, so the value's
            // runtime type picks the variant type; for example, an int becomes VT_I4 and a string
            // becomes VT_BSTR. With only a setter declared, reading this property from C# does not
            // compile.
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            // In makes the argument caller-to-callee only, so nothing the COM side does to the
            // VARIANT is copied back into the managed value.
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            // Arrays passed here become SAFEARRAY-holding VARIANTs, so element types must be ones
            // the interop marshaler can map.
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            // This setter takes a plain int, so it is passed as a 4-byte integer instead of being
            // wrapped in a VARIANT like its neighbours.
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            // Uses the same VARIANT marshaling as the other result settings; a null reference is
            // sent as an empty VARIANT.
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            // The managed string is copied into a newly allocated BSTR for the call, and a null
            // string is passed as a null BSTR.
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            // Because the setter is write-only, the object keeps no managed copy of the value and
            // cannot be checked afterward through this interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            // Last of the write-only VARIANT settings; adding a member before it would shift the
            // slot order described in the overview.
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TreeAnalysis reuses DispId 1610809344, which the specification dialog assigns to
        /// Variables. The DispIds are scoped to each interface, so the shared number does not cause
        /// a conflict.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("STARandomForest.TypeOfTreeAnalysis")]
        TypeOfTreeAnalysis TreeAnalysis {
            // ComAliasName keeps the type library's alias name for the enum. The value itself
            // crosses the boundary as the enum's underlying integer.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("STARandomForest.TypeOfTreeAnalysis")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The put accessor repeats the property's DispId because COM identifies a property's
            // get and put by one DISPID plus the invoke kind. Changing the ID here alone would
            // split the property in two for late-bound callers.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("STARandomForest.TypeOfTreeAnalysis")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
#pragma warning restore 1591
