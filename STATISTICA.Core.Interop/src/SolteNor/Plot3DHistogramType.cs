/*
 * Declares five 3D histogram plot styles, implicitly valued zero through four.
 */
namespace SolteNor
{
    public enum Plot3DHistogramType
    {
        scgHistoColumns,
        scgHistoSpikes,
        scgHistoContourDiscrete,
        scgHistoSurface,
        scgHistoContour,
    }
}
