/*
 * Declares the dual COM interface for an icon plot, extending PlotGraphCreation. Inherited members
 * are redeclared with new because a COM-imported interface's vtable is built only from its own
 * members, in declaration order, so the base slots must come first and in the server's order.
 * Every member is a bodiless InternalCall stub; the runtime forwards each call to the COM object
 * and marshals values as each attribute states.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FDual)]
    [Guid("C9E2A03F-3D45-11D4-9FF4-00C04FA0D540")]
    public interface IconPlot : PlotGraphCreation
    {
        [DispId(1610743808)]
        new _Application Application
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispIds rise by one after a read-only property and by two after a read-write one
        /// (GraphStyle 1610743812, then DocumentStyle 1610743814); any added member must take the
        /// server's value, not the next free number.
        /// </summary>
        [DispId(1610743809)]
        new _Application Parent
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743810)]
        new string Name
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Graphs arrives as a late-bound IDispatch typed object; callers reach its members through
        /// dynamic, reflection or a cast to a known interface.
        /// </summary>
        [DispId(1610743811)]
        new object Graphs
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743812)]
        new string GraphStyle
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610743812)]
            set;
        }

        [DispId(1610743814)]
        new string DocumentStyle
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1610743814)]
            set;
        }

        [DispId(1610743816)]
        new StatsGraphsOptions Options
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743817)]
        new SelectionCondition SelectionCondition
        {
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743818)]
        new StatsGraphsCategory CategoryOne
        {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743819)]
        new StatsGraphsCategory CategoryTwo
        {
            [DispId(1610743819)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// No MarshalAs is given, so this bool crosses COM as the default VARIANT_BOOL.
        /// </summary>
        [DispId(1610743820)]
        new bool OverlaidCat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743820)]
            set;
        }

        [DispId(1610809344)]
        new TypeOfIcon GraphType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610809344)]
            set;
        }

        /// <summary>
        /// Variables is split into SpecialName get_/set_ methods sharing one DispId because the
        /// getter returns a BSTR while the setter takes a VARIANT, and a C# property cannot have
        /// different getter and setter types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// The object is marshaled as a VARIANT, so any VARIANT-compatible value can be passed in,
        /// though reading back always yields a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809346)]
        void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// IconsPlotStyle is int-based, so the value crosses as a 32-bit integer and nothing on the
        /// managed side limits it to declared members.
        /// </summary>
        [DispId(1610809348)]
        IconsPlotStyle Standardize
        {
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610809348)]
            set;
        }

        /// <summary>
        /// C# indexers cannot take their own names, so IndexerName exposes this one to COM as
        /// MarkIconType while C# callers write plot[i].
        /// </summary>
        [IndexerName("MarkIconType")]
        [DispId(1610809350)]
        TypeOfSubset this[[In] int Index]
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610809350)]
            set;
        }

        /// <summary>
        /// All indexers in a type share one name, so MarkIcons cannot be a second indexer and is
        /// exposed as SpecialName get_/set_ methods sharing one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MarkIcons([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809352)]
        void set_MarkIcons([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(1610809354)]
        int MarkIconsSize
        {
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
