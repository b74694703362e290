/*
 * Declares a native COM manager that maps text labels to double values and back, with further
 * calls keyed by an integer spreadsheet identifier and a variable number. Lookup and ReverseLookup
 * return whether a mapping was found and write the match through an out parameter. LookupOrCreate
 * returns a double and also writes a TVMResult through its out parameter. Reads that need
 * arguments are declared as get_ methods, and the contents can be exported to XML as a BSTR or
 * imported from a VARIANT.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "TextValuesManager".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A072-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface ITextValuesManager
    {

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array get_VariableIncludeList([In] int spreadsheetIdent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void SetVariableIncludeList([In] int spreadsheetIdent, [In, MarshalAs(UnmanagedType.Struct)] object mdVals, [In, MarshalAs(UnmanagedType.Struct)] object Vars);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void RemoveAll();
        /// <summary>
        /// bRemoveSpecified is marshaled as a VARIANT_BOOL, the default for bool in COM interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveItems([In, MarshalAs(UnmanagedType.Struct)] object valsOrLabels, [In] bool bRemoveSpecified);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void Remove([In] int spreadsheetIdent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void Register([In] int spreadsheetIdent);
        /// <summary>
        /// VarNo defaults to -1 at the call site, so get_Count(id) sends -1 as the variable number.
        /// What -1 selects is decided by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        int get_Count([In] int spreadsheetIdent, [In] int VarNo = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        bool get_ReverseExists([In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        bool get_Exists([In, MarshalAs(UnmanagedType.BStr)] string Label);
        /// <summary>
        /// Value is a plain out double with no MarshalAs, so it is passed as a pointer to an 8-byte
        /// double that the native method fills in. The bool result reports whether the label was
        /// found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        bool Lookup([In, MarshalAs(UnmanagedType.BStr)] string Label, out double Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        bool ReverseLookup([In] double Value, [Out, MarshalAs(UnmanagedType.BStr)] out string Label);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Label, [In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        void RemoveKey([In, MarshalAs(UnmanagedType.BStr)] string Label);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        double LookupOrCreate([In] int spreadsheetIdent, [In] int VarNo, [In] double missingDataVal, [In, MarshalAs(UnmanagedType.BStr)] string Label, out TVMResult result);
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsTrackingVar([In] int spreadsheetIdent, [In] int VarNo);
        /// <summary>
        /// When opts is omitted, 0 is compiled into the call. The XML comes back as a BSTR
        /// converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743831)]
        string ExportXML([In] int opts = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        void ImportXML([In, MarshalAs(UnmanagedType.Struct)] object xml);
    }
}
