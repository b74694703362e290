/*
 * Declares COM-visible correlation settings as get/set properties: data-handling flags, output and
 * graph toggles, display options, one p-value threshold, and variable lists for each graph held as
 * strings. Nothing here enforces consistency, for example that a graph toggle has a matching
 * variable list.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1b3-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICorrelationsSpecifications
    {
        string Variables { get; set;}

        bool WghtdMomnts { get; set;}

        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are two separate bools rather than one choice, so
        /// the contract lets both or neither be true.
        /// </summary>
        bool DfEqualsWMinus1 { get; set;}

        bool DfEqualsNMinus1 { get; set;}

        /// <summary>
        /// Casewise and pairwise deletion are also independent flags.
        /// </summary>
        bool CasewiseDeletionOfMD { get; set;}

        bool PairwiseDeletionOfMD { get; set;}

        bool SummaryCorrelations { get; set;}

        bool SummaryGraphs { get; set;}

        bool PartialCorrelations { get; set;}

        bool CorrelationMatrix { get; set;}

        bool PartialCorrelationsMatrix { get; set;}

        bool Colormap { get; set;}

        bool TwoDScatterplots { get; set;}

        bool TwoDScatterplotsWithNames { get; set;}

        bool ThreeDHistograms { get; set;}

        bool ScatterplotMatrix { get; set;}

        bool ThreeDScatterplots { get; set;}

        bool ThreeDScatterplotsWithNames { get; set;}

        bool Surfaceplots { get; set;}

        bool CategorizedScatterplots { get; set;}

        bool Display_SimpleMatrix { get; set;}

        bool Display_r_p_N { get; set;}

        bool Display_DetailedTable { get; set;}

        bool DisplayLongVariableNames { get; set;}

        bool ExtendedPrecisionCalculations { get; set;}

        bool IncludeMeansAndSDInSquareMatrices { get; set;}

        /// <summary>
        /// pValueForHighlighting is a plain double with no range check at this level, so the
        /// contract accepts values outside 0 to 1.
        /// </summary>
        double pValueForHighlighting { get; set;}

        bool Display_Simple_rValueMatrix { get; set;}

        bool Display_Absolute_rValueMatrix { get; set;}

        bool Display_pValueMatrix { get; set;}

        bool ReorderColorMapVariables { get; set;}

        /// <summary>
        /// Each string from here on matches a bool toggle above by name. The interface does not
        /// require the string to be set when its toggle is true.
        /// </summary>
        string Scatterplot2DVariables { get; set;}

        string Scatterplot2DWithNamesVariables { get; set;}

        string ThreeDHistogramVariables { get; set;}

        string ScatterplotMatrixVariables { get; set;}

        string Scatterplot3DVariables { get; set;}

        string Scatterplot3DWithNamesVariables { get; set;}

        string SurfaceplotVariables { get; set;}

        string CategorizedScatterplotVariables { get; set;}

        string CategorizedScatterplotCodes { get; set;}
    }
}
