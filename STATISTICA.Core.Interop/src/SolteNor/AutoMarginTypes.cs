/*
 * Names six margin presets with explicit integer values from 0 to 5.
 */
namespace SolteNor
{
    public enum AutoMarginTypes
    {
        scgMarginNarrow = 0,
        scgMarginMedium = 1,
        scgMarginWide = 2,
        scgMarginExtreme = 3,
        scgMarginMixed = 4,
        scgMarginMinimal = 5,
    }
}
