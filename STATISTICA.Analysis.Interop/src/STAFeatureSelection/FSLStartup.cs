/*
 * Declares the managed view of the COM dual interface for the feature-selection startup dialog,
 * through which .NET code reads and sets the dialog's options. Each member is an InternalCall stub
 * that the runtime forwards to the COM object. The base members are redeclared in order with
 * DispIds 0 to 12, followed by variable selections and int-typed options. DefaultMember names
 * Name, which also carries DispId 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace STAFeatureSelection {
	/// <summary>
	/// This Guid is a distinct interface ID from the results interface. Casting a COM object to
	/// this declaration therefore queries for this ID specifically.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2C30B-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[DefaultMember("Name")]
	public interface FSLStartup : StaAnalysisDialog {
		[DispId(0)]
		new string Name {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		new object Application {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		new object Parent {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// OK returns an int and Cancel returns nothing. They hide the base declarations while
		/// keeping DispIds 3 and 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(3)]	new int OK();
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(4)]	new void Cancel();
		[DispId(5)]	new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(6)]	new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(7)]	new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(8)]	new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }
		[DispId(9)]	new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(10)]	new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(11)]	new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(12)]	new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		/// <summary>
		/// A C# property must use one type for both get and set, so Variables is split into get_
		/// and set_ methods. They share DispId 1610809344 as a get/put pair, where the getter
		/// returns a BSTR and the setter takes a VARIANT. Declaration order fixes the vtable slots,
		/// so the getter must stay before the setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)][return: MarshalAs(UnmanagedType.BStr)] string get_Variables ();
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)]void set_Variables ([In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// CountVariable uses the same split at DispId 1610809346: a BSTR comes back, and a VARIANT
		/// goes in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809346)][return: MarshalAs(UnmanagedType.BStr)] string get_CountVariable ();
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809346)]void set_CountVariable ([In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// The remaining options are int properties, each read and written through one DispId,
		/// stepping by two from 1610809348 to 1610809358.
		/// </summary>
		[DispId(1610809348)]	int NumberOfCutsForContinuousPredictor {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] [param: In] set; }
		[DispId(1610809350)]	int CasewiseDeletionOfMD {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] [param: In] set; }
		[DispId(1610809352)]	int TreatContinuousDependentAsCategorical {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)] [param: In] set; }
		[DispId(1610809354)]	int NumberOfCutsForContinuousDependentVariable {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] [param: In] set; }
		/// <summary>
		/// These two options are independent int properties, and the interface itself places no
		/// constraint on how they are set together.
		/// </summary>
		[DispId(1610809356)]	int UseCramerVForCategoricalDependentVariable {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] [param: In] set; }
		[DispId(1610809358)]	int UseChiSquareForCategoricalDependentVariable {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] get;[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] [param: In] set; }
	}
}
