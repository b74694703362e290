/*
 * Legend corner positions: scgLegPosDefault is -1, then the corners run 0 to 3.
 */
namespace SolteNor
{
    public enum LegendPosition
    {
        scgLegPosDefault = -1, scgLegPosLeftUp, scgLegPosLeftDown, scgLegPosRightUp, scgLegPosRightDown
    }
}
