/*
 * Declares the COM dual interface for a single command bar. The bar is also a collection of items:
 * it inherits CommandBarItems and adds bar-level state such as its name, visibility, dock position
 * and bar type. Parent is typed to return the CommandBars collection, and Application returns the
 * application object. Every member is an InternalCall stub. The runtime routes each call to the
 * COM object through the vtable slot given by declaration order, or through the DispId for
 * late-bound callers.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// A ComImport interface gets no vtable slots from its base. So the CommandBarItems members are
    /// declared again here, in the same order and with the same DispIds. Reordering or dropping any
    /// of them shifts every later slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A01F-3D45-11D4-9FF4-00C04FA0D540")]
    public interface CommandBar : CommandBarItems
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        [DispId(0)]
        CommandBarItem this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        void Paste([In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        void InsertSeparator([In] int SepBar);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        CommandBarItem InsertMacroButton([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string MacroName, [Optional, In, MarshalAs(UnmanagedType.BStr)] string Caption);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        CommandBarItem InsertButton([In] int Index, [Optional, DefaultParameterValue(CommandIdentifier.scCmdNone), In] CommandIdentifier Command, [Optional, DefaultParameterValue(-1), In] int Image, [Optional, In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] bool UserImage = false);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        CommandBarItem InsertPopupMenu([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string Caption);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// The bar's own members start at DispId 1610809344 (0x60030000), one block above the
        /// 0x60020000 block used by the inherited members. The IDs skip a number after each
        /// property that has a setter.
        /// </summary>
        [DispId(1610809344)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610809344)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809345)]
        CommandBars Parent { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610809345)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809346)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610809346)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(1610809346)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void Reset();
        [DispId(1610809349)]
        bool BuiltIn { [DispId(1610809349)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809350)]
        bool Visible { [DispId(1610809350)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809350)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// This is a property that takes a document-type argument. It is exposed as a get_/set_
        /// method pair that shares one DispId, since C# cannot declare a named property with a
        /// parameter. The getter must stay before the setter to keep the slot order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool get_VisibleInDocument([In] DocumentType DocType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        void set_VisibleInDocument([In] DocumentType DocType, [In] bool VisibleInDocument);
        [DispId(1610809354)]
        BarPosition Position { [DispId(1610809354)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610809354)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809356)]
        BarType Type { [DispId(1610809356)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// FHidden keeps this property out of type-library browsers, but it stays callable through
        /// this interface.
        /// </summary>
        [DispId(1610809357)]
        bool DeferSave { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809357)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610809357), TypeLibFunc(TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
