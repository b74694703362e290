/*
 * Declares the COM collection interface that holds database connection objects. Callers count it,
 * enumerate it and index it, create entries with Add or AddEx, delete them with Remove or
 * RemoveEx, and look entries up by integer ID. Each returned entry is an ADONETDatabaseConnection
 * interface pointer, and Refresh is a separate call on the collection.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("86C68DA0-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface ADONETDatabaseConnections : System.Collections.IEnumerable {

        [DispId(1610743808)]
        int Count {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the COM new-enum slot, and the custom marshaller wraps the server's
        /// IEnumVARIANT as an IEnumerator. The new modifier hides IEnumerable.GetEnumerator, so
        /// foreach reaches this one, and FRestricted marks it restricted in the type library.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Index crosses as a VARIANT, so the server decides how to interpret its value; DispId 0
        /// makes this the default member.
        /// </summary>
        [DispId(0)]
        ADONETDatabaseConnection this[
        [In()]
        [MarshalAs(UnmanagedType.Struct)] object Index] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Add passes its three strings as BSTRs and returns the resulting connection as an
        /// interface pointer.
        /// </summary>
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection Add([In()][MarshalAs(UnmanagedType.BStr)] string Name,
                [In()][MarshalAs(UnmanagedType.BStr)] string Provider,
                [In()][MarshalAs(UnmanagedType.BStr)] string ConnectString);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection AddEx([In()][MarshalAs(UnmanagedType.Interface)] ADONETDatabaseConnectionCreateInfo CreateInfo);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([In()][MarshalAs(UnmanagedType.Struct)] object Index, [In()][MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        /// <summary>
        /// SpecialName with the get_ prefix marks these as accessors of parameterized properties,
        /// which C# cannot declare by name, so C# code calls them as methods.
        /// </summary>
        [DispId(1610743815)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection get_ItemByID([In()] int ID);

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// ID is a plain int while ConnectionHelper crosses as a VARIANT, and the answer comes back
        /// as a bool.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckPrompt([In()] int hwnd, [In()] int ID, [In()][MarshalAs(UnmanagedType.Struct)] object ConnectionHelper);

        [DispId(1610743818)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection get_Item2([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(1610743819)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ADONETDatabaseConnection get_ItemByID2([In()] int ID);
    }
}
