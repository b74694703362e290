/*
 * Describes a native COM rules object that is run, edited, parsed, or turned into generated code
 * or a dependency report. It also exposes its rule text, referenced items and data source as
 * properties. Run returns its result as an IDispatch object, and GenerateCode returns the
 * generated text while writing a VARIANT of references through its out parameter. The typed
 * members carry DispIds and marshaling attributes, but the dynamic members after them carry none,
 * so their values come back untyped and are bound at run time by the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "Rules".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A09A-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IRules
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Run();
        /// <summary>
        /// The default values are compiled into each call site, so a call with omitted arguments is
        /// completed by the caller's compiler, not by the native method. The bool result arrives as
        /// a VARIANT_BOOL and is converted by interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        bool Edit([In] int hwndParent = 0, [In, MarshalAs(UnmanagedType.BStr)] string source_path = "", [In] int source_sdms_ver = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        void Parse();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void PreloadCacheableData();
        /// <summary>
        /// ReferencesArray comes back as a VARIANT, so its runtime type is whatever the native
        /// method stores. The generated code itself is returned as a BSTR converted to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743850)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GenerateCode([In] Language lang, [In, MarshalAs(UnmanagedType.BStr)] string bstrFunctionName, [Out, MarshalAs(UnmanagedType.Struct)] out object ReferencesArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743854)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDependencyReport([In] bool IncludeNestedDependencies);
        // Called by SYRANIX: the rules text and the enterprise paths it references. DispIds are
        // not confirmed.
        [DispId(1610743860)]
        string Rules { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743860)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743860)] set; }
        /// <summary>
        /// Each Referenced property here is read-only and returns a VARIANT. The caller receives an
        /// object whose runtime type depends on the native side.
        /// </summary>
        [DispId(1610743861)]
        object ReferencedDocuments { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743861)] get; }
        [DispId(1610743862)]
        object ReferencedModels { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743862)] get; }
        [DispId(1610743863)]
        object ReferencedRules { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610743863)] get; }
        // Called by the Weight of Evidence solution: the data the rules node reads; its DispId is not confirmed.
        [DispId(1610743864)]
        object DataSource { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743864)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.IDispatch)][DispId(1610743864)] set; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic RulesXML { get; set; }
        dynamic TraceXML { get; set; }
        dynamic TraceWorkbook { get; set; }
        dynamic RulesReport { get; set; }
        /// <summary>
        /// ErrorCode, ErrorDescription and ErrorCount are declared get/set like every dynamic
        /// member here, so the interface itself does not stop a caller from assigning them.
        /// </summary>
        dynamic ErrorCode { get; set; }
        dynamic ErrorDescription { get; set; }
        dynamic ErrorCount { get; set; }
        dynamic CasesRead { get; set; }
        dynamic CasesWritten { get; set; }
        dynamic TempVariables { get; set; }
        dynamic OutputTextVariables { get; set; }
        dynamic ID { get; set; }
        dynamic Dictionary { get; set; }
        dynamic GenerateTraceXML { get; set; }
        dynamic GenerateTraceWorkbook { get; set; }
        dynamic MDAsError { get; set; }
        dynamic OutputErrorVariable { get; set; }
        dynamic MaxErrorCount { get; set; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic get_OutputVariables();
    }
}
