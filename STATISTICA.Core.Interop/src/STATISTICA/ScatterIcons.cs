/*
 * Declares a COM interface for an icon-plot graph-creation object. Every member is implemented by
 * the runtime and forwarded to the native object by vtable slot or by DispId. The leading members
 * match the shared graph-creation block, and the trailing members set the icon type and the
 * variable list that the plot uses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	/// <summary>
	/// This GUID is the interface ID used for QueryInterface on casts, so it must match the native
	/// definition.
	/// </summary>
	[Guid("C9E2A030-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ScatterIcons : PlotGraphCreation
	{
		/// <summary>
		/// Member order defines vtable slots, because inherited members are not laid out for
		/// ComImport interfaces. Reordering would send early-bound calls to the wrong native
		/// method.
		/// </summary>
		[DispId(1610743808)]
		_Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }

		[DispId(1610743809)]
		_Application Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] get; }

		[DispId(1610743810)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743810)] get; }

		/// <summary>
		/// The graphs are returned as an IDispatch object for late-bound access.
		/// </summary>
		[DispId(1610743811)]
		object Graphs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743811)] get; }

		[DispId(1610743812)]
		string GraphStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] [DispId(1610743812)] set; }

		[DispId(1610743814)]
		string DocumentStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] [DispId(1610743814)] set; }

		[DispId(1610743816)]
		StatsGraphsOptions Options { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743816)] get; }

		[DispId(1610743817)]
		SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743817)] get; }

		[DispId(1610743818)]
		StatsGraphsCategory CategoryOne { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743818)] get; }

		[DispId(1610743819)]
		StatsGraphsCategory CategoryTwo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743819)] get; }

		/// <summary>
		/// The bool is marshalled as a VARIANT_BOOL, and the getter and setter share one DispId.
		/// </summary>
		[DispId(1610743820)]
		bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [DispId(1610743820)] set; }

		/// <summary>
		/// This interface uses TypeOfIcon where the scatter error plot uses TypeOfScatterPlot,
		/// under the same DispId. DispIds only need to be unique within one interface.
		/// </summary>
		[DispId(1610809344)]
		TypeOfIcon GraphType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [DispId(1610809344)] set; }

		/// <summary>
		/// Variables is read as a BSTR but written as a VARIANT, which one C# property cannot
		/// express, so the accessors are separate methods sharing one DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809346)]
		string get_Variables();

		/// <summary>
		/// The object is marshalled as a VARIANT, which lets the native side accept several value
		/// kinds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809346)]
		void set_Variables([MarshalAs(UnmanagedType.Struct), In] object Variables);
	}
}
