/*
 * Declares a creatable COM class for rule sets: constructing RulesClass with new asks COM to
 * create the object registered under the class Guid, and every member is an extern forwarded to
 * that object. Rule text is set and read through the Rules property, the referenced documents,
 * models and rules come back as VARIANTs, and Run returns an IDispatch result.
 * ClassInterfaceType.None means no class interface is generated, so COM clients see the object
 * only through IRules and Rules.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid is what makes new RulesClass() call COM instead of a
    /// managed constructor, so creation throws a COMException if that class is not registered on
    /// the machine.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C9E2802F-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RulesClass :  IRules, Rules
    {
        /// <summary>
        /// The result is marshalled as IDispatch, so the caller gets a late-bound COM object typed
        /// as object and must cast it or use dynamic to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x6002000f)]
        public virtual extern object Run();

        /// <summary>
        /// Optional defaults are compiled into each call site, so changing them here affects only
        /// callers that are rebuilt; hwndParent crosses as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020010)]
        public virtual extern bool Edit([In] int hwndParent = 0, [MarshalAs(UnmanagedType.BStr), In] string source_path = "", [In] int source_sdms_ver = 0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020011)]
        public virtual extern void Parse();
        
        /// <summary>
        /// Hidden from type-library browsers by FHidden, but still callable like any other member.
        /// </summary>
        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PreloadCacheableData();
        
        /// <summary>
        /// C# requires callers to pass a variable for ReferencesArray even when they ignore it; its
        /// contents arrive as a VARIANT and so are typed object, while the generated code comes
        /// back as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002002a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenerateCode([In] Language lang, [In, MarshalAs(UnmanagedType.BStr)] string bstrFunctionName, [MarshalAs(UnmanagedType.Struct)] out object ReferencesArray);
        
        /// <summary>
        /// IncludeNestedDependencies crosses as a VARIANT_BOOL, and the report comes back as a BSTR
        /// converted to a .NET string.
        /// </summary>
        [DispId(0x6002002e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDependencyReport([In] bool IncludeNestedDependencies);

        /// <summary>
        /// These DispIds are written in decimal: 1610743860 equals 0x60020034, in the same range as
        /// the hex ids above, and each getter and setter repeats its property's id.
        /// </summary>
        [DispId(1610743860)]
        public virtual extern string Rules { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743860)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743860)] set; }
        /// <summary>
        /// The three Referenced properties are read-only VARIANTs; this declaration does not fix
        /// their element type, so callers inspect the returned object before using it.
        /// </summary>
        [DispId(1610743861)]
        public virtual extern object ReferencedDocuments { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743861)] get; }
        [DispId(1610743862)]
        public virtual extern object ReferencedModels { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743862)] get; }
        [DispId(1610743863)]
        public virtual extern object ReferencedRules { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743863)] get; }
        /// <summary>
        /// DataSource is marshalled as IDispatch in both directions, so any value assigned must be
        /// an object that can supply an IDispatch pointer.
        /// </summary>
        [DispId(1610743864)]
        public virtual extern object DataSource { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743864)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.IDispatch)][DispId(1610743864)] set; }

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic RulesXML { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// dynamic compiles to object with a DynamicAttribute, so values read from these properties
        /// are bound at run time by the C# binder, and wrong member names surface only as runtime
        /// exceptions.
        /// </summary>
        public virtual extern dynamic TraceXML { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic TraceWorkbook { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic RulesReport { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// With no MarshalAs, each of these object-typed values crosses as a VARIANT by default.
        /// </summary>
        public virtual extern dynamic ErrorCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ErrorDescription { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ErrorCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic CasesRead { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic CasesWritten { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic TempVariables { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic OutputTextVariables { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic Dictionary { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic GenerateTraceXML { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic GenerateTraceWorkbook { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic MDAsError { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic OutputErrorVariable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic MaxErrorCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern dynamic get_OutputVariables();
    }
}
