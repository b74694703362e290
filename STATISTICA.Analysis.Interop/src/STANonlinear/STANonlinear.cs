/*
 * Declares three COM interfaces for the nonlinear estimation dialogs of an automation server: a
 * user-defined function dialog, a startup dialog, and a results dialog. None of them has a managed
 * implementation. The runtime routes every call to the COM object through the vtable slots and
 * dispatch IDs given here. Each interface extends StaAnalysisDialog and first redeclares that
 * base's members, from Name through ResultsOutputFields, in the same order. Only after that block
 * does it add its own members. Callers get an object from the server, cast it to one of these
 * interfaces, and then read or set its properties.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace STANonlinear
{
	/// <summary>
	/// ComImport means the runtime never creates this type itself. Casting a COM object to it makes
	/// the runtime query that object for the interface whose Guid is given below, so changing the
	/// Guid makes the cast fail.
	/// </summary>
	[ComImport]
	[DefaultMember("Name")]
	[TypeLibType((System.Int16)(((System.Int16)(TypeLibTypeFlags.FDual)) | ((System.Int16)(TypeLibTypeFlags.FDispatchable))))]
	[Guid("C9E2C0F0-3D45-11D4-9FF4-00C04FA0D540")]
	public interface NlnUserDefined : StaAnalysisDialog
	{
		/// <summary>
		/// The runtime builds a ComImport interface's vtable only from the members it declares, in
		/// declaration order. So the inherited members are redeclared here with new, in the base's
		/// order. Reordering, removing or inserting any of them shifts every later slot, and calls
		/// would then land on the wrong server method.
		/// </summary>
		[DispId(0)]
		new string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1)]
		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(2)]
		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		/// <summary>
		/// OK returns the server's int as it is, and nothing here interprets that value. Cancel, on
		/// the other hand, returns nothing.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
		new int OK();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall,	MethodCodeType=MethodCodeType.Runtime)]
		new void Cancel();

		/// <summary>
		/// The Results properties from here through ResultsOutputFields have only setters. Managed
		/// code can pass values to the server but cannot read them back through this interface.
		/// </summary>
		[DispId(5)]
		new object ResultsSelection
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(6)]
		new object ResultsSelectionOption
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(7)]
		new object ResultsVariables
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(8)]
		new int ResultsOption
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(9)]
		new object ResultsCodes
		{
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(10)]
		new string ResultsSaveFileName
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(11)]
		new object ResultsValues
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(12)]
		new object ResultsOutputFields
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		/// <summary>
		/// UserFunction is split into explicit get_ and set_ methods because its getter returns a
		/// BSTR string while its setter takes a VARIANT. A C# property cannot have different types
		/// for get and set.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_UserFunction();
		/// <summary>
		/// The setter shares the getter's DispId, and IDispatch tells the two apart by invoke kind.
		/// MarshalAs Struct passes pVal as a VARIANT, so the argument can be a string or any other
		/// value that marshals to a VARIANT.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_UserFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Both accessors carry the same DispId, as with every read-write property in this file.
		/// The value is an int, not a bool, so the server decides which integers it accepts.
		/// </summary>
		[DispId(1610809346)]
		int CasewiseDeletionOfMD
		{
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(1610809348)]
		int MeanSubstitutionOfMD
		{
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}
	}

	/// <summary>
	/// The startup dialog repeats the same redeclared base block as NlnUserDefined, because each
	/// interface's vtable is laid out independently. It then adds one property of its own.
	/// </summary>
	[ComImport]
	[DefaultMember("Name")]
	[TypeLibType((System.Int16)(((System.Int16)(TypeLibTypeFlags.FDual)) | ((System.Int16)(TypeLibTypeFlags.FDispatchable))))]
	[Guid("C9E2C0EF-3D45-11D4-9FF4-00C04FA0D540")]
	public interface NlnStartup : StaAnalysisDialog
	{
		/// <summary>
		/// This block must keep the base interface's order exactly, for the same slot reason
		/// explained for NlnUserDefined.
		/// </summary>
		[DispId(0)]
		new string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1)]
		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(2)]
		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new int OK();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Cancel();

		[DispId(5)]
		new object ResultsSelection
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(6)]
		new object ResultsSelectionOption
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(7)]
		new object ResultsVariables
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(8)]
		new int ResultsOption
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(9)]
		new object ResultsCodes
		{
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(10)]
		new string ResultsSaveFileName
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(11)]
		new object ResultsValues
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(12)]
		new object ResultsOutputFields
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		/// <summary>
		/// NonlinearMethod is typed as the NlnMethod enum, and ComAliasName keeps the type-library
		/// alias name on the property and on both accessors. The enum is marshaled as its
		/// underlying integer.
		/// </summary>
		[DispId(1610809344)]
		[ComAliasName("STANonlinear.NlnMethod")]
		NlnMethod NonlinearMethod
		{
			[DispId(1610809344)]
			[return: ComAliasName("STANonlinear.NlnMethod")]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809344)]
			[param: In, ComAliasName("STANonlinear.NlnMethod")]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}
	}

	/// <summary>
	/// The results dialog again redeclares the base block first. After it come three tuning
	/// properties and a set of read-only properties, each returning a dispatch object.
	/// </summary>
	[ComImport]
	[DefaultMember("Name")]
	[TypeLibType((System.Int16)(((System.Int16)(TypeLibTypeFlags.FDual)) | ((System.Int16)(TypeLibTypeFlags.FDispatchable))))]
	[Guid("C9E2C0F4-3D45-11D4-9FF4-00C04FA0D540")]
	public interface NlnResults : StaAnalysisDialog
	{
		[DispId(0)]
		new string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1)]
		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(2)]
		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new int OK();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Cancel();

		[DispId(5)]
		new object ResultsSelection
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(6)]
		new object ResultsSelectionOption
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(7)]
		new object ResultsVariables
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(8)]
		new int ResultsOption
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(9)]
		new object ResultsCodes
		{
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(10)]
		new string ResultsSaveFileName
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(11)]
		new object ResultsValues
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(12)]
		new object ResultsOutputFields
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		/// <summary>
		/// Summary and the other object-returning getters below marshal their result as IDispatch
		/// and expose it as a plain object. Callers must cast it to a matching interface or use
		/// late binding to do anything with it.
		/// </summary>
		[DispId(1610809344)]
		object Summary
		{
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809345)]
		object CovariancesAndCorrelationsOfParameters
		{
			[DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		/// <summary>
		/// ScaleMSErrorTo1 is an int with both get and set. Reading it returns whatever the server
		/// currently holds.
		/// </summary>
		[DispId(1610809346)]
		int ScaleMSErrorTo1
		{
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		/// <summary>
		/// AlphaForLimits and PLevelForHighlighting are doubles passed straight to and from the
		/// server. This interface applies no range check, so any validation happens on the server
		/// side.
		/// </summary>
		[DispId(1610809348)]
		double AlphaForLimits
		{
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		[DispId(1610809350)]
		double PLevelForHighlighting
		{
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set; 
		}

		/// <summary>
		/// From PredictedValues onward the getters follow the same pattern as Summary. Each has its
		/// own consecutive DispId and no setter.
		/// </summary>
		[DispId(1610809352)]
		object PredictedValues
		{
			[DispId(1610809352)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809353)]
		object ClassificationOfCasesAndOddsRatio
		{
			[DispId(1610809353)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809354)]
		object MeansAndStandardDeviations
		{
			[DispId(1610809354)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809355)]
		object DifferencePreviousModel
		{
			[DispId(1610809355)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809356)]
		object SavePredictedAndResiduals
		{
			[DispId(1610809356)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		/// <summary>
		/// The 2D and 3D fitted-function plot getters differ only in DispId and slot. Swapping
		/// their declaration order would exchange which server method each one calls.
		/// </summary>
		[DispId(1610809357)]
		object PlotOfFitted2DFunction
		{
			[DispId(1610809357)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809358)]
		object PlotOfFitted3DFunction
		{
			[DispId(1610809358)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809359)]
		object HistogramOfResiduals
		{
			[DispId(1610809359)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809360)]
		object NormalProbabilityPlotOfResiduals
		{
			[DispId(1610809360)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809361)]
		object HalfNormalProbabilityPlotOfResiduals
		{
			[DispId(1610809361)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809362)]
		object ScatterplotOfPredictedVsObserved
		{
			[DispId(1610809362)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809363)]
		object ScatterplotOfPredictedVsResiduals
		{
			[DispId(1610809363)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		[DispId(1610809364)]
		object ScatterplotMatrix
		{
			[DispId(1610809364)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}

		/// <summary>
		/// BoxWhiskerPlot occupies the last slot. A new member can only be appended after it,
		/// because inserting one earlier would move every following slot.
		/// </summary>
		[DispId(1610809365)]
		object BoxWhiskerPlot
		{
			[DispId(1610809365)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get; 
		}
	}

}
