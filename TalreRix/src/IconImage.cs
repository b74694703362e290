/*
 * Declares a dual COM interface for one image of an icon, exposing its name, image type, data and
 * a Remove call. Every member is InternalCall, so each access goes through COM interop. Name is on
 * DispId 0 and is the DefaultMember, which makes it the default property for late-bound callers.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    [ComImport, Guid("86C68D4F-F2D2-11D4-9AD8-00B0D0759467"), DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IconImage
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743810)]
        IconType Type
        {
            [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Data crosses as a VARIANT both ways, so its runtime type depends on what the server
        /// stores.
        /// </summary>
        [DispId(1610743812)]
        object Data
        {
            [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
    }
}
