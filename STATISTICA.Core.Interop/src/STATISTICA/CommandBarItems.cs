/*
 * Declares the COM dual interface for an ordered collection of command bar entries. It supports
 * counting, indexed lookup, positional insertion of separators, buttons, macro buttons and popup
 * menus, plus paste, clear and enumeration. CommandBar inherits this interface, and
 * CommandBarItem.Items returns it for nested entries.
 */
namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9E2A01E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBarItems : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [DispId(1610743808)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly.
        /// </summary>
        [DispId(0)]
        CommandBarItem this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        void Paste([In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        void InsertSeparator([In] int SepBar);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        CommandBarItem InsertMacroButton([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string MacroName, [Optional, In, MarshalAs(UnmanagedType.BStr)] string Caption);
        /// <summary>
        /// If omitted, Command defaults to scCmdNone and Image defaults to -1. UserImage has a C#
        /// default of false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        CommandBarItem InsertButton([In] int Index, [Optional, DefaultParameterValue(CommandIdentifier.scCmdNone), In] CommandIdentifier Command, [Optional, DefaultParameterValue(-1), In] int Image, [Optional, In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] bool UserImage = false);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        CommandBarItem InsertPopupMenu([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string Caption);
        /// <summary>
        /// DispId -4 marks the standard enumerator member. The custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator so foreach works. The 'new' keyword redeclares
        /// IEnumerable.GetEnumerator so that it maps to this COM slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();
    }
}
