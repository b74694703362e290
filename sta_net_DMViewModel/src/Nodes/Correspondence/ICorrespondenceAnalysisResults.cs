/*
 * Declares the COM-visible switches and settings for correspondence analysis results. Most members
 * are booleans, with a few numeric settings. The members carry no logic: an implementing class
 * holds the state, and COM clients read and write it one property at a time.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence
{
    /// <summary>
    /// The fixed GUID identifies this interface to COM clients. Changing the GUID, or reordering
    /// members, breaks callers built against the current layout.
    /// </summary>
    [ComVisible(true), Guid("c9e2a348-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICorrespondenceAnalysisResults
    {
        bool Summary { get; set; }
        bool Eigenvalues { get; set; }
        bool PlotOfEigenvalues { get; set; }
        bool UnstandardizedMatrices { get; set; }
        /// <summary>
        /// The plot members are nine separate booleans, one for each coordinate set and dimension
        /// count, so any combination of them can be requested at once.
        /// </summary>
        bool PlotOfRowCoordinates1D { get; set; }
        bool PlotOfRowCoordinates2D { get; set; }
        bool PlotOfRowCoordinates3D { get; set; }
        bool PlotOfColumnCoordinates1D { get; set; }
        bool PlotOfColumnCoordinates2D { get; set; }
        bool PlotOfColumnCoordinates3D { get; set; }
        bool PlotOfRowAndColumnCoordinates1D { get; set; }
        bool PlotOfRowAndColumnCoordinates2D { get; set; }
        bool PlotOfRowAndColumnCoordinates3D { get; set; }
        bool PlotSelectedDimensionsOnly { get; set; }
        bool TruncateLabels { get; set; }
        /// <summary>
        /// This is a plain int with no declared range, so any limit on its value belongs to the
        /// implementer.
        /// </summary>
        int NumberOfCharsInTruncatedLabels { get; set; }
        bool UseIdenticalXYZScales { get; set; }
        bool UserDefinedNumberOfDimensions { get; set; }
        int NumberOfDimensions { get; set; }
        bool UseCumulativeContributionToInertia { get; set; }
        /// <summary>
        /// This is a double with no declared range. The interface does not tie it to
        /// UseCumulativeContributionToInertia, so the caller must set the flag and the value
        /// separately.
        /// </summary>
        double CumulativeContributionToInertia { get; set; }
        /// <summary>
        /// The four standardization flags are independent booleans, and nothing here requires
        /// exactly one of them to be true.
        /// </summary>
        bool StandardizationOnRowAndColumnProfiles { get; set; }
        bool CanonicalStandardization { get; set; }
        bool StandardizationOnRowProfiles { get; set; }
        bool StandardizationOnColumnProfiles { get; set; }
        bool ObservedFrequencies { get; set; }
        bool RowPercentages { get; set; }
        bool ColumnPercentages { get; set; }
        bool TotalPercentages { get; set; }
        bool ExpectedFrequencies { get; set; }
        bool ObservedMinusExpected { get; set; }
        bool ContributionsToChiSquare { get; set; }
        bool StandardizedDeviates { get; set; }
        bool IncludeSupplementaryPoints { get; set; }
    }
}
