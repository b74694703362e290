/*
 * Declares a COM interop interface, embedded by type identity through TypeIdentifier, whose Get
 * and Set members are called by dispatch id and pass keys and values by reference as VARIANTs.
 * DefaultMember names Item as the member that late-bound callers reach by default.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DICTIONARYLib
{
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [Guid("31427C9E-91A2-4824-8876-16C12E8DB0C6")]
    public interface _Dictionary
    {
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Get([In][MarshalAs(UnmanagedType.Struct)] ref object Key, [In][MarshalAs(UnmanagedType.Struct)] ref object Default);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Set([In][MarshalAs(UnmanagedType.Struct)] ref object Key, [In][MarshalAs(UnmanagedType.Struct)] ref object Item);
    }
}
