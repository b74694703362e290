/*
 * Declares a COM interface through which managed code drives a tree-results object in an external
 * COM server. Every member is an InternalCall stub, so no managed code runs: the runtime forwards
 * each call to the COM object behind its runtime callable wrapper. Callers set options through
 * write-only and read-write properties. They then read getters that return IDispatch objects, or
 * call methods that return VARIANTs. Because the interface is imported rather than implemented,
 * member order and DispIds must stay as declared, so that both vtable calls and dispatch calls
 * reach the right entries.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
#pragma warning disable 1591

namespace STABTrees
{
	/// <summary>
	/// ComImport with this GUID makes the runtime query the COM object for this interface ID
	/// whenever a wrapper is cast to it, so a changed GUID makes those casts fail. DefaultMember
	/// marks Name as the default member, which late-bound callers reach without naming it. FDual
	/// and FDispatchable record that the interface supports both vtable calls and IDispatch calls.
	/// </summary>
	[ComImport, Guid("C9E2C316-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface BTreesResults : StaAnalysisDialog
	{
		/// <summary>
		/// DispId 0 is the COM value member, which matches the DefaultMember attribute on the
		/// interface. The getter repeats the same DispId so that dispatch-based callers resolve the
		/// property and the accessor alike.
		/// </summary>
		[DispId(0)]
		string Name
		{
			// The marshaler converts the BSTR that the COM side returns into an ordinary managed
			// string.
			[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		object Application
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		object Parent
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// OK returns an int whose meaning the interface does not define. Cancel returns nothing. A
		/// failing HRESULT from either call surfaces in managed code as a COM exception, not as a
		/// return value.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		int OK();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		void Cancel();

		/// <summary>
		/// This property has no getter, so a value set here cannot be read back through this
		/// interface. MarshalAs Struct passes the object as a VARIANT. A managed value is converted
		/// into the matching VARIANT type before the call; for example, an int[] becomes a
		/// SAFEARRAY of 4-byte integers.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(6)]
		object ResultsSelectionOption
		{
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(7)]
		object ResultsVariables
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Unlike the VARIANT setters around it, this setter takes a plain 4-byte int by value, so
		/// no VARIANT conversion takes place.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(9)]
		object ResultsCodes
		{
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// The string is marshaled as a BSTR for the duration of the call, and the value cannot be
		/// read back later.
		/// </summary>
		[DispId(10)]
		string ResultsSaveFileName
		{
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(11)]
		object ResultsValues
		{
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(12)]
		object ResultsOutputFields
		{
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// From here on, each read-write property uses one DispId for both of its accessors, and
		/// these DispIds step by two. For example, ResponseCategory uses 1610809344 and GainChart
		/// uses 1610809346. Read-only getters and methods further down step by one. Dispatch
		/// callers bind by these numbers, so none of them may be renumbered.
		/// </summary>
		[DispId(1610809344)]
		int ResponseCategory
		{
			[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// Each accessor occupies its own vtable slot, in the order declared. If the getter and
			// setter were swapped, early-bound reads would land on the write entry.
			[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809346)]
		int GainChart
		{
			[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809348)]
		int LiftChartResponse
		{
			[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809350)]
		int LiftChartLiftValue
		{
			[DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809352)]
		int CumulativeLiftChart
		{
			[DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// StartTreeNumber and EndTreeNumber are independent ints here. The interface neither
		/// compares them nor ties one to the other.
		/// </summary>
		[DispId(1610809354)]
		int StartTreeNumber
		{
			[DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809356)]
		int EndTreeNumber
		{
			[DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809358)]
		int NumberOfTreesForModel
		{
			[DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809360)]
		int NumberOfMoreTreesToCreate
		{
			[DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// CreateMoreTrees is a property getter, not a method, so reading it is the call that
		/// reaches the COM object. The IDispatch pointer it returns arrives typed only as object.
		/// Callers must use late binding, or cast it to a known interface, before they can do
		/// anything with it.
		/// </summary>
		[DispId(1610809362)]
		object CreateMoreTrees
		{
			[DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// This getter and the output getters after it return IDispatch pointers wrapped as object.
		/// The interface gives no concrete type for any of them, so callers cannot rely on
		/// compile-time member checks for the results.
		/// </summary>
		[DispId(1610809363)]
		object Summary
		{
			[DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809364)]
		object TreeGraph
		{
			[DispId(1610809364), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809365)]
		object TreeStructure
		{
			[DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809366)]
		object RiskEstimate
		{
			[DispId(1610809366), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809367)]
		object SpreadsheetOfImportanceOfPredictors
		{
			[DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809368)]
		object GraphOfImportanceOfPredictors
		{
			[DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The data-set selectors are read-write ints, so a caller can read the current value
		/// before changing it. The meaning of each value is defined by the COM server, not by this
		/// interface.
		/// </summary>
		[DispId(1610809369)]
		int AnalysisDataSet
		{
			[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809371)]
		int TestDataSet
		{
			[DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809373)]
		int PredictionDataSet
		{
			[DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809375)]
		int SurrogateDataSet
		{
			[DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// AllSamples follows the same read-write int pattern as the data-set selectors above it,
		/// with a getter and setter sharing DispId 1610809377.
		/// </summary>
		[DispId(1610809377)]
		int AllSamples
		{
			[DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809379)]
		object PredictedValues
		{
			[DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809380)]
		object PredictedValuesForAllSamples
		{
			[DispId(1610809380), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809381)]
		object GraphOfPredictedAndResidual
		{
			[DispId(1610809381), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809382)]
		object GraphOfObservedAndResidual
		{
			[DispId(1610809382), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809383)]
		object GraphOfObservedAndPredicted
		{
			[DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809384)]
		object HistogramOfResidual
		{
			[DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809385)]
		object ProbabilityPlotOfResidual
		{
			[DispId(1610809385), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809386)]
		object LiftChart
		{
			[DispId(1610809386), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809387)]
		object PredictedVsObservedByClasses
		{
			[DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809388)]
		object Priors
		{
			// FHidden marks this accessor as hidden in the type library. Object browsers and
			// member listings therefore omit it, but it remains callable through this interface.
			[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809389)]
		object AdjustedPriors
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809390)]
		object MisclassificationCostMatrix
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// This method takes no parameters and returns nothing, so its only visible effects are on
		/// the COM object's side. A failure reaches the caller as an exception.
		/// </summary>
		[DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall)]
		void VariablesAndCommandSyntax();

		[DispId(1610809392)]
		object CodeGenerator
		{
			// The plain CodeGenerator getter is hidden in the type library, while the
			// language-specific getters that follow are not. All of them return IDispatch objects
			// typed as object.
			[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809392), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809393)]
		object CodeGeneratorCLang
		{
			[DispId(1610809393), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809394)]
		object CodeGeneratorSVB
		{
			[DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809395)]
		object CodeGeneratorPMML
		{
			[DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809396)]
		object SavePredicted
		{
			[DispId(1610809396), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809397)]
		object CodeGeneratorSAS
		{
			[DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809398)]
		object CodeGeneratorCSharp
		{
			[DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809399)]
		object CodeGeneratorSQL
		{
			[DispId(1610809399), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809400)]
		object CodeGeneratorJava
		{
			[DispId(1610809400), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809401)]
		object CodeGeneratorUDF
		{
			[DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809402)]
		object CodeGeneratorTeradata
		{
			[DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Both average-squared-error methods return a VARIANT that is unmarshaled into object. The
		/// managed type of the result depends on the VARIANT type the COM side returns, so callers
		/// should check that type before casting.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object AverageSquaredErrorTrainData();

		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object AverageSquaredErrorTestData();

		/// <summary>
		/// The last two getters continue the DispId sequence at 1610809405 and 1610809406. Any
		/// member added later belongs after them, so that existing vtable slots and DispIds stay
		/// where they are.
		/// </summary>
		[DispId(1610809405)]
		object CodeGeneratorJavaMapReduce
		{
			[DispId(1610809405), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Like the other code-generator getters, this one returns an IDispatch object typed only
		/// as object, with its members resolved at run time.
		/// </summary>
		[DispId(1610809406)]
		object CodeGeneratorPMML4_2
		{
			[DispId(1610809406), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}
}
