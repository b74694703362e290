/*
 * Declares a COM interface through which managed code drives an analysis dialog object: it reads
 * the dialog's name and its Application and Parent objects, assigns results settings, and calls OK
 * or Cancel. No member has a managed body, and the runtime forwards each call to the underlying
 * COM object. The results settings have setters only, so values assigned here cannot be read back
 * through this interface.
 */
namespace STARegression
{

    #pragma warning disable 1591

    /// <summary>
    /// ComImport with this GUID makes the runtime treat the type as an existing COM interface, so
    /// casting a COM wrapper to it queries the object for that interface ID and throws
    /// InvalidCastException if the object lacks it. The dual and dispatchable flags let callers
    /// reach members by name through IDispatch too, and DefaultMember makes Name the member
    /// late-bound callers get when they use the object itself as a value.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface StaAnalysisDialog
    {
        
        /// <summary>
        /// Declaration order fixes the vtable slot each member calls through, so inserting,
        /// removing or reordering members makes calls land on the wrong COM method; DispId 0 is
        /// also the IDispatch default value, matching DefaultMember above.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name
        {
            // InternalCall marks the accessor as supplied by the runtime, and BStr turns the
            // returned COM string into a managed string.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as a plain object wrapping an IDispatch pointer, so callers must cast it to a
        /// known interface or use late binding to reach its members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Marshaled the same way as Application.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The int comes straight from the COM method; a failing HRESULT is raised as an exception
        /// rather than returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// Returns nothing, so a failure can surface only as an exception from the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Struct marshaling passes the assigned object as a COM VARIANT, so a string, number or
        /// array can all be assigned; the COM object, not this interface, decides which it accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Unlike the VARIANT setters around it, this one takes a plain int, so callers must pass a
        /// numeric code rather than a name or array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The file name crosses as a BStr, and a null string arrives as a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Like the other results setters, it has no getter, so code that needs the current value
        /// must keep its own copy.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }

    #pragma warning restore 1591
}
