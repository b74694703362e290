/*
 * Declares a COM interface that a .NET caller uses to drive an error-plot graph-creation object
 * through the runtime's COM interop. The runtime implements every member, and each call is
 * marshalled to the native object either through its vtable or through IDispatch by DispId. The
 * shared block of members (application, name, styles, options, categories) is followed by members
 * specific to this plot: its graph type, fit type and variable list. The caller sets options and
 * variables on one instance and then reads back the resulting graphs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	/// <summary>
	/// This GUID is the interface ID used by QueryInterface when a COM object is cast to this type,
	/// so it must match the native interface exactly. FDual means calls can go through the vtable
	/// or by DispId.
	/// </summary>
	[Guid("C9E2A08A-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ScatErrorplot : PlotGraphCreation
	{
		/// <summary>
		/// A ComImport interface does not lay out inherited members in its vtable. Every slot the
		/// native object expects must therefore be declared here, in the same order, and moving or
		/// removing a member shifts all later slots.
		/// </summary>
		[DispId(1610743808)]
		_Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }

		[DispId(1610743809)]
		_Application Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] get; }

		[DispId(1610743810)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743810)] get; }

		/// <summary>
		/// The graphs come back as a raw IDispatch object, so callers bind to them late or cast to
		/// a known interface.
		/// </summary>
		[DispId(1610743811)]
		object Graphs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743811)] get; }

		/// <summary>
		/// The string is marshalled as a BSTR in both directions, and the setter shares the
		/// getter's DispId as a propput.
		/// </summary>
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
		/// In COM interop a bool defaults to a 2-byte VARIANT_BOOL, not a 4-byte BOOL.
		/// </summary>
		[DispId(1610743820)]
		bool OverlaidCat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [DispId(1610743820)] set; }

		/// <summary>
		/// DispIds for the members specific to this plot start from a separate base from the shared
		/// block above.
		/// </summary>
		[DispId(1610809344)]
		TypeOfScatterPlot GraphType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [DispId(1610809344)] set; }

		[DispId(1610809346)]
		TypeOfFit FitType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [DispId(1610809346)] set; }

		/// <summary>
		/// Variables is exposed as an explicit get_/set_ pair because the getter returns a BSTR
		/// while the setter takes a VARIANT. A C# property cannot have two different types for its
		/// get and set.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Variables();

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, so a string or an array can be
		/// passed.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Variables([MarshalAs(UnmanagedType.Struct), In] object Variables);
	}
}
