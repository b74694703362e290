/*
 * Declares the dual COM interface for the axes collection of a graph. Through it, managed code
 * reaches the collection's owner objects and style, enumerates its members and gets each of the
 * four named axes. The interface has no managed bodies: the runtime forwards every call to the COM
 * object. Early-bound calls go by vtable slot in declaration order, and late-bound calls go by
 * DispId. GraphDocument returns the Graph interface, which joins _Graph with the graph's event
 * source.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// FHidden only hides the interface from type library browsers. FDual lets the object be called
    /// both through its vtable and through IDispatch, so both the member order and the DispId
    /// values must stay as they are.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("C9E2B040-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.ComImport]
    public interface _AxesBase : _IObjectElement, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Inheriting _IObjectElement does not put that interface's members into this vtable. The
        /// members declared here, starting with this one, take slots in the order written, so
        /// inserting or moving a member sends every later early-bound call to the wrong method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch, so the parent comes back as a plain object that can be used late
        /// bound or after a cast.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)][In][Optional] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId, as a COM property get and put do; the put sends
        /// the AxesStyle as an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        AxesStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809346)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM new-enum identifier. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, which is what lets foreach run over this
        /// collection through IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        global::System.Collections.IEnumerator GetEnumerator();

        [DispId(1610809348)]
        Axis XAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809349)]
        Axis YAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809350)]
        Axis ZAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809351)]
        Axis VAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
