/*
 * Declares the dual COM interface that groups the attribute objects of a 3D function in a graph.
 * It opens with the same nine members and DispIds as Function3D, so both types present that shared
 * block in the same slot order. Its three members beyond that block are read-only and return
 * interface wrappers for the custom parameters, the surface and the function text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("C9E2B07D-3D45-11D4-9FF4-00C04FA0D540")]
	[ComImport]
	public interface Function3DAttributes : _IObjectElement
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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		bool IsCustomized();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void ActivateStyle();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void DefaultStyle();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Only getters are declared for these three members, so callers change parameters, surface
		/// or text through the returned objects rather than by replacing them here.
		/// </summary>
		[DispId(1610809344)]
		CustomFunction3DParameters Parameters
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809345)]
		Surface Surface
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Unlike Function3D.Function, which reads and writes the formula as a string, this member
		/// returns a FunctionText interface wrapper.
		/// </summary>
		[DispId(1610809346)]
		FunctionText Function
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
