/*
 * Declares the managed view of a COM dual interface whose members expose cluster result tables,
 * graphs, code generators and settings. Code never creates it; it casts a COM object's runtime
 * callable wrapper to this type. Each call then runs through a runtime-generated stub: strings
 * cross as BSTR, results come back as IDispatch objects, and most inputs go out as VARIANTs. All
 * state lives in the COM object, and no call order is enforced here. The runtime builds the vtable
 * from declaration order alone, so reordering or inserting members breaks early-bound calls.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAGCluster;

/// <summary>
/// FDual with FDispatchable lets the object be called through its vtable or through IDispatch.
/// ComImport with this Guid makes a cast to the interface issue a QueryInterface for that IID. The
/// cast throws InvalidCastException if the object does not support it.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[DefaultMember("Name")]
[Guid("C9E2C2E1-3D45-11D4-9FF4-00C04FA0D540")]
[ComImport]
public interface GCLResult : StaAnalysisDialog
{
	/// <summary>
	/// DispId 0 is the automation default-value id, and DefaultMember names the same property, so
	/// late-bound code that reads the object without a member name receives Name.
	/// </summary>
	[DispId(0)]
	string Name
	{
		// InternalCall means there is no managed body; the runtime stub converts the returned BSTR
		// into a string and frees the native copy.
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(1)]
	object Application
	{
		// The returned pointer is wrapped as a plain object, so callers must cast it or use
		// dynamic to reach its members; a null pointer arrives as null.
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

	/// <summary>
	/// PreserveSig is off by default, so the native HRESULT is hidden. The int is the method's
	/// retval, and a failing HRESULT is thrown as an exception rather than returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	int OK();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void Cancel();

	/// <summary>
	/// This is write-only: with no getter, a value set here cannot be read back through this
	/// interface. Struct marshals the object as a VARIANT. A string, a number or an array (as a
	/// SAFEARRAY) is converted, and null becomes an empty variant. Whether the value is acceptable
	/// is decided by the COM object, which reports a rejection as an exception.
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

	/// <summary>
	/// Unlike the neighbouring write-only settings, this one takes a plain int by value, so no
	/// VARIANT wrapping occurs.
	/// </summary>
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

	/// <summary>
	/// The string is passed as a BSTR marked In, so the callee receives a copy and nothing is
	/// marshalled back.
	/// </summary>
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
	/// From here on the members carry large DispIds. Late-bound callers bind to these exact values,
	/// so they must stay unchanged even if members are renamed.
	/// </summary>
	[DispId(1610809344)]
	object Summary
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	/// <summary>
	/// Getter and setter share one DispId, so a late-bound property get and a property put both
	/// target the same id.
	/// </summary>
	[DispId(1610809345)]
	int AnalysisSample
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[param: In]
		set;
	}

	[DispId(1610809347)]
	int TestSet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		[param: In]
		set;
	}

	[DispId(1610809349)]
	int AnalysisAndTest
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		[param: In]
		set;
	}

	[DispId(1610809351)]
	object ClusterMeans
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809352)]
	object ClusterDistances
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809353)]
	object GraphOfContinuousVariableMeans
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809354)]
	object GraphOfCostSequence
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	/// <summary>
	/// ComAliasName only records the type library's alias name for metadata. Marshalling uses the
	/// .NET type GClusterNo itself, on both the getter and the setter.
	/// </summary>
	[DispId(1610809355)]
	[ComAliasName("STAGCluster.GClusterNo")]
	GClusterNo ClusterNo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		[return: ComAliasName("STAGCluster.GClusterNo")]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		[param: In]
		[param: ComAliasName("STAGCluster.GClusterNo")]
		set;
	}

	[DispId(1610809357)]
	int SortByCluster
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		[param: In]
		set;
	}

	[DispId(1610809359)]
	object MembersAndDistances
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809360)]
	object MembersAndProbabilities
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809361)]
	object Classifications
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	/// <summary>
	/// The getter returns a string, but the setter below takes an object VARIANT. A C# property
	/// needs one type for both accessors, so the pair is declared as SpecialName methods and must
	/// be called as methods.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1610809362)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_CategoricalVariable();

	/// <summary>
	/// Any VARIANT-convertible value is accepted. Reading it back through get_CategoricalVariable
	/// yields whatever string the COM object produces, which need not match the value passed in.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1610809362)]
	void set_CategoricalVariable([In][MarshalAs(UnmanagedType.Struct)] object pVal);

	[DispId(1610809364)]
	object FrequencyTable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809365)]
	object GraphOfFrequencies
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809365)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809366)]
	object ChiSquareTest
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	/// <summary>
	/// This has the same asymmetric get/set shape as CategoricalVariable, for the same reason.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1610809367)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_ContinuousVariable();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(1610809367)]
	void set_ContinuousVariable([In][MarshalAs(UnmanagedType.Struct)] object pVal);

	[DispId(1610809369)]
	object DescriptiveStatistics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809369)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809370)]
	object GraphOfDistributions
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809370)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809371)]
	object AnalysisOfVariance
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809371)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809372)]
	object ClusterPriors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809373)]
	object ClusterWeights
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809373)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809374)]
	object CodeGeneratorSVB
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809374)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809375)]
	object CodeGeneratorCLang
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809375)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809376)]
	object CodeGeneratorPMML
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809377)]
	int NumberOfClusters
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809377)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809377)]
		[param: In]
		set;
	}

	/// <summary>
	/// Like the other graph and spreadsheet members, this is read-only and returns a new wrapper
	/// around an IDispatch pointer. Compare the underlying objects, not the wrappers, when checking
	/// identity.
	/// </summary>
	[DispId(1610809379)]
	object HorizontalHierarchicalTreePlot
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809380)]
	int RectangularBranches
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		[param: In]
		set;
	}

	[DispId(1610809382)]
	int ScaleTreeToDlinkDmax100
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		[param: In]
		set;
	}

	[DispId(1610809384)]
	object HeatMap
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809384)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809385)]
	object HeatMapWithTree
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809386)]
	object SpreadsheetOfImportanceOfPredictors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809386)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809387)]
	object GraphOfImportanceOfPredictors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809388)]
	object AmalgamationSchedule
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809388)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809389)]
	object PlotOfAmalgamationSchedule
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809389)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809390)]
	object ClusterQuality
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809390)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	[DispId(1610809391)]
	int ToClusters
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809391)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809391)]
		[param: In]
		set;
	}

	[DispId(1610809393)]
	int FromClusters
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809393)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809393)]
		[param: In]
		set;
	}

	/// <summary>
	/// The options object is passed as an IDispatch pointer, so the argument must be a COM object
	/// or a COM-visible managed object. Passing null sends a null pointer, and the callee decides
	/// whether that is an error.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809395)]
	void SetClusterStatisticsOptions([In][MarshalAs(UnmanagedType.IDispatch)] object opt);

	/// <summary>
	/// This pairs with SetClusterStatisticsOptions. The result is another IDispatch wrapper, so
	/// cast it before use.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809396)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetClusterStatisticsOptions();

	/// <summary>
	/// This is declared last. Because vtable slots follow declaration order, any member added after
	/// it must also go at the end, or early-bound calls to this member and to those before it would
	/// land on the wrong slot.
	/// </summary>
	[DispId(1610809397)]
	object CodeGeneratorPMML4_2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809397)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}
}
