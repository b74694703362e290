/*
 * Declares the settings for a 3D raw-data plot as a COM-visible interface whose members are all
 * read/write properties, so it carries state and no behavior. Values go in through the setters and
 * come out through the getters of an implementing class, and no member enforces order or relations
 * between flags.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// COM identity for raw data 3D plot settings; keep the GUID and member layout fixed for
    /// existing scripts.
    /// </summary>
    [Guid("c9e2a3f2-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IRawDataPlots3DSpecifications
    {
        #region Properties

        string Variables { get; set; }

        /// <summary>
        /// GraphType takes a value from the STATISTICA 3D raw-data plot enumeration, so only that
        /// enum's members fit here.
        /// </summary>
        global::STATISTICA.TypeOf3DRawDataPlot GraphType { get; set; }

        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }

        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }

        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }

        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set; }

        /// <summary>
        /// Title and footnote text sit apart from their display flags, so both stay settable
        /// whatever those flags hold.
        /// </summary>
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }

        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set; }

        global::STATISTICA.ScaleAxis ScaleAxisGraph{ get; set; }

        global::STATISTICA.ScaleType AxisTypesX { get; set; }
        global::STATISTICA.ScaleType AxisTypesY { get; set; }

       /// <summary>
       /// These limits matter only with HistSamplingEnable set, choosing count or percentage by the
       /// approximate flags.
       /// </summary>
       int HistAppNumCases { get; set; }
       int HistAppPercentCases { get; set; }

        /// <summary>
        /// Count and percentage are chosen by two independent booleans, so nothing here stops both
        /// being set.
        /// </summary>
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }

        bool HistSamplingEnable { get; set; }

        global::STATISTICA.PlotCoordinate CoordinateSystem { get; set; }

        global::STATISTICA.PlotOrientation XYAxisPosition { get; set; }

        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        global::STATISTICA.PolynomialOrderType PolynomialOrder { get; set; }
        global::STATISTICA.LogOption LogBase{ get; set; }
        bool DisplayProgressBar { get; set; }

        #endregion
    }
}
