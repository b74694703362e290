namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;


    /// <summary>
    /// Dual interface: the DispIds below must stay as they are for late-bound callers.
    /// </summary>
    [ComImport, Guid("C9E2A065-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _StaDocCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void Add([MarshalAs(UnmanagedType.IDispatch)] object Doc);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void RemoveAll();
        /// <summary>
        /// DispId -4 is the standard enumerator member; the custom marshaler turns the native
        /// enumerator into an IEnumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        // Called by the Weight of Evidence solution; its DispId is not confirmed.
        [DispId(0x60020008)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0x60020008)] get; }
        // Called by the Reporting Table; its DispId is not confirmed.
        /// <summary>The collection's spreadsheets (a StaFileDocuments).</summary>
        [DispId(0x60020009)]
        StaDocuments Spreadsheets { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x60020009)] get; }
        // Called by the DataMiner node models, indexed from 1; its DispId is not confirmed.
        [DispId(0)]
        object this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(0)] get; }
    }
}
