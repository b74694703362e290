/*
 * Declares COM-visible settings for one 2D variability plot entry: a factor variable, X
 * interval-mode and sort flags, a category count, display toggles and a boundary range.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4f9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDisplayVariabilityPlots2DList
    {
        string FactorVariable { get; set;}

        /// <summary>
        /// The interval-mode and sort bools are independent, and nothing here keeps exactly one of
        /// them true.
        /// </summary>
        bool XIntervalsIntegerMode1 { get; set;}

        bool XIntervalsUniqueValues1 { get; set;}

        bool XIntervalsCategories1 { get; set;}

        bool XIntervalsBoundaries1 { get; set;}

        bool XIntervalsCodes1 { get; set;}

        bool XIntervalsSubsets1 { get; set;}

        bool XUnsorted { get; set;}

        bool XAsc { get; set;}

        bool XDesc { get; set;}

        int XCategories { get; set;}

        bool HistIntervalAuto { get; set;}

        bool ConnectMeansMedians { get; set;}

        bool ShowGroupMeansMedians { get; set;}

        bool PutBoxesAroundGroups { get; set;}

        bool DisplayVerticalLines { get; set;}

        bool SpecifyBoundaryRange { get; set;}

        bool EnterUpperBoundary { get; set;}

        /// <summary>
        /// BoundaryMin, BoundaryInterval and BoundaryMax are unchecked doubles, so the contract
        /// accepts a zero or negative interval.
        /// </summary>
        double BoundaryMin { get; set;}

        double BoundaryInterval { get; set;}

        double BoundaryMax { get; set;}

        string BoundaryText { get; set;}
    }
}
