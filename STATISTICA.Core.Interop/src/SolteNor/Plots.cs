/*
 * Declares the COM contract for a collection of plots inside a graph. The contract is bound at run
 * time to an object that the COM server supplies under the GUID below. Callers can reach the
 * owning application, parent, graph document and style. They can also count and enumerate the
 * plots, fetch one by a VARIANT index and remove one. The declared member order defines the vtable
 * layout, so it must not be rearranged.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// FDual lets the same object be called early-bound through the vtable or late-bound through
	/// IDispatch using the DispIds.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0B7-3D45-11D4-9FF4-00C04FA0D540")]
	public interface Plots : _IObjectElement, IEnumerable
	{
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610743809)]
		object Parent
		{
			// Parent is marshaled as IDispatch, so its concrete type is not fixed here; cast it or
			// call it late-bound.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		[DispId(1610743810)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1610743811)]
		Graph GraphDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		bool IsCustomized();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		void ActivateStyle();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void DefaultStyle();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void CopyToStyle([In][MarshalAs(UnmanagedType.Struct), Optional] object inStyle);
		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610809344)]
		PlotsStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Setting replaces the collection's style object; the getter and setter share one
			// DispId as the property get and put.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(1610809346)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard new-enum member; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works over the plots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// The index is passed as a VARIANT, so any object convertible to one can be given, and the
		/// server decides what it accepts. The result is typed only as the base Plot.
		/// </summary>
		[DispId(1610809348)]
		Plot this[[In][MarshalAs(UnmanagedType.Struct)] object index]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object index);
	}
}
