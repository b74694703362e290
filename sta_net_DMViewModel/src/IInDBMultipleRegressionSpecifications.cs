/*
 * Holds in-database multiple regression settings: a variables string and five Boolean switches
 * choosing the summary, correlation, ANOVA and redundancy outputs.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a390-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBMultipleRegressionSpecifications
    {
        System.String Variables { get; set; }
        System.Boolean SummaryRegressionResults { get; set; }
        System.Boolean SummaryCorrelations { get; set; }
        System.Boolean PartialCorrelations { get; set; }
        System.Boolean ANOVAResults { get; set; }
        System.Boolean Redundancy { get; set; }
    }
}
