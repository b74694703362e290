/*
 * Identifies the parts of a graph legend entry, such as markers, lines and areas, with values
 * numbered implicitly from 0. Explicit starts at 20, 30 and 40 leave gaps, so
 * scgPlotLegendFreqPointsMarker is 14, scgPlotLegendOvlArea is 22, scgFitLegendOvlLine is 32 and
 * scgCustomFunctionLegendArea is 41.
 */
namespace SolteNor
{
    public enum LegendElement
    {
        scgPlotLegendMarker, scgPlotLegendLine, scgPlotLegendArea, scgPlotLegendBarLine, scgPlotLegendBarArea, scgPlotLegendBoxLine, scgPlotLegendBoxArea, scgPlotLegendWhiskerLine, scgPlotLegendWhiskerArea, scgPlotLegendVoronoiLine, 
        scgPlotLegendSpikeLine, scgPlotLegendIconLine, scgPlotLegendIconArea, scgPlotLegendSelPointsMarker, scgPlotLegendFreqPointsMarker, scgPlotLegendOvlMarker = 20, scgPlotLegendOvlLine, scgPlotLegendOvlArea, scgPlotLegendOvlBarLine, scgPlotLegendOvlBarArea, 
        scgFitLegendLine = 30, scgFitLegendArea, scgFitLegendOvlLine, scgCustomFunctionLegendLine = 40, scgCustomFunctionLegendArea
    }
}
