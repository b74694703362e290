/*
 * Declares a COM interop view of a k-nearest-neighbors results dialog object, so managed code can
 * drive it through the COM runtime. Callers hand in selections and options through write-only
 * VARIANT properties and int settings, invoke OK or Cancel, and read output objects such as
 * Summary, Model or the plot and code-generator members back as IDispatch references. The
 * interface holds no managed state: every member forwards to the underlying COM object, matched by
 * the interface GUID and each member's dispatch ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace STAMachineLearning
{
	/// <summary>
	/// ComImport with this GUID binds the interface to the COM interface of that IID. Because it is
	/// dual, members can be called early-bound through the vtable or late-bound through IDispatch
	/// by DispId. Declaration order fixes the vtable slot order, so reordering, inserting or
	/// removing members breaks early-bound calls. DefaultMember names Name, which carries DispId 0,
	/// the COM default-value member.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("C9E2C2C2-3D45-11D4-9FF4-00C04FA0D540")]
	[DefaultMember("Name")]
	public interface MachineLearningResultsKNN : StaAnalysisDialog
	{
		/// <summary>
		/// Read-only: the BSTR returned by the COM object is marshaled into a managed string.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			get;
		}

		/// <summary>
		/// Returned as IDispatch and typed as object, so callers reach its members only late-bound
		/// or by casting to another COM interface.
		/// </summary>
		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(2)]
			get;
		}

		/// <summary>
		/// Returns the int result that the COM side produces; nothing here interprets it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int OK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		/// <summary>
		/// Write-only: with no getter, a value set here cannot be read back through this interface.
		/// MarshalAs Struct passes the managed object as a VARIANT, so a string, number or array
		/// can be handed over without a fixed managed type.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(5)]
			set;
		}

		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(6)]
			set;
		}

		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(7)]
			set;
		}

		/// <summary>
		/// Unlike the neighbouring setters, this one takes a plain int, so no VARIANT wrapping
		/// happens.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(8)]
			set;
		}

		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(9)]
			set;
		}

		/// <summary>
		/// The managed string is marshaled as a BSTR; the COM object receives the name only and
		/// does any file work itself.
		/// </summary>
		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(10)]
			set;
		}

		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(11)]
			set;
		}

		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(12)]
			set;
		}

		/// <summary>
		/// Both accessors carry the same DispId. Read-write properties in this numbering advance by
		/// two, e.g. TrainSubset 1610809344 and TestSubset 1610809346, while get-only members
		/// advance by one, so new IDs must not collide with that spacing.
		/// </summary>
		[DispId(1610809344)]
		int TrainSubset
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			set;
		}

		[DispId(1610809346)]
		int TestSubset
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			set;
		}

		[DispId(1610809348)]
		int Overall
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)]
			set;
		}

		/// <summary>
		/// Each get-only IDispatch property from here on hands back a separate COM object that the
		/// caller drives further, late-bound or through its own interface.
		/// </summary>
		[DispId(1610809350)]
		object SavePredictionsAndResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809350)]
			get;
		}

		[DispId(1610809351)]
		object Summary
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809351)]
			get;
		}

		[DispId(1610809352)]
		object Model
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809352)]
			get;
		}

		[DispId(1610809353)]
		object DescriptiveStat
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809353)]
			get;
		}

		[DispId(1610809354)]
		object CrossVPlot
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809354)]
			get;
		}

		/// <summary>
		/// The Include* flags are typed as int, not bool; the shown code sets no range for them.
		/// </summary>
		[DispId(1610809355)]
		int IncludeInputs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809355)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809355)]
			set;
		}

		[DispId(1610809357)]
		int IncludeOutputs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809357)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809357)]
			set;
		}

		[DispId(1610809359)]
		int IncludePredictions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809359)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809359)]
			set;
		}

		[DispId(1610809361)]
		int IncludeResiduals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809361)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809361)]
			set;
		}

		[DispId(1610809363)]
		int IncludeConfidence
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809363)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809363)]
			set;
		}

		[DispId(1610809365)]
		object PrintPredictions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809365)]
			get;
		}

		[DispId(1610809366)]
		object Histograms
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809366)]
			get;
		}

		/// <summary>
		/// Getter and setter are declared as separate SpecialName methods rather than one property
		/// because the getter returns a BSTR string while the setter takes a VARIANT, and a C#
		/// property can have only one type. Callers therefore call get_ and set_ directly; both
		/// share DispId 1610809367.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809367)]
		string get_SelectOutputForPlotting();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809367)]
		void set_SelectOutputForPlotting([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Same split accessor pattern as SelectOutputForPlotting: string out, VARIANT in, one
		/// shared DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809369)]
		string get_SelectedItemX();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809369)]
		void set_SelectedItemX([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Also split into get_ and set_, with a string getter and a VARIANT setter sharing one
		/// DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809371)]
		string get_SelectedItemsY();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809371)]
		void set_SelectedItemsY([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Again split, because the getter and setter types differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809373)]
		string get_SelectedItemZ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809373)]
		void set_SelectedItemZ([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// These plot members are get-only IDispatch objects; the interface ties them to the
		/// selected items only by name, not in code.
		/// </summary>
		[DispId(1610809375)]
		object PlotHistogramsOfX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809375)]
			get;
		}

		[DispId(1610809376)]
		object Plot2DGraphOfXAndY
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809376)]
			get;
		}

		[DispId(1610809377)]
		object Plot3DGraphOfXYZ
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809377)]
			get;
		}

		/// <summary>
		/// The last two int switches, like the other int options, are not checked on the managed
		/// side.
		/// </summary>
		[DispId(1610809378)]
		int IncludeCaseNames
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809378)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809378)]
			set;
		}

		[DispId(1610809380)]
		int UseCrossValidationSettings
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809380)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809380)]
			set;
		}

		/// <summary>
		/// A plain int; any bounds on the neighbour count are enforced, if at all, by the COM
		/// object.
		/// </summary>
		[DispId(1610809382)]
		int KNearestNeighbors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809382)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809382)]
			set;
		}

		/// <summary>
		/// Each distance option is its own int read-write property with its own DispId. The
		/// interface does not link them, so any exclusivity among Euclidean, SquaredEuclidean,
		/// CityBlock and Chebychev lies with the COM object.
		/// </summary>
		[DispId(1610809384)]
		int Euclidean
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809384)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809384)]
			set;
		}

		[DispId(1610809386)]
		int SquaredEuclidean
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809386)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809386)]
			set;
		}

		[DispId(1610809388)]
		int CityBlock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809388)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809388)]
			set;
		}

		[DispId(1610809390)]
		int Chebychev
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809390)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809390)]
			set;
		}

		/// <summary>
		/// Like the distance options, this int is passed through unchecked.
		/// </summary>
		[DispId(1610809392)]
		int StandardizeDistances
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809392)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809392)]
			set;
		}

		[DispId(1610809394)]
		int UseWeightedAverage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809394)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809394)]
			set;
		}

		/// <summary>
		/// Split accessors again: get_ returns a BSTR string and set_ takes a VARIANT, both on
		/// DispId 1610809396.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809396)]
		string get_CustomPredictions();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809396)]
		void set_CustomPredictions([In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Get-only IDispatch result object, like the other output members.
		/// </summary>
		[DispId(1610809398)]
		object PrintCustomPredictions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809398)]
			get;
		}

		/// <summary>
		/// FHidden hides this member from type library browsers, though it stays callable by DispId
		/// or through the vtable.
		/// </summary>
		[DispId(1610809399)]
		object CodeGenerator
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809399)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
		}

		/// <summary>
		/// The code-generator members below are visible get-only IDispatch properties, each with
		/// its own DispId.
		/// </summary>
		[DispId(1610809400)]
		object CodeGeneratorCLang
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809400)]
			get;
		}

		[DispId(1610809401)]
		object CodeGeneratorSVB
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809401)]
			get;
		}

		[DispId(1610809402)]
		object CodeGeneratorPMML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610809402)]
			get;
		}
	}
}
