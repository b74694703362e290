/*
 * Declares the COM dual interface for a collection of command bars. CommandBarOptions hands one of
 * these out for each BarType. It supports counting, lookup by index or by name, adding a named
 * bar, deletion, enumeration and a full reset. CommandBar.Parent is typed to return this
 * interface.
 */
namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9E2A01D-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBars : IEnumerable
    {
        [DispId(1610743808)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743809)]
        CommandBarOptions Parent { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Declared third, so it takes the third vtable slot after Application and Parent. Moving
        /// it would change the slot of every later member.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
        [DispId(1610743811)]
        int Count { [DispId(1610743811)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        CommandBar this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        CommandBar Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// IndexOrName is marshalled as a VARIANT, so either a boxed int or a string crosses the
        /// boundary. The COM side decides how to interpret it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object IndexOrName);
        [DispId(1610743815)]
        BarType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        CommandBar get_FindItem([In, MarshalAs(UnmanagedType.BStr)] string ItemName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        void ResetAll();
    }
}
