/*
 * Declares a COM entry in an access list, with a name, a user flag and one writable CanEdit flag.
 */
namespace TalreRix {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("86C68C99-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [DefaultMember("Name")]
    public partial interface AccessControlItem
    {

        /// <summary>
        /// DispId 0 together with DefaultMember makes Name the default member for both COM callers
        /// and .NET reflection.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        bool IsUser
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// CanEdit is the only member of this interface with a setter.
        /// </summary>
        [DispId(1610743810)]
        bool CanEdit
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
