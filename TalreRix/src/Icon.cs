/*
 * Declares a dual COM interface for an icon object on a COM server. Managed code can use it to
 * read and set the icon's name, image type, category and data, and to call its remove and save
 * methods. Every member is InternalCall with no managed body, so the runtime forwards each call
 * through COM interop. Strings are marshalled as BSTR and object values as VARIANT.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    /// <summary>
    /// The Guid is the COM interface identifier that interop matches on the server object.
    /// DefaultMember and DispId 0 both make Name the default property for late-bound callers, so
    /// Name must stay on DispId 0.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("86C68CCD-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Icon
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

        /// <summary>
        /// Late-bound callers reach members by these DispId numbers, so each number must match the
        /// server's dispatch IDs. ID and SystemIcon have getters only and cannot be assigned
        /// through this interface.
        /// </summary>
        [DispId(1610743810)]
        int ID
        {
            [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        bool SystemIcon
        {
            [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743812)]
        IconType Type
        {
            [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        IconCategory Category
        {
            [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Data is marshalled as a VARIANT in both directions. The getter can return whatever value
        /// type the server holds, and the setter accepts any object that interop can convert to a
        /// VARIANT.
        /// </summary>
        [DispId(1610743816)]
        object Data
        {
            [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();

        /// <summary>
        /// SaveEx and RemoveEx pass their argument as a COM interface pointer, so the object handed
        /// in must be one that interop can expose as the declared interface.
        /// </summary>
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([In, MarshalAs(UnmanagedType.Interface)] IconUpdateInfo UpdateInfo);

        [DispId(1610743820)]
        bool Dirty
        {
            [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743821)]
        string AuditLogReasonForAutoSave
        {
            [DispId(1610743821), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743821), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743823), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([In, MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        [DispId(1610743824)]
        bool ReadOnly
        {
            [DispId(1610743824), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743825)]
        IconImages Images
        {
            [DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
