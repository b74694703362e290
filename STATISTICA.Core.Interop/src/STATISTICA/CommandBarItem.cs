/*
 * Declares the COM dual interface for one entry on a command bar: its caption, command number,
 * image, display mode, and copy and delete actions. Parent returns the CommandBarItems collection
 * that holds it, and Items returns another CommandBarItems, so entries can nest into a tree built
 * from these two interfaces.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9E2A020-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBarItem
    {
        [DispId(1610743808)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743809)]
        CommandBarItems Parent { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743810)]
        string Caption { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743810)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(1610743810)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743812)]
        int Command { [DispId(1610743812)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610743812)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        int GetImage();
        /// <summary>
        /// The C# default Locked = true applies only when a caller leaves out the argument. In that
        /// case true is what gets sent to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        void SetImage([In] int ImageIndex, [In] bool Locked = true);
        [DispId(1610743816)]
        bool UserImage { [DispId(1610743816)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610743816)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        void Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        void Delete();
        /// <summary>
        /// Takes the CommandDisplayMode values, which run from 0 to 3.
        /// </summary>
        [DispId(1610743820)]
        CommandDisplayMode DisplayMode { [DispId(1610743820)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610743820)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610743822)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)] get; }
        [DispId(1610743823)]
        CommandBarItems Items { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)] get; }
        /// <summary>
        /// Handler is marshalled as a VARIANT, so the signature accepts any object, any boxed
        /// value, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
        void ConnectHandler([In] int CommandID, [In, MarshalAs(UnmanagedType.Struct)] object Handler);
    }
}
