/*
 * Legend symbol widths used by LegendSymbolWidth: 0 (wide) through 3 (slim).
 */
namespace SolteNor
{
    public enum LegendSymbolType
    {
        scgLegendSymbolWide, scgLegendSymbolMedium, scgLegendSymbolNarrow, scgLegendSymbolSlim
    }
}
