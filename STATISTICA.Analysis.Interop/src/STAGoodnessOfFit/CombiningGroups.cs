/*
 * Declares the managed view of a dual COM dialog interface, which a COM object is cast to so the
 * runtime queries for this GUID. Calls then go either through vtable slots in declaration order or
 * through IDispatch by DispId. The three base members are restated first, the Results* inputs are
 * write-only, the numeric options can be read and written, and Summary hands back a dispatch
 * object.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace STAGoodnessOfFit
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2C2E8-3D45-11D4-9FF4-00C04FA0D540")]
	[DefaultMember("Name")]
	public interface CombiningGroups : StaAnalysisDialog
	{
		#region IStaAnalysisDialog Membs

		/// <summary>
		/// A ComImport interface's vtable does not include inherited members, so the base members
		/// are restated here, and moving them would shift every later slot.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		object Application
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		#endregion

		#region CombiningGroups Methods

		[DispId(3)]
		int OK();

		[DispId(4)]
		void Cancel();

		/// <summary>
		/// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so any value a
		/// VARIANT can carry may be passed.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(6)]
		object ResultsSelectionOption
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(7)]
		object ResultsVariables
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Unlike its neighbours, this takes a plain int rather than a VARIANT.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[param: In]
			set;
		}

		[DispId(9)]
		object ResultsCodes
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(10)]
		string ResultsSaveFileName
		{
			[param: In,MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(11)]
		object ResultsValues
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(12)]
		object ResultsOutputFields
		{
			[param: In,MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Variables is split into get_/set_ methods sharing one DispId because the getter returns
		/// a BSTR string while the setter takes a VARIANT, and one C# property cannot have two
		/// types.
		/// </summary>
		[DispId(0x60020000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Variables();
		
		[DispId(0x60020000)]
		void set_Variables([In,MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(0x60020002)]
		int RegressionAnalysis
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x60020004)]
		int ClassificationAnalysis
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x60020006)]
		int NumberOfVariablesToAdd
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x60020008)]
		void AddVariablesToInputSpreadsheet();

		[DispId(0x60020009)]
		int MinimumNToStop
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Both probabilities cross as doubles, and their range is left to the COM side.
		/// </summary>
		[DispId(0x6002000B)]
		double ProbabilityForSplitting
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x6002000D)]
		double ProbabilityForMerging
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x6002000F)]
		int SplittingMergedCategories
		{
			get;
			[param: In]
			set;
		}

		[DispId(0x60020011)]
		int BonferroniAdjustment
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// The returned object is a late-bound IDispatch wrapper.
		/// </summary>
		[DispId(0x60020013)]
		object Summary
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020014)]
		void Recode();

		[DispId(0x60020015)]
		double MinimumNToStopPercentage
		{
			get;
			[param: In]
			set;
		}

		#endregion
	}
}
