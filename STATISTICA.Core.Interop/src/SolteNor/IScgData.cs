/*
 * Declares three enumerations of integer option codes for plots (icon shapes, legend modes and
 * line styles), each numbered consecutively from zero.
 */
using System.Runtime.CompilerServices;

namespace SolteNor 
{
    using stdole;

    public enum PlotIconsType
    {
        scgChernoffFaces = 0,
        scgPies = 1,
        scgStars = 2,
        scgSunRays = 3,
        scgPolygons = 4,
        scgColumns = 5,
        scgLines = 6,
        scgProfiles = 7
    }

    public enum PlotLegendType
    {
        /// <summary>
        /// Because Auto is zero, it is the value an unassigned PlotLegendType field holds.
        /// </summary>
        scgPlotLegendAuto = 0,
        scgPlotLegendOff = 1,
        scgPlotLegendOn = 2,
        scgPlotLegendLong = 3,
        // named by the Stepwise Model Builder; values not confirmed
        psplLegendYesNameOnly = 4,
    }

    public enum PlotLineType
    {
        scgPlotLineTypeRegular = 0,
        scgPlotLineTypeStep = 1
    }
}
