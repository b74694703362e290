/*
 * Holds in-database logistic regression settings: variable, dependent and predictor code strings,
 * a summary flag, and integer iteration and convergence limits.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a33f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBLogisticRegressionSpecifications
    {
        System.String Variables { get; set; }
        System.String DependentCode { get; set; }
        System.String PredictorCode { get; set; }
        System.Boolean SummaryResults { get; set; }
        System.Int32 MaxIterations { get; set; }
        System.Int32 Converge { get; set; }
    }
}
