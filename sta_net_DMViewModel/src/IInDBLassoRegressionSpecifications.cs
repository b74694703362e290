/*
 * Holds the settings of an in-database lasso regression: variables and dependent code strings, a
 * linear or logistic choice, alpha, lambda count and ratio, and user-defined penalties, plus
 * solver method flags, an intercept flag and iteration limits.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3a6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBLassoRegressionSpecifications
    {
        System.String Variables { get; set; }
        System.String DependentCode { get; set; }
        /// <summary>
        /// The two model-type flags and the four method flags are separate Booleans, with no
        /// exclusivity kept here.
        /// </summary>
        System.Boolean LassoLinearRegression { get; set; }
        System.Boolean LassoLogisticRegression { get; set; }
        System.Double AlphaValue { get; set; }
        System.Int32 NumberOfLambdas { get; set; }
        System.Double LambdaRatio { get; set; }
        System.String UserDefinedPenalties { get; set; }
        System.Boolean CovarianceUpdateMethod { get; set; }
        System.Boolean NaiveMethod { get; set; }
        System.Boolean NewtonsMethod { get; set; }
        System.Boolean ModifiedNewtonsMethod { get; set; }
        System.Boolean IncludeIntercept { get; set; }
        System.Int32 NumberOfIterations { get; set; }
        System.Int32 MaxNoOfVariablesInLargestModel { get; set; }
        System.Int32 ConvergenceThreshold { get; set; }
    }
}
