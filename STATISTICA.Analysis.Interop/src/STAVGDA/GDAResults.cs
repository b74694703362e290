/*
 * Declares a managed view of a COM automation interface through which .NET code drives an external
 * results object; no member has a managed body, so every call goes through a runtime interop stub
 * to the COM side. The members fall into write-only VARIANT, int or string inputs, read-write int,
 * double, enum and VARIANT settings, read-only getters that return IDispatch objects, and a few
 * void commands. Because the interface is dual, a call is bound either through its vtable slot,
 * whose position comes from declaration order, or through IDispatch by its DispId. Reordering,
 * inserting or removing members therefore changes the layout the COM object is called with, even
 * where the DispIds stay the same.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAVGDA
{
	/// <summary>
	/// ComImport with the Guid means casting a runtime callable wrapper to this interface makes the
	/// runtime call QueryInterface for that IID, and the cast throws InvalidCastException when the
	/// COM object does not support it. FDual together with FDispatchable lets callers bind early
	/// through the vtable or late through IDispatch::Invoke. DefaultMember makes late-bound
	/// default-member access resolve to Name.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.GuidAttribute("C9E2C1A8-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Reflection.DefaultMember("Name")]
	public interface GDAResults : StaAnalysisDialog
	{
		/// <summary>
		/// The runtime does not give a ComImport interface its base interface's vtable slots, so
		/// the base members are repeated here with new, at the top and in a set order. Dropping or
		/// moving any of these redeclarations would shift the slot of every member declared after
		/// them.
		/// </summary>
		[DispId(0)]
		new string Name
		{
			// The BStr return marshaling makes the runtime turn the BSTR into a managed string and
			// free the native copy once it has been converted.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return : MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Application and Parent are returned as IDispatch, so the caller gets an object typed
		/// only as object, usable through dynamic, reflection or a cast to another ComImport
		/// interface.
		/// </summary>
		[DispId(1)]
		new object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		new object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The int result is passed back from the COM side unchanged; nothing in this interface
		/// defines its values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		new int OK();

		/// <summary>
		/// No PreserveSig is set, so a failing HRESULT from Cancel, or from any other member here,
		/// is raised as a managed exception instead of being returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		new void Cancel();

		/// <summary>
		/// Write-only: there is no getter, so a value stored here cannot be read back through this
		/// interface. MarshalAs Struct on an object parameter makes the runtime wrap the managed
		/// value in a VARIANT, for example a string as VT_BSTR, an int as VT_I4 and a managed array
		/// as a SAFEARRAY, so the same property accepts several shapes of input.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Same VARIANT conversion as ResultsSelection; whatever the COM side cannot accept shows
		/// up as an exception from the setter call itself.
		/// </summary>
		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Write-only VARIANT input; a null reference is marshaled as an empty VARIANT rather than
		/// rejected on the managed side.
		/// </summary>
		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Unlike its neighbours this input is a plain 32-bit int, passed by value with no VARIANT
		/// wrapping.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param : In]
			set;
		}

		/// <summary>
		/// Write-only VARIANT input, converted the same way as the other Results inputs above.
		/// </summary>
		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// The string is converted to a BSTR for the call; a null string is passed as a null BSTR
		/// pointer, not as an empty string.
		/// </summary>
		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[param : In]
			[param : MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Write-only VARIANT input; the interface keeps no copy, so reading the value back is not
		/// possible here.
		/// </summary>
		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Last of the contiguous write-only inputs whose DispIds run one by one from 5 to 12.
		/// </summary>
		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Marked new, so it hides a member of the same name in the base, yet it is declared after
		/// the DispId 5 to 12 members; its vtable slot comes from this position, not from the base
		/// declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		new void MoreOrLessResultsOptions();

		/// <summary>
		/// First of many read-only getters returning IDispatch: each read calls into the COM
		/// object, which hands back an automation object wrapped in a runtime callable wrapper and
		/// typed as object. Nothing here states what that object exposes, so callers bind to it
		/// late or cast it to another ComImport interface.
		/// </summary>
		[DispId(1610809345)]
		object StandardizedCoefficients
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// From this member on, DispIds rise by one after each read-only member and by two after
		/// each member with both a getter and a setter.
		/// </summary>
		[DispId(1610809346)]
		object RawCoefficients
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-only IDispatch getter; there is no setter, so assigning to it is a compile-time
		/// error in C#.
		/// </summary>
		[DispId(1610809347)]
		object ClassificationFunctionCoefficients
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809347)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Same IDispatch return marshaling as the getters above; a null IDispatch pointer from the
		/// COM side arrives as null.
		/// </summary>
		[DispId(1610809348)]
		object ClassSquaredMahalanobisDistances
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809349)]
		object TestsOfSignificanceOfDistances
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809349)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809350)]
		object FactorStructureCoefficients
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809351)]
		object ClassMeansForCanonicalVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809351)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-only IDispatch getter with the same marshaling as the others in this run of
		/// getters.
		/// </summary>
		[DispId(1610809352)]
		object AnalysisSampleClassificationMatrix
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809352)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Despite the verb in its name, this is a property getter that returns an IDispatch
		/// object; reading it is the only way to reach that object.
		/// </summary>
		[DispId(1610809353)]
		object SaveResidualsAndPredictedValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809353)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809354)]
		object ClassMeansForPredictors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809354)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809355)]
		object ClassStdDeviationsForPredictors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809355)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809356)]
		object ChiSquareTestsOfSuccessiveRoots
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809356)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809357)]
		object SummaryOfStepwiseResults
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809357)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809358)]
		object SummaryOfBestSubsetSearch
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809358)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// First read-write int property: the getter and setter share one DispId but take two
		/// separate vtable slots, getter first, and the next member's DispId is two higher. The int
		/// is sent and returned as is; this interface puts no range on it.
		/// </summary>
		[DispId(1610809359)]
		int ClassifyAnalysisSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809359)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809359)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write int, same layout as ClassifyAnalysisSample; each value is a separate COM
		/// property with no link between them on the managed side.
		/// </summary>
		[DispId(1610809361)]
		int ClassifyCrossValidationSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809361)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809361)]
			[param : In]
			set;
		}

		[DispId(1610809363)]
		int ClassifyAnalysisAndCrossValidationSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809363)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809363)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write int; the getter returns whatever the COM object currently holds, not
		/// necessarily the last value set through this wrapper.
		/// </summary>
		[DispId(1610809365)]
		int ClassifyPredictionSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809365)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809365)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-only IDispatch getter placed among the int settings; its DispId rises by one
		/// because it has no setter.
		/// </summary>
		[DispId(1610809367)]
		object DisplaySelectedCaseStatistics
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809367)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809368)]
		object SampleClassificationMatrix
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809368)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int; as with the other int settings, get and set reach the COM object on
		/// every call, with no caching here.
		/// </summary>
		[DispId(1610809369)]
		int CanonicalScores
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809369)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809369)]
			[param : In]
			set;
		}

		[DispId(1610809371)]
		int SquaredMahalanobisDistances
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809371)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809371)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write int sharing the two-slot get/set layout.
		/// </summary>
		[DispId(1610809373)]
		int PosteriorProbabilities
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809373)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809373)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write int; its successor's DispId is two higher, as the layout pattern requires.
		/// </summary>
		[DispId(1610809375)]
		int Classifications
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809375)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809375)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-only IDispatch getter; the member name is used exactly as spelled, since callers
		/// binding by name must match it.
		/// </summary>
		[DispId(1610809377)]
		object DisplayPriorProbabilites
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809377)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Another verb-named read-only getter that returns an IDispatch object rather than
		/// performing a void action.
		/// </summary>
		[DispId(1610809378)]
		object SaveStatistics
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809378)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809379)]
		object TestOfAllEffects
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809379)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809380)]
		object UnivariateResults
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809380)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809381)]
		object DesignTerms
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809381)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Pillai, Hotelling and Roy are three independent read-write ints with consecutive even
		/// DispId steps; nothing here makes them exclusive.
		/// </summary>
		[DispId(1610809382)]
		int Pillai
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809382)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809382)]
			[param : In]
			set;
		}

		[DispId(1610809384)]
		int Hotelling
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809384)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809384)]
			[param : In]
			set;
		}

		[DispId(1610809386)]
		int Roy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809386)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809386)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write double: the value travels as an 8-byte floating-point number in both
		/// directions, with no range check on the managed side.
		/// </summary>
		[DispId(1610809388)]
		double PForConfidenceLimits
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809388)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809388)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write double with the same marshaling as PForConfidenceLimits.
		/// </summary>
		[DispId(1610809390)]
		double PLevelForHighlighting
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809390)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809390)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-only IDispatch getters follow for several members; each read is a separate COM
		/// call.
		/// </summary>
		[DispId(1610809392)]
		object WithinSSCPInverse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809392)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809393)]
		object TotalSSCPInverse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809393)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809394)]
		object Summary
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809394)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809395)]
		object WholeModelR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809395)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809396)]
		object ParetoChartOfEffects
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809396)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int set among IDispatch getters; its DispId jumps by two because it has both
		/// accessors.
		/// </summary>
		[DispId(1610809397)]
		int PlotStandardizedEffects
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809397)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809397)]
			[param : In]
			set;
		}

		[DispId(1610809399)]
		object DescriptiveCellStatistics
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809399)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809400)]
		object Coefficients
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809400)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809401)]
		object PartialCorrelations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809401)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The getter returns a BSTR string while the setter takes a VARIANT object, and a C#
		/// property cannot have accessors of different types, so the pair is declared as two
		/// SpecialName methods sharing one DispId. Through IDispatch they still act as one
		/// property; from C# the methods are called directly, and passing an array to the setter
		/// sends a SAFEARRAY VARIANT even though the getter always comes back as a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809402)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_DependentVariablesForResiduals();
		/// <summary>
		/// Setter half of the pair: its vtable slot follows the getter's, so the two must stay next
		/// to each other in this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809402)]
		void set_DependentVariablesForResiduals([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// AnalysisSample through PredictionSample are four read-write ints, each with its own
		/// DispId pair and no link among them on the managed side.
		/// </summary>
		[DispId(1610809404)]
		int AnalysisSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809404)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809404)]
			[param : In]
			set;
		}

		[DispId(1610809406)]
		int CrossValidationSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809406)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809406)]
			[param : In]
			set;
		}

		[DispId(1610809408)]
		int AnalysisAndCrossValidationSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809408)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809408)]
			[param : In]
			set;
		}

		[DispId(1610809410)]
		int PredictionSample
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809410)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809410)]
			[param : In]
			set;
		}

		[DispId(1610809412)]
		object PredictedAndResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809412)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int placed between an IDispatch getter and an enum property.
		/// </summary>
		[DispId(1610809413)]
		int ComputeExtendedResidualStatistics
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809413)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809413)]
			[param : In]
			set;
		}

		/// <summary>
		/// The property type is the GdaSortCasesBy enum; ComAliasName records the type library
		/// alias, and the value crosses the boundary as the enum's underlying integer. A cast
		/// integer outside the named values is still passed through unchecked.
		/// </summary>
		[DispId(1610809415)]
		[ComAliasName("STAVGDA.GdaSortCasesBy")]
		GdaSortCasesBy SortCasesBy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809415)]
			[return : ComAliasName("STAVGDA.GdaSortCasesBy")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809415)]
			[param : In]
			[param : ComAliasName("STAVGDA.GdaSortCasesBy")]
			set;
		}

		/// <summary>
		/// Read-only IDispatch getters resume here, each one a separate call into the COM object.
		/// </summary>
		[DispId(1610809417)]
		object ScatterplotOfPredictedVsResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809417)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809418)]
		object HistogramOfResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809418)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809419)]
		object HistogramOfPredictedValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809419)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The five Plot*Residuals members are independent read-write ints following the two-step
		/// DispId pattern.
		/// </summary>
		[DispId(1610809420)]
		int PlotRawResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809420)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809420)]
			[param : In]
			set;
		}

		[DispId(1610809422)]
		int PlotStandardizedResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809422)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809422)]
			[param : In]
			set;
		}

		[DispId(1610809424)]
		int PlotDeletedResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809424)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809424)]
			[param : In]
			set;
		}

		[DispId(1610809426)]
		int PlotStudentizedResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809426)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809426)]
			[param : In]
			set;
		}

		[DispId(1610809428)]
		int PlotStudentizedDeletedResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809428)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809428)]
			[param : In]
			set;
		}

		[DispId(1610809430)]
		object ScatterplotOfObservedVsPredicted
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809430)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809431)]
		object NormalProbabilityPlotOfResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809431)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809432)]
		object ScatterplotOfObservedVsResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809432)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809433)]
		object HalfNormalProbabilityPlotOfResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809433)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809434)]
		object DetrendedNormalProbabilityPlotOfResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809434)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write VARIANT: the setter wraps the managed value as for the Results inputs, and
		/// the getter unwraps the VARIANT it gets back, so VT_BSTR becomes a string, a SAFEARRAY
		/// becomes a managed array and VT_EMPTY becomes null. The type read back can therefore
		/// differ from the type that was written.
		/// </summary>
		[DispId(1610809435)]
		object ValuesForX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809435)]
			[return : MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809435)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Same two-way VARIANT marshaling as ValuesForX.
		/// </summary>
		[DispId(1610809437)]
		object ValuesForY
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809437)]
			[return : MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809437)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Same two-way VARIANT marshaling as ValuesForX and ValuesForY.
		/// </summary>
		[DispId(1610809439)]
		object ValuesForZ
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809439)]
			[return : MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809439)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(1610809441)]
		object HistogramOfX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809441)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809442)]
		object NormalProbabilityPlotOfX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809442)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809443)]
		object HalfNormalProbabilityPlotOfX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809443)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809444)]
		object DetrendedNormalProbabilityPlotOfX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809444)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809445)]
		object ScatterplotOfXVsY
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809445)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809446)]
		object SurfaceplotOfXYZ
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809446)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int between two runs of read-only getters.
		/// </summary>
		[DispId(1610809447)]
		int SpreadsheetForEachDependentVariable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809447)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809447)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write int with the same two-slot layout.
		/// </summary>
		[DispId(1610809449)]
		int PlotAbsoluteValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809449)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809449)]
			[param : In]
			set;
		}

		[DispId(1610809451)]
		object ScatterplotOfResidualsVsDeletedResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809451)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809452)]
		object ScatterplotOfCaseNumbersVsResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809452)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809453)]
		object EstimableFunctions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809453)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809454)]
		object GeneralFormEstimableFunctions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809454)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// A long run of read-only IDispatch getters follows, each with its DispId one higher than
		/// the previous.
		/// </summary>
		[DispId(1610809455)]
		object RawSSCP
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809455)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809456)]
		object RawSSCPInverse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809456)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809457)]
		object DeviationSSCP
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809457)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809458)]
		object Covariance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809458)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809459)]
		object CovarianceInverse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809459)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809460)]
		object Correlation
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809460)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809461)]
		object CorrelationInverse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809461)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809462)]
		object ErrorSSCP
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809462)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809463)]
		object ErrorCovariance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809463)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809464)]
		object DVPartialCorrelations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809464)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809465)]
		object DVSemiPartialCorrelations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809465)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809466)]
		object BetweenEffectSSCPs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809466)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809467)]
		object BetweenEffectCovariances
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809467)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809468)]
		object BetweenEffectCorrelations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809468)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int; the DispId of the void command after it is two higher.
		/// </summary>
		[DispId(1610809469)]
		int ShowIntercept
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809469)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809469)]
			[param : In]
			set;
		}

		/// <summary>
		/// A void command with no arguments; any outcome shows only through later reads or through
		/// an exception raised from a failing HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809471)]
		void PrintSelectedResults();

		/// <summary>
		/// Read-write int placed between two void commands; its value is sent to the COM object and
		/// nothing else is done with it here.
		/// </summary>
		[DispId(1610809472)]
		int SelectedResults
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809472)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809472)]
			[param : In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809474)]
		void PrintVariablesAndCommandSyntax();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809475)]
		void PrintPredictionEquation();

		/// <summary>
		/// Read-write int; any limit on it is enforced, if at all, only by the COM object when it
		/// is set.
		/// </summary>
		[DispId(1610809476)]
		int NumberOfDigitsForPredictionEquation
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809476)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809476)]
			[param : In]
			set;
		}

		[DispId(1610809478)]
		object ViewProfilerResults
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809478)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809479)]
		object SurfacePlotsOfDesirability
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809479)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809480)]
		object ContourPlotsOfDesirability
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809480)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Another SpecialName pair: string getter, VARIANT setter, one shared DispId, declared as
		/// methods because the accessor types differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809481)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_VariablesForDesirabilityProfiler();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809481)]
		void set_VariablesForDesirabilityProfiler([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// SetFactorsAtMean, SetFactorsAtUserdefinedValues and SetFactorsAtOptimum are three
		/// separate read-write ints; nothing in this interface makes them exclusive.
		/// </summary>
		[DispId(1610809483)]
		int SetFactorsAtMean
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809483)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809483)]
			[param : In]
			set;
		}

		[DispId(1610809485)]
		int SetFactorsAtUserdefinedValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809485)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809485)]
			[param : In]
			set;
		}

		[DispId(1610809487)]
		int SetFactorsAtOptimum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809487)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809487)]
			[param : In]
			set;
		}

		/// <summary>
		/// Read-write VARIANT with the same two-way conversion as ValuesForX.
		/// </summary>
		[DispId(1610809489)]
		object UserDefinedFactorValuesForProfiler
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809489)]
			[return : MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809489)]
			[param : In]
			[param : MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// SpecialName pair with differing accessor types; the set method's slot must stay directly
		/// after the get method's.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809491)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_FactorGridSpecifications();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809491)]
		void set_FactorGridSpecifications([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The argument is marshaled as IDispatch, so a managed object passed here must be
		/// exposable to COM as IDispatch. An object obtained from GetOptionsForDesirability is
		/// already an IDispatch wrapper and needs no further conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809493)]
		void SetOptionsForDesirability([In][MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809494)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object GetOptionsForDesirability();

		/// <summary>
		/// A void command with no arguments; a failing HRESULT is raised as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809495)]
		void SaveProfilerSpecs();

		[DispId(1610809496)]
		int ShowDesirabilityFunction
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809496)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809496)]
			[param : In]
			set;
		}

		/// <summary>
		/// From here on, each Low, Medium and High factor-value member and each curvature member is
		/// a SpecialName get/set pair with a string getter and a VARIANT setter, two DispIds apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809498)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_LowFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809498)]
		void set_LowFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809500)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_DesirabilityLowFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809500)]
		void set_DesirabilityLowFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809502)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_MediumFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809502)]
		void set_MediumFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809504)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_DesirabilityMediumFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809504)]
		void set_DesirabilityMediumFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809506)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_HighFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809506)]
		void set_HighFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809508)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_DesirabilityHighFactorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809508)]
		void set_DesirabilityHighFactorValues([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809510)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_CurvatureParametersS();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809510)]
		void set_CurvatureParametersS([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809512)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string get_CurvatureParametersT();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809512)]
		void set_CurvatureParametersT([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// FHidden hides this getter in type-library browsers and editor member lists, but it is
		/// still callable through its vtable slot and its DispId.
		/// </summary>
		[DispId(1610809514)]
		object CodeGenerator
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1610809514)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// CodeGeneratorCLang, CodeGeneratorSVB and CodeGeneratorPMML are separate read-only
		/// IDispatch getters with consecutive DispIds.
		/// </summary>
		[DispId(1610809515)]
		object CodeGeneratorCLang
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809515)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809516)]
		object CodeGeneratorSVB
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809516)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809517)]
		object CodeGeneratorPMML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809517)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610809518)]
		object LiftChart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809518)]
			[return : MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write int; the DispId of the last member is two higher.
		/// </summary>
		[DispId(1610809519)]
		int NoIntervals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809519)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809519)]
			[param : In]
			set;
		}

		/// <summary>
		/// Last read-write int; members added after it would take new vtable slots at the end and
		/// leave the earlier layout unchanged.
		/// </summary>
		[DispId(1610809521)]
		int PredictionIntervals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809521)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809521)]
			[param : In]
			set;
		}
	}
}
