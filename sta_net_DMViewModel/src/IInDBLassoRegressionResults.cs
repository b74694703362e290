/*
 * Holds the result selections of an in-database lasso regression: Boolean switches for summaries,
 * coefficient and deviance graphs, predictions and PMML, plus one double lambda.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3a9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBLassoRegressionResults
    {
        System.Boolean Summary { get; set; }
        System.Boolean AllCoefficients { get; set; }
        System.Boolean GraphOfCoefficientsPath { get; set; }
        System.Boolean RegularizationPath { get; set; }
        System.Boolean GraphOfDeviancePath { get; set; }
        System.Boolean L1NormPlot { get; set; }
        /// <summary>
        /// ModelLambda is the only member that is not a Boolean.
        /// </summary>
        System.Double ModelLambda { get; set; }
        System.Boolean ModelCoefficients { get; set; }
        System.Boolean ModelPredictions { get; set; }
        System.Boolean PMML { get; set; }
    }
}
