using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using STATISTICA;
using System;

namespace SolteNor
{

	/// <summary>
	/// Dispinterface AxisLabels 
	/// Guid: C9E2B036-3D45-11D4-9FF4-00C04FA0D540
	/// </summary>
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[Guid("C9E2B036-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable|TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface AxisLabels : _IObjectElement 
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
		object   Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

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
		SolteNor.Graph GraphDocument { get; }

		/// <summary>
		/// Dispid: 1610743812 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610743812)]
		bool IsCustomized();

		/// <summary>
		/// Dispid: 1610743813 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610743813)]
		void ActivateStyle() ;

		/// <summary>
		/// Dispid: 1610743814 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610743814)]
		void DefaultStyle() ;

		/// <summary>
		/// Dispid: 1610743815 
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispIdAttribute(1610743815)]
		void CopyToStyle( [In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle ) ;

		/// <summary>
		///  
		/// Dispid: 1610743816 
		/// </summary>
		[DispIdAttribute(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GraphObject ParentGraph { get; }

		/// <summary>
		///  
		/// Dispid: 1610809344 
		/// 
		/// </summary>
		[DispIdAttribute(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AxisLabelsStyle Style { get; set; }

		/// <summary>
		///  
		/// Dispid: 1610809346 
		/// 
		/// </summary>
		[DispIdAttribute(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LabelsParameters Parameters { get; }

		/// <summary>
		///  
		/// Dispid: 1610809347 
		/// 
		/// </summary>
		[DispIdAttribute(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NumberFormat NumberFormat { get; }

		/// <summary>
		///  
		/// Dispid: 1610809348 
		/// 
		/// </summary>
		[DispIdAttribute(1610809348)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NumberFormat PercentFormat { get; }

		/// <summary>
		///  
		/// Dispid: 1610809349 
		/// 
		/// </summary>
		[DispIdAttribute(1610809349)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GraphicsFont2 Font { get; }
    }
}
