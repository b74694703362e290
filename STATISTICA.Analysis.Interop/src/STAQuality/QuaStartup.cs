/*
 * Declares the dual COM interface QuaStartup, which callers can reach early-bound through its
 * vtable or late-bound through the DispIds. The Results* members are write-only and take VARIANT,
 * int or BSTR values. The mode and chart options below have paired getters and setters.
 * TypeOfChart exchanges a QuaTypeOfChartConstants value.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	/// <summary>
	/// OK and Cancel from StaAnalysisDialog are declared again below. The vtable of a ComImport
	/// interface is built only from the members it declares itself, in declared order, so
	/// reordering these members would misroute early-bound calls.
	/// </summary>
	[ComImport]
	[Guid("C9E2C240-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	public interface QuaStartup : StaAnalysisDialog
	{
		/// <summary>
		/// DispId 0 is the COM default member, so late-bound access to the default property reads
		/// Name. Application and Parent follow at DispIds 1 and 2.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int OK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		/// <summary>
		/// ResultsSelection through ResultsOutputFields have only setters, and nothing here reads
		/// them back. Values marked Struct cross as VARIANTs, ResultsOption as an int, and
		/// ResultsSaveFileName as a BSTR.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param: In]
			set;
		}

		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// The enum crosses as its underlying int, so the native side receives the numbering
		/// declared in QuaTypeOfChartConstants.
		/// </summary>
		[DispId(1610809344)]
		QuaTypeOfChartConstants TypeOfChart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			[param: In]
			set;
		}

		[DispId(1610809346)]
		string DropProjectFile
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610809348)]
		int AutoUpdateMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)]
			[param: In]
			set;
		}

		[DispId(1610809350)]
		int NonAutoUpdateMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)]
			[param: In]
			set;
		}

		[DispId(1610809352)]
		int AutoHide
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809352)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809352)]
			[param: In]
			set;
		}

		[DispId(1610809354)]
		int MakeDefaultSummaryChart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809354)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809354)]
			[param: In]
			set;
		}

		/// <summary>
		/// Hidden member. It takes a file path as a BSTR and returns a STATISTICA.StaDocCollection
		/// as a COM interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		STATISTICA.StaDocCollection DropSWSProjectFile([In] [MarshalAs(UnmanagedType.BStr)] string pFile);
	}
}
