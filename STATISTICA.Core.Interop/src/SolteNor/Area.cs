/*
 * Declares the dual COM interface for a single area element of a graph, reachable both by vtable
 * and through IDispatch. It exposes the owning application, parent object, graph document and
 * parent graph, calls for managing the area's style, and the area's style, colors and type. Style
 * is the only writable member. The color and type getters return further COM interfaces rather
 * than plain values, so each read is a call into the server.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;
    using STATISTICA;

    [ComImport, Guid("C9E2B01D-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Area : _IObjectElement
    {
        /// <summary>
        /// A ComImport interface's vtable holds only the members it declares itself, in declaration
        /// order, so these leading members keep their slots here even though Area also derives from
        /// _IObjectElement.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Parent comes back as a plain IDispatch object, so its concrete interface has to be found
        /// by casting at run time.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is an optional VARIANT with no C# default, so calling CopyToStyle() sends the
        /// COM missing-argument marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter share DispId 0x60030000, so IDispatch callers see a single
        /// property, while vtable callers use two slots, getter first.
        /// </summary>
        [DispId(0x60030000)]
        AreaStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60030002)]
        ForegroundColor ForegroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030003)]
        BackgroundColor BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Type returns an AreaType interface rather than an enum value, so reading it makes a COM
        /// call and hands back another object.
        /// </summary>
        [DispId(0x60030004)]
        AreaType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
