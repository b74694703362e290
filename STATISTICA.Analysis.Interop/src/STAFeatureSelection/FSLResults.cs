/*
 * Declares the managed view of a COM dual interface for the feature-selection results dialog, so
 * .NET code can call it either early-bound through the vtable or late-bound through IDispatch.
 * Every member is an InternalCall stub, and the runtime forwards each call to the COM object.
 * Strings are marshaled as BSTR, settable objects as VARIANT, and returned objects as IDispatch
 * pointers. The members inherited from StaAnalysisDialog are redeclared first, in DispId order 0
 * to 12, and the results-specific members follow.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace STAFeatureSelection {
	/// <summary>
	/// ComImport with this Guid binds the declaration to an existing COM interface ID. Because the
	/// interface is dual, member order here must match the COM vtable slot order as well as the
	/// DispIds.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2C30C-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface FSLResults : StaAnalysisDialog {
		/// <summary>
		/// COM interop does not carry base-interface vtable slots into a derived interface, so each
		/// base member is repeated with new to keep its slot and its DispId from 0 to 12.
		/// </summary>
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

		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(3)]	new int OK();
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(4)]	new void Cancel();
		/// <summary>
		/// The Results* members are setter-only. The interop marshaler converts each object
		/// argument to a VARIANT, so any boxed value or array a VARIANT can hold may be passed.
		/// </summary>
		[DispId(5)]	new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(6)]	new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(7)]	new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(8)]	new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }
		[DispId(9)]	new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(10)]	new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(11)]	new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		[DispId(12)]	new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] [param: MarshalAs(UnmanagedType.Struct)][param: In] set; }
		/// <summary>
		/// The getter and setter of each read-write property share one DispId, and consecutive
		/// read-write properties step by two, for example from 1610809344 to 1610809346. The
		/// read-only members from Summary on step by one.
		/// </summary>
		[DispId(1610809344)]	int DisplayFixedNumberOfBestPredictors {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] [param: In] set; }
		[DispId(1610809346)]	int DisplayFixedNumberOfBestPredictorsByPValue {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] [param: In] set; }
		[DispId(1610809348)]	int DisplayBestPredictorsWithFixedPValue {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809348)] [param: In] set; }
		[DispId(1610809350)]	int FixedNumberOfBestPredictors {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809350)] [param: In] set; }
		[DispId(1610809352)]	int FixedNumberOfBestPredictorsByPValue {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809352)] [param: In] set; }
		[DispId(1610809354)]	double FixedPValueOfBestPredictors {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] [param: In] set; }
		/// <summary>
		/// Each of these getters returns an IDispatch pointer, which the runtime wraps and hands
		/// back as object.
		/// </summary>
		[DispId(1610809356)]	object Summary {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(1610809357)]	object HistogramOfImportanceForBestPredictors {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809357)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(1610809358)]	object ReportOfBestKPredictors {[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		/// <summary>
		/// IndexerName gives the indexer the metadata name BestContinuousPredictors, so results[n]
		/// calls the getter with DispId 1610809359 and yields a System.Array.
		/// </summary>
		[IndexerName("BestContinuousPredictors")]
		[DispId(1610809359)]	System.Array this[[In]int VarNumber]{ [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809359)] get;}
		/// <summary>
		/// C# allows only one indexer per parameter list, so the categorical counterpart, which has
		/// the same int parameter, is exposed as an explicit get_ method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(1610809360)]	System.Array get_BestCategoricalPredictors([In]int VarNumber );
		/// <summary>
		/// The string forms return a BSTR for the given VarNumber, one for continuous and one for
		/// categorical predictors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(1610809361)]	[return: MarshalAs(UnmanagedType.BStr)]	string get_BestContinuousPredictorString([In]int VarNumber );
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(1610809362)]	[return: MarshalAs(UnmanagedType.BStr)]	string get_BestCategoricalPredictorString([In]int VarNumber );
		/// <summary>
		/// Takes no arguments and returns nothing, so it is marshaled as a bare method invocation
		/// on DispId 1610809363.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]	[DispId(1610809363)]	void SavePredictorsToVariableBundle();
	}
}
