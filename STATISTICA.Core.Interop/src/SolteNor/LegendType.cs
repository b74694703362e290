/*
 * Legend kinds, numbered implicitly from 0 (scgStatistics) to 4 (scgPlotAndFunctionLegend).
 */
namespace SolteNor
{
    public enum LegendType
    {
        scgStatistics, scgPlotLegend, scgSurfaceLegend, scgFitLegend, scgPlotAndFunctionLegend
    }
}
