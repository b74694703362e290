/*
 * Declares the COM dual interface that sits between the application and its command bars. Parent
 * returns the application, and indexing by BarType returns one CommandBars collection. It also
 * carries bar-wide display settings (tooltips, large buttons, menu animation) along with methods
 * for user images and for connecting and destroying command handlers.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A053-3D45-11D4-9FF4-00C04FA0D540")]
    public interface CommandBarOptions
    {
        [DispId(1610743808)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743809)]
        _Application Parent { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IndexerName makes this indexer appear to other languages as a property named
        /// CommandBars. Its DispId is not 0, so it is not the collection's default member.
        /// </summary>
        [IndexerName("CommandBars")]
        [DispId(1610743810)]
        CommandBars this[[In] BarType Type] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743810)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743811)]
        bool DisplayTooltip { [DispId(1610743811)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743811)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743813)]
        bool LargeButton { [DispId(1610743813)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743813)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743815)]
        MenuAnimationStyle Animation { [DispId(1610743815)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743815)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Item is passed as an interface pointer, while Handler goes as a VARIANT. DestroyHandlers
        /// takes the same VARIANT form of argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        void ConnectHandler([In] int CommandID, [In, MarshalAs(UnmanagedType.Interface)] CommandBarItem Item, [In, MarshalAs(UnmanagedType.Struct)] object Handler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        void DestroyHandlers([In, MarshalAs(UnmanagedType.Struct)] object Handler);
        /// <summary>
        /// This is a property with a parameter, a form C# cannot declare by name, so it appears as
        /// a plain method. get_UserImage follows the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        int get_ImageIndex([In] CommandIdentifier cmdID);
        [DispId(1610743820)]
        int UserImageCount { [DispId(1610743820)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        string get_UserImage([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
        int AddUserImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
