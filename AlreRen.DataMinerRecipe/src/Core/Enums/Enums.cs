using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core.Enums
{
	/// <summary>
	/// Training is 0 but its comment describes no identifier while None is 4; go by the values, not
	/// the comments.
	/// </summary>
	[ComVisible(false)]
	public enum SampleIdentifier
	{
		// Do not use any sample identifier.
		Training = 0,

		// Use the Hold-out sample identifier.
		HoldOut = 1,

		// Use the validation sample identifier.
		Validation = 2,

		// Use all sample identifiers.
		All = 3 ,

        // Use "None" sample identifier.
        None = 4
	}
	/// <summary>
	/// The Guid exposes this enum through COM, so its values must not be renumbered.
	/// </summary>
	[Guid("86CEE87D-C803-48FE-BA05-80DC04A82A59")]
	public enum ValidationSamplingMethod
	{
		NotDefined = 0,
		None = NotDefined, // the name of another version, used by the data cleaning view

		// Assign a fixed percentage of cases to the validation sample.
		PercentageOfCases = 1,

		// Use a variable in the input file to assign cases to the Training, Hold-out or the Validation sample.
		SpreadsheetVariable = 2
	}
	[ComVisible(false)]
	public enum DataCleaningTransformationType
	{
		NotDefined = 0,

		// Nothing is done in Data Cleaning step other than identifying the MD codes which could be used for the corresponding MD action.
		MissingDataAndInvalidCaseDeletion = 1,

		// A shared variable by the name SVB_EDITED holds the advanced database query which is applied on the data.
		CustomSVBEditor = 2,

		// The spreadsheet is edited using case selection conditions on the columns in the spreadsheet.
		CaseSelection = 3,

		// The Category lists of the Data Columns are edited/ Some of the categorical variables are converted to Binary and some variables 
		// are deleted. In the Data Definition step SVC_BASE file is created which contains these transformations which are applied on the 
		// spreadsheet.
		DataTransformation = 4
	}

	/// <summary>
	/// Custom follows None, so its value is 3.
	/// </summary>
	[ComVisible(false)]
	public enum MissingDataMethod
	{
		// Remove all cases that have no valid data.
		CaseWiseDeletion = 0,

		// Recode all MD codes for continuous variables or recode them to the mean value only.
		MeanSubstitution = 1,

		// Do not use any missing data action.
		None = 2,

		// Define your own missing data action.
		Custom
	}

    [ComVisible(false)]
    public enum MissingDataAction
    {
        NotDefined = 0,

        // Cases containing MD are deleted.
        DeleteMDCases = 1,

        // All MD codes are recoded to the mean value. This is applicable only to the continuous variables.
        RecodeToMean =2,

        // All MD codes are recoded to the most frequent category. This is applicable for the categorical variables.
        RecodeToFrequentCategory = 3
    }
	[Guid("4A8C15F0-A10B-41B9-9E06-CF0B34AE0A46")]
	public enum SamplingMethod
	{
		// Select every nth case, starting with the first case.
		Systematic = 0,

		// Assign the selected percentage of cases with each level of the specified categorical variable to the
		// Training sample. The remaining cases will form the Hold-out sample.
		Stratified = 1,

		// Randomly assign cases to the Training and the Hold-out sample, using the specified percentages.
		SimpleRandom = 2 
	}
	[Guid("FA915956-F832-4A60-A5DF-6D30455FC21C")]
	public enum InputDataType
	{
		NotDefined = 0,
		Spreadsheet = 1,
		InPlaceDB = 2, 
        Excel = 3
	}

	[ComVisible(false)]
	public enum TypeOfVariable
	{
		NotDefined = 0,

		// Give preference to this type of variable as Input Variable.
		Continuous = 1,

		// Give preference to this type of variable as Input Variable.
		Categorical = 2,

		// Give preference to this type of variable as Output Variable.
		CategoricalConvertedToContinuous = 3, 

		// Give preference to this type of variable as Output Variable.
		Binary = 4,

		// This type accounts for both Input and Output Variables.
		Any = 5 
	}
    [ComVisible(false)]
    public enum RoleOfVariable
    {
        NotDefined = 0,
        Input = 1,
        Output = 2,
        Any = 3,
        ValidationSample = 4
    }

	
	[ComVisible(false)]
	public enum SparseCategoryAction
	{
		// Set their value to a new value that you specify, for example "Other."
		SetToNewValue = 0,

		// Mark these cases as missing and exclude them from further analysis.
		MarkAsMissing = 1
	}

	[ComVisible(false)]
	public enum AssignOrIsKeyMatch
	{
		// If this option is selected, Assign OR-rule corresponds to the XVAL_GROUPING.
		Assign = 0,

		// If this option is selected, IsKeyMatch OR-rule corresponds to the XVAL_GROUPING.
		IsKeyMatch = 1
	}

	/// <summary>
	/// Values are image list indexes in TreeControl and are also exposed through COM, so they must
	/// not be reordered.
	/// </summary>
	[ComVisible(true), Guid("4901B97A-F5DF-4E5B-9126-1F34AB15A46D")]
	public enum NodeColor
	{
        Red = 0,
        Yellow,
        Green,
        Option,
        // the names of another version: a step that cannot run yet, one that is defined
        White = Red,
        Orange = Yellow
	}

	[Guid("3D57DCA6-6614-4FE9-9941-665A408A89DB")]
	public enum StepID
	{
		/// <summary>
		/// DataCleaning is 2 and DataRedundancy 3; DimensionReduction restarts the counting at 4,
		/// so ModelBuilding is 5 and MultipleDeployment 12.
		/// </summary>
		DataDefinition = 1,
        DataCleaning,
        DataRedundancy,
        /// <summary>
        /// TargetVariable, Target and ResultFolderNode use large fixed values to stay apart from
        /// the counted steps.
        /// </summary>
        TargetVariable = 3000,
        Target = 4000,
        DimensionReduction = 4,
		ModelBuilding,
		Simulation,
		SingleOptimization,
        FeatureSelectionAndRootCauseAnalysis,
		Evaluation,
        Deployment,
        MDS,
        MultipleDeployment,
        ResultFolderNode = 5000

	}
}
