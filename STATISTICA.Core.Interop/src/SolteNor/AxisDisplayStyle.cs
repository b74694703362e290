using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using STATISTICA;
using System;

namespace SolteNor
{

	/// <summary>
	/// Dispinterface AxisDisplayStyle 
	/// Guid: C9E2B02F-3D45-11D4-9FF4-00C04FA0D540
	/// </summary>
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[Guid("C9E2B02F-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface AxisDisplayStyle : _IGStyle 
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
		string Name { get; set; }

		/// <summary>
		///  
		/// Dispid: 1610743812 
		/// </summary>
		[DispIdAttribute(1610743812)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GraphicsStyles GraphicsStyles { get; }

		/// <summary>
		///  
		/// Dispid: 1610743813 
		/// </summary>
		[DispIdAttribute(1610743813)]
		GraphicsStyleType Type { get; }

		/// <summary>
		/// Dispid: 1610743814 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610743814)]
		bool Clear();

		/// <summary>
		/// Dispid: 1610809344 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610809344)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SolteNor.AxisDisplayStyle Style) ;
    }
}
