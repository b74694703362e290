/*
 * Declares the managed view of another dual COM interface, reached when a COM object is cast to it
 * and the runtime queries for its GUID. It restates the three base dialog members first, then
 * repeats OK, Cancel and the write-only Results* inputs with DispIds 3 to 12. It ends with eight
 * read-only properties, each handing back an IDispatch object for late-bound use.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace STAGoodnessOfFit
{
	/// <summary>
	/// Member order here fixes the vtable slots used by early-bound calls, so members must not be
	/// reordered.
	/// </summary>
	[ComImport]
	[Guid("C9E2C2E6-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	public interface GOFResult : StaAnalysisDialog
	{
		#region IStaAnalysisDialog Membs

		/// <summary>
		/// These are restated because the inherited members are not part of a ComImport interface's
		/// own vtable.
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

		#region GOFResult Methods

		[DispId(3)]
		int OK();

		[DispId(4)]
		void Cancel();

		/// <summary>
		/// Each setter marshals its object as a VARIANT.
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
		/// The getters from here on have no setters, and each wraps whatever dispatch object the
		/// COM side returns.
		/// </summary>
		[DispId(0x60020000)]
		object Summary
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020001)]
		object FrequencyTable
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		object Disagreement
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020003)]
		object NormalPlot
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020004)]
		object MatrixPlot
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020005)]
		object IndividualHistograms
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020006)]
		object ObservedVsPredicted
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020007)]
		object ObservedVsResidual
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		#endregion
	}
}
