using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using STATISTICA;
using System;

namespace SolteNor
{

	/// <summary>
	/// Dispinterface AxisDisplay 
	/// Guid: C9E2B02E-3D45-11D4-9FF4-00C04FA0D540
	/// </summary>
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[Guid("C9E2B02E-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface AxisDisplay : _IObjectProp 
	{
		/// <summary>
		///  
		/// Dispid: 1610743808 
		/// </summary>
		[DispIdAttribute(1610743808)]
		[return: MarshalAs(UnmanagedType.Interface)]
		STATISTICA._Application Application { get; }

		/// <summary>
		///  
		/// Dispid: 1610743809 
		/// </summary>
		[DispIdAttribute(1610743809)]
		object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		/// <summary>
		///  
		/// Dispid: 1610743810 
		/// </summary>
		[DispIdAttribute(1610743810)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Name { get; }

		/// <summary>
		///  
		/// Dispid: 1610743811 
		/// </summary>
		[DispIdAttribute(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Graph GraphDocument { get; }

		/// <summary>
		/// Dispid: 1610809344 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610809344)]
		bool IsCustomized();

		/// <summary>
		/// Dispid: 1610809345 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610809345)]
		void ActivateStyle() ;

		/// <summary>
		/// Dispid: 1610809346 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610809346)]
		void DefaultStyle() ;

		/// <summary>
		/// Dispid: 1610809347 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610809347)]
		void CopyToStyle( [In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle ) ;

		/// <summary>
		///  
		/// Dispid: 1610874880 
		/// 
		/// </summary>
		[DispIdAttribute(1610874880)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AxisDisplayStyle Style { get; set; }
    }
}
