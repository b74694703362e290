using System;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.Xsl;
using

 

Common;
 

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Possible Test Commands
    /// </summary>
    [ComVisible(true), Guid("7cb51f80-13e8-48ff-8056-156de7fd75f5")]
    public enum TestCommandType
    {
        /// <summary>
        /// Specifies a command type of <see cref="TestCommandType.scButtonClick"/>.
        /// </summary>
        scButtonClick,

        /// <summary>
        /// Specifies a command type of <see cref="TestCommandType.scRecordUIValues"/>.
        /// </summary>
        scRecordUIValues
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Variable Delimiter Options
    /// </summary>
    public enum VariableDelimiterOption
    {
        /// <summary>
        /// Tab
        /// </summary>
        [Categories(new string[] { "VariableDelimiterOption" })]
        Tab = 0,

        /// <summary>
        /// Space
        /// </summary>
        [Categories(new string[] { "VariableDelimiterOption" })]
        Space = 1,

        /// <summary>
        /// Comma
        /// </summary>
        [Categories(new string[] { "VariableDelimiterOption" })]
        Comma = 2,

        /// <summary>
        /// Semicolon
        /// </summary>
        [Categories(new string[] { "VariableDelimiterOption" })]
        Semicolon = 3,

        /// <summary>
        /// Others
        /// </summary>
        [Categories(new string[] { "VariableDelimiterOption" })]
        Others = 4
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// An interface for viewmodel Wafer Plots
    /// </summary>
    [ComVisible(true), Guid("c9e2a3e3-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IWaferPlots3DSpecifications
    {
        /// <summary>
        /// Property to get the user selected variables
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Property to get the user selected value of ShowRawDataPoints
        /// </summary>
        bool ShowRawDataPoints { get; set; }

        /// <summary>
        /// Property to get the user selected graph style
        /// </summary>
        string UseGraphStyle { get; set; }

        /// <summary>
        /// Property to get the user selected document style
        /// </summary>
        string UseDocumentStyle { get; set; }

        /// <summary>
        /// Property to get the user selected value of HistYCatOn
        /// </summary>
        bool HistYCatOn { get; set; }

        /// <summary>
        /// Property to get the user selected value of HistXCatOn
        /// </summary>
        bool HistXCatOn { get; set; }

        /// <summary>
        /// Property to get the user selected value of HistNumXCatCategories
        /// </summary>
        int HistNumXCatCategories { get; set; }

        /// <summary>
        /// Property to get the user selected value of HistNumYCatCategories
        /// </summary>
        int HistNumYCatCategories { get; set; }

        /// <summary>
        /// Property to get the user selected value of XCategoryVariable
        /// </summary>
        string XCategoryVariable { get; set; }

        /// <summary>
        /// Property to get the user selected value of YCategoryVariable
        /// </summary>
        string YCategoryVariable{ get; set; }

        /// <summary>
        /// Property to get the user selected value of FifthVariableCode
        /// </summary>
        string FifthVariableCode { get; set; }

        /// <summary>
        /// Property to get the user selected value of SixthVariableCode
        /// </summary>
        string SixthVariableCode { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatIntMode
        /// </summary>
        bool HistXCatIntMode { get; set; }
        
        /// <summary>
        /// Property to set button state of HistXCatAuto
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatAuto { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatUnique
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatUnique { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatUnsorted
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatUnsorted { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatAsc
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatAsc { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatDesc
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatDesc { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatBoundaries
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatBoundaries { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatCategories
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatCategories { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatCodes
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatCodes { get; set; }

        /// <summary>
        /// Property to set/get button state of HistXCatSubsets
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistXCatSubsets { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatIntMode
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatIntMode { get; set; }

        /// <summary>
        /// Property to set button state of HistYCatAuto
        /// </summary>
        /// <value>
        /// true when enabled or false otherwise.
        /// </value>
        bool HistYCatAuto { get; set; }

        /// <summary>
        /// Property to set button state of HistYCatUnique
        /// </summary>
        /// <value>
        /// true when enabled or false otherwise.
        /// </value>
        bool HistYCatUnique { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatUnsorted
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatUnsorted { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatAsc
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatAsc { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatDesc
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatDesc { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatBoundaries
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatBoundaries { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatCategories
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatCategories { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatCodes
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatCodes { get; set; }

        /// <summary>
        /// Property to set/get button state of HistYCatSubsets
        /// </summary>
        /// <value>
        /// checked when <c>True</c> or unchecked when <c>False</c>.
        /// </value>
        bool HistYCatSubsets { get; set; }

        /// <summary>
        /// Property to set/get HistLayout
        /// </summary>
        bool HistLayout { get; set; }

        /// <summary>
        /// Property to set/get HistOverlaid
        /// </summary>
        bool HistOverlaid { get; set; }

        /// <summary>
        /// Property to set/get XCatSpecifyBoundaryRange
        /// </summary>
        bool XCatSpecifyBoundaryRange { get; set; }

        /// <summary>
        /// Property to set/get XCatEnterUpperBoundary
        /// </summary>
        bool XCatEnterUpperBoundary { get; set; }

        /// <summary>
        /// Property to set/get XCatBoundaryMin
        /// </summary>
        double XCatBoundaryMin { get; set; }

        /// <summary>
        /// Property to set/get XCatBoundaryInterval
        /// </summary>
        double XCatBoundaryInterval { get; set; }

        /// <summary>
        /// Property to set/get XCatBoundaryMax
        /// </summary>
        double XCatBoundaryMax { get; set; }

        /// <summary>
        /// Property to set XCatBoundaryText
        /// </summary>
        string XCatBoundaryText { get; set; }

        /// <summary>
        /// Property to set/get YCatSpecifyBoundaryRange
        /// </summary>
        bool YCatSpecifyBoundaryRange { get; set; }

        /// <summary>
        /// Property to set/get YCatEnterUpperBoundary
        /// </summary>
        bool YCatEnterUpperBoundary { get; set; }

        /// <summary>
        /// Property to set/get YCatBoundaryMin
        /// </summary>
        double YCatBoundaryMin { get; set; }

        /// <summary>
        /// Property to set YCatBoundaryInterval
        /// </summary>
        double YCatBoundaryInterval { get; set; }

        /// <summary>
        /// Property to set/get YCatBoundaryMax
        /// </summary>
        double YCatBoundaryMax { get; set; }

        /// <summary>
        /// Property to set YCatBoundaryText
        /// </summary>
        string YCatBoundaryText { get; set; }

        /// <summary>
        /// Property to set XCatBoundariesDefintion, it contains all information sheet for selected/entered boundaries
        /// </summary>
        global::STATISTICA.TypeBoundaryDef XCatBoundariesDefintion { get; set; }

        /// <summary>
        /// Property to set YCatBoundariesDefintion, it contains all information sheet for selected/entered boundaries
        /// </summary>
        global::STATISTICA.TypeBoundaryDef YCatBoundariesDefintion { get; set; }

        /// <summary>
        /// Property to set CaseLabelVariable
        /// </summary>
        string CaseLabelVariable { get; set; }

        /// <summary>
        /// Property to set HistDisplayCaseLabels
        /// </summary>
        bool HistDisplayCaseLabels { get; set; }

        /// <summary>
        /// Property to set HistDisplayTextLabels
        /// </summary>
        bool HistDisplayTextLabels { get; set; }

        /// <summary>
        /// Property to set HistDisplayDefaultTitle
        /// </summary>
        bool HistDisplayDefaultTitle { get; set; }

        /// <summary>
        /// Property to set HistDisplayFootnote
        /// </summary>
        bool HistDisplayFootnote { get; set; }

        /// <summary>
        /// Property to set PositionOfTitleGraph
        /// </summary>
        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set; }

        /// <summary>
        /// Property to set DisplayTitleText
        /// </summary>
        string DisplayTitleText { get; set; }

        /// <summary>
        /// Property to set DisplayFootnoteText
        /// </summary>
        string DisplayFootnoteText { get; set; }

        /// <summary>
        /// Property to set CaseLabelTypeGraph
        /// </summary>
        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set; }

        /// <summary>
        /// Property to set ScaleAxisGraph
        /// </summary>
        global::STATISTICA.ScaleAxis ScaleAxisGraph { get; set; }

        /// <summary>
        /// Property to set AxisTypesX
        /// </summary>
        global::STATISTICA.ScaleType AxisTypesX { get; set; }

        /// <summary>
        /// Property to set AxisTypesY
        /// </summary>
        global::STATISTICA.ScaleType AxisTypesY { get; set; }

        // Aggregation Sampling

        /// <summary>
        /// Property to set HistAppNumCases
        /// </summary>
        int HistAppNumCases { get; set; }

        /// <summary>
        /// Property to set HistAppPercentCases
        /// </summary>
        int HistAppPercentCases { get; set; }

        /// <summary>
        /// Property to set HistAppxNumCases
        /// </summary>
        bool HistAppxNumCases { get; set; }

        /// <summary>
        /// Property to set HistAppxPercentCases
        /// </summary>
        bool HistAppxPercentCases { get; set; }

        /// <summary>
        /// Property to set HistSamplingEnable
        /// </summary>
        bool HistSamplingEnable { get; set; }

        // Advanced button

        /// <summary>
        /// Property to set CoordinateSystem
        /// </summary>
        global::STATISTICA.PlotCoordinate CoordinateSystem { get; set; }

        /// <summary>
        /// Property to set XYAxisPosition
        /// </summary>
        global::STATISTICA.PlotOrientation XYAxisPosition { get; set; }

        /// <summary>
        /// Property to set DisplayFitExpressionInTitle
        /// </summary>
        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle { get; set; }

        /// <summary>
        /// Property to set PolynomialOrder
        /// </summary>
        global::STATISTICA.PolynomialOrderType PolynomialOrder { get; set; }

        /// <summary>
        /// Property to set LogBase
        /// </summary>
        global::STATISTICA.LogOption LogBase { get; set; }

        // Other options

        /// <summary>
        /// Property to set DisplayProgressBar
        /// </summary>
        bool DisplayProgressBar { get; set; }

        /// <summary>
        /// Property to set XCatMultipleSubsets
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }

        /// <summary>
        /// Property to set YCatMultipleSubsets
        /// </summary>
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// An interface for viewmodel Weight
    /// </summary>
    [ComVisible(true), Guid("c9e2a125-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IWeight
    {

        /// <summary>
        /// A property indicating whether the current weight is enabled
        /// </summary>
        /// <value>
        /// <c>True</c>Returns the current selected status of enabled</value>
        bool Enabled { get; set; }

        /// <summary>
        /// Returns the current chosen weight variable
        /// </summary>
        /// <value>
        /// Empty string when none has been selected or the variable.
        /// </value>
        string Variable { get; set; }
    }
} // namespace
