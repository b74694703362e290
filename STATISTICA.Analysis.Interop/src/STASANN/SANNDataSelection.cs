using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STASANN
{
	// Summary:
	//     Describes the action taken by the user when SANN training occurs. This determines
	//     the result of the analyzing with SANN.
	public enum SANNOnTrainingAction
	{
		// Summary:
		//     Continues with training the current network.
		scSANNContinueTraining = 0,
		//
		// Summary:
		//     Stops with training the current network and begins test and prediction.
		scSANNFinishTraining = 1,
		//
		// Summary:
		//     Stops with training the current network and begins training the next network.
		scSANNNextNetwork = 2,
		//
		// Summary:
		//     Interrupts with training the current network.
		scSANNCancelTraining = 3,
	}

	/// <summary>
	/// COM interop interface for the analysis dialog. Member order and DISPIDs must match the
	/// registered type library, because dual-interface calls bind by vtable slot, so reordering or
	/// inserting members here breaks calls into the running application.
	/// </summary>
	[ComImport, DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C361-3D45-11D4-9FF4-00C04FA0D540")]
	public interface SANNDataSelection : StaAnalysisDialog
	{
		// Summary:
		//     Gets current selection dialog's friendly name. Members with DISPID_VALUE DISPID
		//     are allowed to have optional parameters.
		[DispId(0)]
		string Name
		{
			// DISPID 0 makes Name the default member, which is why the interface carries
			// DefaultMember("Name") and late-bound callers reading the object itself get this
			// string.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		//
		// Summary:
		//     Gets a reference to STATISTICA application in which the selection dialog instance
		//     lives. Represents the highest object in STATISTICA object model hierarchy.
		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		//
		// Summary:
		//     Gets a reference to the parent object of the selection dialog.
		[DispId(2)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		//
		// Summary:
		//     Executes analysis.
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		int OK();
		//
		// Summary:
		//     Cancels the dialog.
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void Cancel();
		/// <summary>
		/// DISPIDs 5 to 12 are write-only: they declare a setter and no getter, so the values
		/// cannot be read back through this interface and callers must keep their own copy if they
		/// need it.
		/// </summary>
		[DispId(5)]
		object ResultsSelection
		{
			// Marshalled as a VARIANT, so the setter accepts any value a COM variant can carry;
			// which shapes are accepted is decided on the other side of the call.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// Unlike its neighbours this takes a plain int rather than a VARIANT.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
			[param: In]
			set;
		}
		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the handling of missing data.
		[DispId(1610809344)]
		int CasewiseDeletionOfMD
		{
			// The three missing-data members use DISPIDs 1610809344, 1610809346 and 1610809348,
			// each shared by its getter and setter, so the getter and setter of a property must
			// keep the same DISPID.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809344)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809344)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the handling of missing data.
		[DispId(1610809346)]
		int MeanSubstitutionOfMD
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809346)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809346)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the handling of missing data.
		[DispId(1610809348)]
		int NoMissingDataTreatment
		{
			// Hidden from type library browsers but still callable; the accessors keep the same
			// DISPID as the visible missing-data options.
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809348)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809348)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the list of variables in the analysis.
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		string get_Variables();
		/// <summary>
		/// Variables is declared as separate get_ and set_ methods rather than a property because
		/// the getter returns a BSTR while the setter takes a VARIANT, and a C# property cannot
		/// have two types. Both keep DISPID 1610809350.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		void set_Variables([MarshalAs(UnmanagedType.Struct), In] object pVal);
		//
		// Summary:
		//     Retrieves and sets the use Random sampling scheme option.
		[DispId(1610809352)]
		int UseRandomSampling
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809352)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809352)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of training sample in percentages.
		[DispId(1610809354)]
		double SizeOfTrainingSample
		{
			// Expressed in percent, so 70 means seventy percent, not 0.7.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809354)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809354)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the use test sample option.
		[DispId(1610809356)]
		int UseTestSample
		{
			// Hidden like the validation toggle below, while the matching size properties stay
			// visible.
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of test sample in percentages.
		[DispId(1610809358)]
		double SizeOfTestSample
		{
			// Also in percent; the shown code does not check that training, test and validation
			// sizes add up to any total.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809358)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809358)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the use validation sample option.
		[DispId(1610809360)]
		int UseValidationSample
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809360)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809360)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of validation sample in percentages.
		[DispId(1610809362)]
		double SizeOfValidationSample
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809362)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809362)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the sampling seed integer.
		[DispId(1610809364)]
		int SamplingSeed
		{
			// Same seed with the same data and sizes should give repeatable sample assignment;
			// SubsamplingSeed is a separate value for the subsample scheme.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809364)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809364)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the use of subsampling option.
		[DispId(1610809366)]
		int UseSubsetVariable
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809366)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809366)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the use random sampling scheme option.
		[DispId(1610809368)]
		int UseRandomSubsampling
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809368)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809368)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the use bootstrap sampling scheme option.
		[DispId(1610809370)]
		int UseBootstrapSubsampling
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809370)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809370)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of traning subsample in percentages.
		[DispId(1610809372)]
		double SizeOfTrainingSubsample
		{
			// The subsample sizes are percentages like the sample sizes above, set independently
			// of them.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809372)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809372)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of test subsample in percentages.
		[DispId(1610809374)]
		double SizeOfTestSubsample
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809374)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809374)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the amount of validation subsample in percentages.
		[DispId(1610809376)]
		double SizeOfValidationSubsample
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809376)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809376)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the number of subsamples.
		[DispId(1610809378)]
		int NumberOfSubsamples
		{
			// Count of subsamples drawn when subsampling is in use; a plain int with no range
			// stated in this interface.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809378)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809378)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the subsampling seed integer.
		[DispId(1610809380)]
		int SubsamplingSeed
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809380)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809380)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the automatic network search option.
		[DispId(1610809382)]
		int AutomaticNetworkSearch
		{
			// AutomaticNetworkSearch, CustomNetworkBuilding and SubsampleNetworkBuilding are
			// separate int flags; this interface does not make them exclusive.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809382)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809382)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the custom network building option.
		[DispId(1610809384)]
		int CustomNetworkBuilding
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809384)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809384)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the subsample network building option.
		[DispId(1610809386)]
		int SubsampleNetworkBuilding
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809386)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809386)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the training sample variables.
		[DispId(1610809388)]
		string TrainSample
		{
			// A BSTR rather than a VARIANT, unlike the setter of Variables.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809388)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809388)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the test sample variables.
		[DispId(1610809390)]
		string TestSample
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809390)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809390)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the validation sample variables.
		[DispId(1610809392)]
		string ValidationSample
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809392)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809392)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the steps ahead parameter.
		[DispId(1610809394)]
		int StepsAhead
		{
			// StepsAhead and StepsUsedToPredict are the time-series settings; both are ints.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809394)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809394)]
			[param: In]
			set;
		}
		//
		// Summary:
		//     Retrieves and sets the steps used to predict parameter.
		[DispId(1610809396)]
		int StepsUsedToPredict
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809396)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809396)]
			[param: In]
			set;
		}
	}
}
