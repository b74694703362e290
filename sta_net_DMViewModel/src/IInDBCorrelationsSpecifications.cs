/*
 * Holds the settings of an in-database correlations analysis: a variables string, Boolean switches
 * for each matrix and display form, a double p-value threshold, and a flag for means and SDs in
 * square matrices.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3bc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBCorrelationsSpecifications
    {
        System.String Variables { get; set; }
        System.Boolean SummaryCorrelations { get; set; }
        System.Boolean CorrelationMatrix { get; set; }
        System.Boolean Covariances { get; set; }
        System.Boolean PartialCorrelations { get; set; }
        System.Boolean PartialCorrelationsMatrix { get; set; }
        System.Boolean PartialCovariances { get; set; }
        System.Boolean Display_SimpleMatrix { get; set; }
        System.Boolean Display_r_p_N { get; set; }
        System.Boolean Display_DetailedTable { get; set; }
        /// <summary>
        /// pValueForHighlighting is a plain double with no range set here.
        /// </summary>
        System.Double pValueForHighlighting { get; set; }
        System.Boolean IncludeMeansAndSDInSquareMatrices { get; set; }
    }
}
