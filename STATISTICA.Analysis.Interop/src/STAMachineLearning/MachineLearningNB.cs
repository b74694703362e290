using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace STAMachineLearning
{
	/// <summary>
	/// Dual interface bound to a fixed IID; member order and DispIds must match the server's type
	/// library, so members must not be reordered, removed or renumbered.
	/// </summary>
	[
	ComImport,
	Guid("C9E2C2BF-3D45-11D4-9FF4-00C04FA0D540"),
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	DefaultMember("Name")
	]
	public interface MachineLearningNB: StaAnalysisDialog
	{
		// Get the name of the dialog (used for automation dialogs and errors messages).
		[DispId(0)]
		string Name
		{
			// DispId 0 is the default member, so a late-bound call on the dialog object with no
			// member name reads Name.
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		// Reference to the Application object that represents STATISTICA.
		[DispId(1)]
		object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		// Reference to the parent object of this dialog.
		[DispId(2)]
		object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		// Close dialog and accept changes
		[DispId(3)]
		int OK();

		// Close dialog and reject changes
		[DispId(4)]
		void Cancel();

		// Select the results object to display.
		[DispId(5)]
		object ResultsSelection
		{
			// Write-only: no getter is declared, so values set here cannot be read back through
			// this interface.
			[DispId(5)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// Select one or multiple options from the results object.
		[DispId(6)]
		object ResultsSelectionOption
		{
			[DispId(6)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// Select the variables to display.
		[DispId(7)]
		object ResultsVariables
		{
			[DispId(7)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// Select the display format of the results object.
		[DispId(8)]
		int ResultsOption
		{
			[DispId(8)]
			[param: In]
			set;
		}

		// Display the results in code format.
		[DispId(9)]
		object ResultsCodes
		{
			[DispId(9)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// Save the displayed results to this file (so no dialog will pop up).
		[DispId(10)]
		string ResultsSaveFileName
		{
			[DispId(10)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		// Return a variant array of arrays of doubles as the resulting matrix.
		[DispId(11)]
		object ResultsValues
		{
			// Only a setter is declared, so the matrix cannot be read back through this property
			// on this interface.
			[DispId(11)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// Return a variant array of strings (variable names) in the right order
		[DispId(12)]
		object ResultsOutputFields
		{
			// Only a setter is declared, so the field names cannot be read back through this
			// property on this interface.
			[DispId(12)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		// How should cases with missing data be treated?
		[DispId(1610809344)]
		int CasewiseDeletionOfMD
		{
			// Getter and setter use the same DispId, as COM dispatch tells property get from put
			// by invoke kind, not by id.
			[DispId(1610809344)]
			get; 
			[DispId(1610809344)]
			[param: In]
			set; 
		}

		// Components of patterns with missing data are replaced with predictor means for the entire sample.
		[DispId(1610809346)]
		int MeanSubstitutionOfMD
		{
			[DispId(1610809346)]
			get; 
			[DispId(1610809346)]
			[param: In]
			set; 
		}

		// If data for some components of an input pattern are missing, the patterns components are replaced with predictor means for this class.
		[DispId(1610809348)]
		int UseMissingCasesIfPossible
		{
			[DispId(1610809348)]
			get; 
			[DispId(1610809348)]
			[param: In]
			set; 
		}

		// Training variables of training sample
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Variables();
		/// <summary>
		/// The getter and setter share one DispId; split into methods because the setter accepts a
		/// VARIANT while the getter returns a BSTR, which a single C# property type cannot express.
		/// </summary>
		[DispId(1610809350)]
		void set_Variables([MarshalAs(UnmanagedType.Struct), In]object pVal);

		// Response categorical variable of training sample
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ResponseCodes();
		/// <summary>
		/// Shares its DispId with get_ResponseCodes; the setter takes a VARIANT and the getter
		/// returns a BSTR.
		/// </summary>
		[DispId(1610809352)]
		void set_ResponseCodes([MarshalAs(UnmanagedType.Struct), In]object pVal);

		// Predictor categorical variables of training sample
		[DispId(1610809354)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PredictorCodes();
		/// <summary>
		/// Shares its DispId with get_PredictorCodes; the setter takes a VARIANT and the getter
		/// returns a BSTR.
		/// </summary>
		[DispId(1610809354)]
		void set_PredictorCodes([MarshalAs(UnmanagedType.Struct), In]object pVal);

		// How is the training sample generated?
		[DispId(1610809356)]
		int ApplySampling
		{
			[DispId(1610809356)]
			get; 
			[DispId(1610809356)]
			[param: In]
			set; 
		}

		// Pseudorandomly select a sample (for 'Apply sampling)
		[DispId(1610809358)]
		int UseRandomSampling
		{
			[DispId(1610809358)]
			get; 
			[DispId(1610809358)]
			[param: In]
			set; 
		}

		// Exclude cases from the sample (for 'Apply sampling)
		[DispId(1610809360)]
		int UseSubsetvariable
		{
			[DispId(1610809360)]
			get; 
			[DispId(1610809360)]
			[param: In]
			set; 
		}

		// Use the first N cases rows in the sample (for 'use first N cases:')
		[DispId(1610809362)]
		int UseFirstNCases
		{
			[DispId(1610809362)]
			get; 
			[DispId(1610809362)]
			[param: In]
			set; 
		}

		// Set the size in % or 1 - N, e.g. 20 means a 20 % sample (for 'Apply sampling)
		[DispId(1610809364)]
		double SizeOfTrainingSample
		{
			// Declared as double, so fractional sizes can be set.
			[DispId(1610809364)]
			get; 
			[DispId(1610809364)]
			[param: In]
			set; 
		}

		// Only used by the random number generator when using pseudorandom sampling
		[DispId(1610809366)]
		int SeedForRandomSampling
		{
			[DispId(1610809366)]
			get; 
			[DispId(1610809366)]
			[param: In]
			set; 
		}

		// Select the variable to be used for random sampling
		[DispId(1610809368)]
		string SamplingVariable
		{
			[DispId(1610809368)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get; 
			[DispId(1610809368)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set; 
		}

		// Selects cases from the sample by their code (for 'Codes for training sample')
		[DispId(1610809370)]
		string CodeForTrainingSample
		{
			[DispId(1610809370)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get; 
			[DispId(1610809370)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set; 
		}

		// The initial parameter value N
		[DispId(1610809372)]
		int NValue
		{
			[DispId(1610809372)]
			get; 
			[DispId(1610809372)]
			[param: In]
			set; 
		}

		// The significance level used to mark significant probability values
		[DispId(1610809374)]
		double Threshold
		{
			[DispId(1610809374)]
			get; 
			[DispId(1610809374)]
			[param: In]
			set; 
		}

		// Choose between Gauss, lognormal, and rectangular distributions
		[DispId(1610809376)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_InputDistributions();
		/// <summary>
		/// Same DispId as get_InputDistributions: reading yields a BSTR, writing takes a VARIANT,
		/// so a property cannot be declared here.
		/// </summary>
		[DispId(1610809376)]
		void set_InputDistributions([MarshalAs(UnmanagedType.Struct), In]object pVal);

		// Restrict the memory to the given limits
		[DispId(1610809378)]
		int RestrictMemoryUsage
		{
			[DispId(1610809378)]
			get; 
			[DispId(1610809378)]
			[param: In]
			set; 
		}

		// Maximal amount of memory used in megabytes
		[DispId(1610809380)]
		int MemoryUsageLimit
		{
			// Counted in megabytes.
			[DispId(1610809380)]
			get; 
			[DispId(1610809380)]
			[param: In]
			set; 
		}
	}
}
