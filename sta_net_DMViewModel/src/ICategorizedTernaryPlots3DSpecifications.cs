/*
 * Declares COM-visible settings for categorized ternary plots as flat get/set properties of type
 * string, bool, int, double and types from the STATISTICA namespace. The interface holds no logic,
 * so any rules that link one property to another are left to the classes that implement it. The
 * Guid attribute fixes the interface identity that registered COM clients bind to, so it has to
 * stay unchanged.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a415-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedTernaryPlots3DSpecifications
    {
        string Variables {get; set;}

        string FifthVariableCode {get; set;}

        /// <summary>
        /// The global:: prefix resolves STATISTICA from the root namespace, so a nested namespace
        /// with the same name cannot capture it.
        /// </summary>
        global::STATISTICA.TypeOfTernary GraphType {get; set;}

        global::STATISTICA.TypeOfTernaryFit FitType {get; set;}

        bool IntervalsIntegerMode {get; set;}

        bool IntervalsUniqueValues {get; set;}

        bool IntervalsCategories {get; set;}

        bool IntervalsCodes {get; set;}

        bool IntervalsBoundaries {get; set;}

        /// <summary>
        /// QuickUnsorted, QuickAsc and QuickDesc are separate bools, and nothing in the interface
        /// stops more than one of them from being true at once.
        /// </summary>
        bool QuickUnsorted {get; set;}

        bool QuickAsc {get; set;}

        bool QuickDesc {get; set;}

        bool IntervalsSubsets {get; set;}

        int CategoriesNumUpDown {get; set;}

        MultipleSubsetCondition MultipleSubsets {get; set;}

        bool IntervalAuto {get; set;}

        bool IgnoreCases {get; set;}

        int ExpectedSumNumUpDown {get; set;}

        /// <summary>
        /// LayoutSeperate and LayoutOverlaid are also separate flags. Late-bound COM callers look
        /// names up exactly as they are spelled, so renaming either one breaks those callers.
        /// </summary>
        bool LayoutSeperate {get; set;}

        bool LayoutOverlaid {get; set;}

        bool SpecifyBoundaryRange {get; set;}

        bool EnterUpperBoundary { get; set;}

        double BoundaryMin {get; set;}

        double BoundaryInterval {get; set;}

        double BoundaryMax {get; set;}

        string BoundaryText {get; set;}

        global::STATISTICA.TypeBoundaryDef BoundariesDefintion {get; set;}

        string UseGraphStyle {get; set;}

        string UseDocumentStyle {get; set;}

        string CaseLabelVariable {get; set;}

        bool HistDisplayCaseLabels {get; set;}

        bool HistDisplayTextLabels {get; set;}

        bool HistDisplayDefaultTitle {get; set;}

        bool HistDisplayFootnote {get; set;}

        global::STATISTICA.PositionOfTitle PositionOfTitleGraph {get; set;}

        string DisplayTitleText {get; set;}

        string DisplayFootnoteText {get; set;}

        global::STATISTICA.CaseLabelType CaseLabelTypeGraph {get; set;}

        global::STATISTICA.ScaleAxis ScaleAxisGraph {get; set;}

        global::STATISTICA.ScaleType AxisTypesX {get; set;}

        global::STATISTICA.ScaleType AxisTypesY {get; set;}

        /// <summary>
        /// The int HistApp values and the bool HistAppx flags are separate members, and the
        /// interface declares no link between a count and a flag.
        /// </summary>
        int HistAppNumCases {get; set;}

        int HistAppPercentCases {get; set;}

        bool HistAppxNumCases {get; set;}

        bool HistAppxPercentCases {get; set;}

        bool HistSamplingEnable {get; set;}

        global::STATISTICA.PlotCoordinate CoordinateSystem {get; set;}

        global::STATISTICA.PlotOrientation XYAxisPosition {get; set;}

        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle {get; set;}

        global::STATISTICA.PolynomialOrderType PolynomialOrder {get; set;}

        global::STATISTICA.LogOption LogBase {get; set;}

        bool DisplayProgressBar { get; set;}
    }
}
