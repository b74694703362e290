/*
 * Exposes to COM the input settings of the lasso node. These cover the linear or logistic choice,
 * variables, solver method flags, alpha and lambda settings, iteration limits, penalties as a
 * string, and V-fold cross-validation with its loss function.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
	[ComVisible(true)]
	[Guid("c9e2a39e-3d45-11d4-9ff4-00c04fa0d540")]
	public interface ILassoRegressionSpecifications
	{
		/// <summary>
		/// The linear and logistic choice is held as two booleans rather than one enum.
		/// </summary>
		bool LassoLinearRegression { get; set; }
		bool LassoLogisticRegression { get; set; }
		String Variables { get; set; }
		String FirstVariableCode { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		/// <summary>
		/// The four method flags are independent booleans, and the interface does not make them
		/// exclusive.
		/// </summary>
		bool CovarianceUpdateMethod { get; set; }
		bool NaiveMethod { get; set; }
		bool NewtonsMethod { get; set; }
		bool ModifiedNewtonsMethod { get; set; }
		double AlphaValue { get; set; }
		int NumberOfLambdas { get; set; }
		double LambdaRatio { get; set; }
		bool IncludeIntercept { get; set; }
		int MaxNoOfVariablesInLargestModel { get; set; }
		int NumberOfIterations { get; set; }
		int ConvergenceThreshold { get; set; }
		String UserDefinedPenalties { get; set; }
		bool UseVFoldCrossValidation { get; set; }
		bool IsSeedRandomNumber { get; set; }
		int SeedForVFoldCrossValidation { get; set; }
		int VValueForVFoldCrossValidation { get; set; }
		bool UseMSELossFunction { get; set; }
		bool UseMAELossFunction { get; set; }
		bool GroupedErrors { get; set; }

	}
}
