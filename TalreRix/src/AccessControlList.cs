/*
 * Declares the COM collection of access entries. It is counted, enumerated and indexed by int,
 * grows through AddUser and AddGroup, shrinks through Remove or RemoveAll, and carries named Param
 * values. Refresh and CheckAccess are further calls on the server.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("86C68C9A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface AccessControlList : System.Collections.IEnumerable
    {

        [DispId(1610743808)]
        int Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This follows the same new-enum pattern as the connections collection: DispId -4 and the
        /// custom marshaller turn the server's IEnumVARIANT into an IEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Unlike the connections collection, the index here is a plain int rather than a VARIANT.
        /// </summary>
        [DispId(0)]
        AccessControlItem this[
        [In()]
        int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AccessControlItem AddUser([In()][MarshalAs(UnmanagedType.BStr)] string UserName, [In()] bool CanEdit);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AccessControlItem AddGroup([In()][MarshalAs(UnmanagedType.BStr)] string GroupName, [In()] bool CanEdit);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int Index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// get_Param and set_Param share DispId 1610743815, forming one read-write parameterized
        /// property keyed by Name; the next id is 1610743817, matching the step of two for
        /// read-write properties.
        /// </summary>
        [DispId(1610743815)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object get_Param([In()][MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610743815)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Param([In()][MarshalAs(UnmanagedType.BStr)] string Name, [In()][MarshalAs(UnmanagedType.Struct)] object Value);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// The result is a raw int, and no enum is declared for it here.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CheckAccess();
    }
}
