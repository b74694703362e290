/*
 * Exposes a native COM project object that groups documents. Documents are added one at a time as
 * IDispatch pointers or all open ones at once, removed by a VARIANT item, and shown or hidden
 * together. The project is saved to or opened from a BSTR path, and the SaveAsUI and OpenUI
 * variants return a bool instead of taking a path. As a dual ComImport interface, its declaration
 * order fixes the vtable slots that early-bound calls reach, so reordering members would call
 * different native methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "Project".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A089-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IProject
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        void ShowAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void HideAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void AddDocument([In, MarshalAs(UnmanagedType.IDispatch)] object Doc);
        /// <summary>
        /// Item is marshaled as a VARIANT, so any value a VARIANT can carry is handed unchanged to
        /// the native method. The managed side places no limit on its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        void RemoveDocument([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        void AddAllOpenDocuments();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Pathname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        bool SaveAsUI();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        void Open([In, MarshalAs(UnmanagedType.BStr)] string Pathname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        bool OpenUI();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        void ReleaseFile();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        void ReleaseDocuments();
    }
}
