/*
 * Declares a dual COM interface through which managed code reaches a server-side layout attributes
 * object; it holds no logic of its own, and each member is an InternalCall stub that the runtime's
 * COM wrapper forwards to the server. A ComImport interface gets vtable slots only for members it
 * declares itself, in declaration order, so the shared members come first here, and reordering,
 * inserting or dropping any member would route calls to the wrong slot. A failing HRESULT from the
 * server comes back as a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// FDual with FDispatchable lets the same object be called through early-bound vtable calls or
	/// late-bound IDispatch calls using the DispIds below; the Guid must match the server's
	/// interface identifier, or casting a COM object to this interface fails.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2B04F-3D45-11D4-9FF4-00C04FA0D540")]
	[ComImport]
	public interface Layout2DAttributes : LayoutAttributes
	{
		[DispId(1610743808)]
		STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743809)]
		object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743810)]
		string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743811)]
		Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsCustomized();

		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ActivateStyle();

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DefaultStyle();

		/// <summary>
		/// [Optional] lets a caller omit inStyle, and Struct marshals whatever object is passed as
		/// a VARIANT.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CopyToStyle([In][MarshalAs(UnmanagedType.Struct)][Optional] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph { [DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// Style is the only member here with a setter, and the assigned object is handed to the
		/// server as an interface pointer.
		/// </summary>
		[DispId(1610809344)]
		LayoutAttributesStyle Style { [DispId(1610809344)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809344)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1610809346)]
		LayoutParameters Parameters { [DispId(1610809346)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610809347)]
		Background Background { [DispId(1610809347)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610809348)]
		GraphicsFont2 Font { [DispId(1610809348)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610874880)]
		Frame2D Frame2D { [DispId(1610874880)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
	}
}
