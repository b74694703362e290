/*
 * Declares a COM interop view of a support vector machine analysis dialog, so .NET code can drive
 * it through a dual dispatch interface. Callers read and write input variables, codes, sampling,
 * SVM type, kernel, cross-validation and training settings as properties. OK and Cancel are
 * methods, and the Results members are write-only setters that take VARIANT values. Every member
 * carries a DispId that late-bound callers use to find it, so these ids must match the component's
 * type library, which the Guid below also identifies.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMachineLearning
{
	#region MachineLearningSVM

	// ComImport gives this interface no managed implementation; calls go to the COM object behind
	// the instance.
	[ComImport]
	[DefaultMember("Name")]
	[Guid("C9E2C2BD-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	#pragma warning disable CS0108
	public interface MachineLearningSVM : StaAnalysisDialog
	{
		[DispId(0)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		object Application
		{
			// Returned as an IDispatch pointer wrapped in object, so callers reach its members by
			// late binding or by casting to a known interface.
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		int OK();

		[DispId(4)]
		void Cancel();

		[DispId(5)]
		object ResultsSelection
		{
			// Write-only: [In] with Struct marshals the value as a VARIANT, so an array, string or
			// number can be passed as object, and there is no getter to read it back.
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(6)]
		object ResultsSelectionOption
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(7)]
		object ResultsVariables
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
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
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(10)]
		string ResultsSaveFileName
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(11)]
		object ResultsValues
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(12)]
		object ResultsOutputFields
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Get and set of one property share a single DispId, unlike the split accessors below.
		/// </summary>
		[DispId(1610809344)]
		int CasewiseDeletionOfMD { get; [param: In] set; }

		[DispId(1610809346)]
		int MeanSubstitutionOfMD { get; [param: In] set; }

		/// <summary>
		/// The getter returns a BSTR string but the setter takes a VARIANT object, and a C#
		/// property needs a single type, so the pair is declared as SpecialName accessor methods
		/// sharing one DispId and still forming one COM property.
		/// </summary>
		[SpecialName]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Variables();

		[SpecialName]
		[DispId(1610809348)]
		void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Same split as Variables: read back as a string, written as a VARIANT.
		/// </summary>
		[SpecialName]
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ResponseCodes();

		[SpecialName]
		[DispId(1610809350)]
		void set_ResponseCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Same string-read, VARIANT-write split as Variables and ResponseCodes.
		/// </summary>
		[SpecialName]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PredictorCodes();

		[SpecialName]
		[DispId(1610809352)]
		void set_PredictorCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(1610809354)]
		int ApplySampling { get; [param: In] set; }

		[DispId(1610809356)]
		int UseRandomSampling { get; [param: In] set; }

		[DispId(1610809358)]
		int UseSubsetvariable { get; [param: In] set; }

		[DispId(1610809360)]
		int UseFirstNCases { get; [param: In] set; }

		[DispId(1610809362)]
		double SizeOfTrainingSample { get; [param: In] set; }

		[DispId(1610809364)]
		int SeedForRandomSampling { get; [param: In] set; }

		/// <summary>
		/// Both accessors marshal as BSTR, so a plain string property is enough here, unlike
		/// Variables.
		/// </summary>
		[DispId(1610809366)]
		string SamplingVariable
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610809368)]
		string CodeForTrainingSample
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610809370)]
		int NValue { get; [param: In] set; }

		[DispId(1610809372)]
		int ClassType1 { get; [param: In] set; }

		[DispId(1610809374)]
		int ClassType2 { get; [param: In] set; }

		[DispId(1610809376)]
		int RegressionType1 { get; [param: In] set; }

		[DispId(1610809378)]
		int RegressionType2 { get; [param: In] set; }

		[DispId(1610809380)]
		int LinearKernel { get; [param: In] set; }

		[DispId(1610809382)]
		int PolyKernel { get; [param: In] set; }

		[DispId(1610809384)]
		int RBFKernel { get; [param: In] set; }

		[DispId(1610809386)]
		int SigmoidKernel { get; [param: In] set; }

		[DispId(1610809388)]
		int Degree { get; [param: In] set; }

		[DispId(1610809390)]
		double Gam { get; [param: In] set; }

		[DispId(1610809392)]
		double Coefficient { get; [param: In] set; }

		[DispId(1610809394)]
		double CParameter { get; [param: In] set; }

		[DispId(1610809396)]
		double EpsilonParameter { get; [param: In] set; }

		[DispId(1610809398)]
		double NuParameter { get; [param: In] set; }

		[DispId(1610809400)]
		int ApplyCrossV { get; [param: In] set; }

		[DispId(1610809402)]
		int VValue { get; [param: In] set; }

		[DispId(1610809404)]
		int CrossVSeed { get; [param: In] set; }

		[DispId(1610809406)]
		double MinimumC { get; [param: In] set; }

		[DispId(1610809408)]
		double MaximumC { get; [param: In] set; }

		[DispId(1610809410)]
		double DeltaC { get; [param: In] set; }

		[DispId(1610809412)]
		double MinimumEpsilon { get; [param: In] set; }

		[DispId(1610809414)]
		double MaximumEpsilon { get; [param: In] set; }

		[DispId(1610809416)]
		double DeltaEpsilon { get; [param: In] set; }

		[DispId(1610809418)]
		double MinimumNu { get; [param: In] set; }

		[DispId(1610809420)]
		double MaximumNu { get; [param: In] set; }

		[DispId(1610809422)]
		double DeltaNu { get; [param: In] set; }

		[DispId(1610809424)]
		int MaxNoOfIterations { get; [param: In] set; }

		[DispId(1610809426)]
		double StoppingAccuracy { get; [param: In] set; }

		[DispId(1610809428)]
		int CacheSize { get; [param: In] set; }

		[DispId(1610809430)]
		int ShrinkData { get; [param: In] set; }

		[DispId(1610809432)]
		int ScaleInputs { get; [param: In] set; }

		[DispId(1610809434)]
		int ScaleOutputs { get; [param: In] set; }

		[DispId(1610809436)]
		int UsePenalty { get; [param: In] set; }

		/// <summary>
		/// A BSTR string in both directions, like SamplingVariable and CodeForTrainingSample.
		/// </summary>
		[DispId(1610809438)]
		string PenaltyList
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	#pragma warning restore CS0108
	#endregion
}
