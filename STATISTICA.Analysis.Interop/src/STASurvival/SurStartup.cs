/*
 * Declares the COM dual interface for a survival dialog whose one member beyond the shared dialog
 * members selects the type of analysis. The shared Name, Application, Parent, OK, Cancel and
 * Results members are restated in the same order. This is needed because a ComImport interface
 * takes its vtable layout only from its own declarations, so that order must stay fixed.
 */
namespace STASurvival
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	
	
	/// <summary>
	///Interface STASurvival.SurStartup
	///</summary>
	[ComImport]
	[Guid("C9E2C151-3D45-11D4-9FF4-00C04FA0D540")]
	[System.Reflection.DefaultMember("Name")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface SurStartup : StaAnalysisDialog
	{
		
		/// <summary>
		/// Name at DispId 0 is the default member named by the DefaultMember attribute, so
		/// late-bound use of the object as a value reads this string.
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
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int OK();
		
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Cancel();
		
		/// <summary>
		/// The Results members only have setters. All take VARIANTs except ResultsOption, which
		/// takes an int, and ResultsSaveFileName, which takes a BStr.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param: In()]
			set;
		}
		
		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

        /// <summary>
        /// TypeOfAnalysis uses the same type for get and set, so it stays a normal read/write
        /// property. ComAliasName only records the type library name STASurvival.SurMethod on the
        /// property, its getter result and its setter value; it does not change how the value is
        /// marshalled.
        /// </summary>
        [DispId(0x60030000)]
        [ComAliasName("STASurvival.SurMethod")]
        SurMethod TypeOfAnalysis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [return: ComAliasName("STASurvival.SurMethod")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [param: In()]
            [param: ComAliasName("STASurvival.SurMethod")]
            set;
        }
	}
}
