/*
 * Single-bit flags at bits 24 through 28, so members combine with bitwise OR.
 */
namespace SolteNor
{
    public enum BrushingStatus
    {
        scgBrFlagExclude = 0x1000000,
        scgBrFlagMark = 0x2000000,
        scgBrFlagLabel = 0x4000000,
        scgBrFlagHighlight = 0x8000000,
        scgBrFlagHide = 0x10000000
    }
}
