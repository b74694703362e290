using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using STATISTICA;
using System;

namespace SolteNor
{

	/// <summary>
	/// Dispinterface AxisLabelsStyle 
	/// Guid: C9E2B037-3D45-11D4-9FF4-00C04FA0D540
	/// </summary>
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[Guid("C9E2B037-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface AxisLabelsStyle : _IGStyle 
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
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SolteNor.AxisLabelsStyle Style) ;

		/// <summary>
		///  
		/// Dispid: 1610809345 
		/// 
		/// </summary>
		[DispIdAttribute(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LabelsParametersStyle Parameters { get; set; }

		/// <summary>
		///  
		/// Dispid: 1610809347 
		/// 
		/// </summary>
		[DispIdAttribute(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NumberFormatStyle NumberFormat { get; set; }

		/// <summary>
		///  
		/// Dispid: 1610809349 
		/// 
		/// </summary>
		[DispIdAttribute(1610809349)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NumberFormatStyle PercentFormat { get; set; }

		/// <summary>
		///  
		/// Dispid: 1610809351 
		/// 
		/// </summary>
		[DispIdAttribute(1610809351)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GraphicsFont2Style Font { get; set; }
    }
}
