/*
 * Declares the COM-imported dual interface for an arrow's drawing parameters. It offers read-only
 * links to the application, parent, name and graph document, plus style-management calls, four
 * boolean display flags, the arrow's style object, its ArrowType and an integer incline. The
 * runtime forwards each call to the COM object, either through the vtable or late-bound through
 * IDispatch by the member's DispId. Type has DispId 0 and is also named by DefaultMember, so
 * late-bound callers that use the object without a member name reach Type.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// Declaration order fixes each member's vtable slot, so the members must keep this exact order
    /// even where they look like common boilerplate.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B0F8-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Type")]
    public interface ArrowParameters : ObjectParameters
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a bool, which COM interop marshals by default as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void DefaultStyle();

        /// <summary>
        /// inStyle crosses as a VARIANT and is marked Optional, so C# callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void CopyToStyle([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// The four boolean properties cross as VARIANT_BOOL, the default for bool in COM interop,
        /// and each setter's value is In only.
        /// </summary>
        [DispId(1610874880)]
        bool DisplayLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            [param: In]
            set;
        }

        [DispId(1610874882)]
        bool DisplayArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            [param: In]
            set;
        }

        [DispId(1610874884)]
        bool Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            [param: In]
            set;
        }

        [DispId(1610874886)]
        bool ClipToGraphFrame
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            [param: In]
            set;
        }

        /// <summary>
        /// Style is read and written as an interface pointer to ArrowParametersStyle, the style
        /// interface declared alongside.
        /// </summary>
        [DispId(1610940416)]
        ArrowParametersStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940416)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940416)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Default member of the interface; values of ArrowType cross as their underlying integers.
        /// </summary>
        [DispId(0)]
        ArrowType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            set;
        }

        /// <summary>
        /// Incline is a plain 32-bit integer, and this declaration checks no range before passing
        /// it on.
        /// </summary>
        [DispId(1610940420)]
        int Incline
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940420)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940420)]
            [param: In]
            set;
        }
    }
}
