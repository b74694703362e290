/*
 * Defines the COM-visible settings contract for a 2D icon plot. It holds a variables string, an
 * Ssta.TypeOfIcon graph type, four standardization flags, and a multiple subset switch with its
 * condition. A long tail of style, labeling, axis, sampling and plot options follows, and the
 * interface holds values only.
 */
using System;
using System.Runtime.InteropServices;

using Ssta = STATISTICA;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3de-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IIconPlots2DSpecifications
    {
        System.String Variables { get; set; }
        Ssta.TypeOfIcon GraphType { get; set; }
        /// <summary>
        /// StandardizeOff, StandardizeVariables, StandardizeCases and StandardizeTwice are
        /// independent Booleans, and nothing here keeps them exclusive.
        /// </summary>
        System.Boolean StandardizeOff { get; set; }
        System.Boolean StandardizeVariables { get; set; }
        System.Boolean StandardizeCases { get; set; }
        System.Boolean StandardizeTwice { get; set; }
        /// <summary>
        /// MultipleSubsetSelectionOn is a flag kept apart from the MultipleSubsets condition object
        /// it goes with.
        /// </summary>
        System.Boolean MultipleSubsetSelectionOn { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }
        /// <summary>
        /// From UseGraphStyle down, every member repeats one in the histogram specifications with
        /// the same name and type, Hist prefixes included.
        /// </summary>
        System.String UseGraphStyle { get; set; }
        System.String UseDocumentStyle { get; set; }
        System.String CaseLabelVariable { get; set; }
        System.Boolean HistDisplayCaseLabels { get; set; }
        System.Boolean HistDisplayTextLabels { get; set; }
        System.Boolean HistDisplayDefaultTitle { get; set; }
        System.Boolean HistDisplayFootnote { get; set; }
        Ssta.PositionOfTitle PositionOfTitleGraph { get; set; }
        System.String DisplayTitleText { get; set; }
        System.String DisplayFootnoteText { get; set; }
        Ssta.CaseLabelType CaseLabelTypeGraph { get; set; }
        Ssta.ScaleAxis ScaleAxisGraph { get; set; }
        Ssta.ScaleType AxisTypesX { get; set; }
        Ssta.ScaleType AxisTypesY { get; set; }
        System.Int32 HistAppNumCases { get; set; }
        System.Int32 HistAppPercentCases { get; set; }
        System.Boolean HistAppxNumCases { get; set; }
        System.Boolean HistAppxPercentCases { get; set; }
        System.Boolean HistSamplingEnable { get; set; }
        Ssta.PlotCoordinate CoordinateSystem { get; set; }
        Ssta.PlotOrientation XYAxisPosition { get; set; }
        Ssta.FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        Ssta.PolynomialOrderType PolynomialOrder { get; set; }
        Ssta.LogOption LogBase { get; set; }
        System.Boolean DisplayProgressBar { get; set; }
    }
}
