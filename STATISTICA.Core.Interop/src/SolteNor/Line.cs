/*
 * Declares the COM interface for one line element of a graph, the same type the Lines indexer
 * returns. It exposes the element's owners, style operations and a read/write LineStyle. It also
 * gives read-only access to the foreground colour, background colour, LineType and Weight
 * sub-objects. Every call is forwarded by the runtime, early binding uses slots in declaration
 * order, and late binding uses the DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    // Line Interface
    [ComImport, Guid("C9E2B01B-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Line : _IObjectElement
    {
        /// <summary>
        /// Base-interface members are declared again because a ComImport vtable is built only from
        /// the interface's own declarations. Their order must stay as it is.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// Returned as IDispatch, so the owner's concrete type must be reached by casting or late
        /// binding.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// The bool result is marshalled as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743812)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743813)]
        void ActivateStyle();

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DefaultStyle();

        /// <summary>
        /// The argument is marshalled as a VARIANT and may be omitted at the call site.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)]object inStyle);

        /// <summary>
        /// ParentGraph is typed GraphObject while GraphDocument is typed Graph. They are separate
        /// slots with separate DispIds.
        /// </summary>
        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743816)]
            get;
        }

        /// <summary>
        /// Get and set both pass a LineStyle interface pointer. The sub-object properties below
        /// have only getters, so this interface offers no way to replace them.
        /// </summary>
        [DispId(1610809344)]
        LineStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809344)]
            get;
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns a ForegroundColor object, a different type from the ColorStyle that
        /// LineStyle.ForegroundColor uses.
        /// </summary>
        [DispId(1610809346)]
        ForegroundColor ForegroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809346)]
            get;
        }

        [DispId(1610809347)]
        BackgroundColor BackgroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809347)]
            get;
        }

        /// <summary>
        /// Returns a LineType object rather than a LineTypes value; the enum sits in that object's
        /// default value property.
        /// </summary>
        [DispId(1610809348)]
        LineType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809348)]
            get;
        }

        /// <summary>
        /// Returns a Weight interface, which is distinct from the WeightStyle that LineStyle
        /// exposes.
        /// </summary>
        [DispId(1610809349)]
        Weight Weight
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809349)]
            get;
        }
    }
}
