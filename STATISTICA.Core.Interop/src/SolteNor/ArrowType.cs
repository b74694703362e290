/*
 * Lists the arrow kinds that ArrowParameters.Type takes, each with a fixed integer value.
 */
namespace SolteNor
{
    public enum ArrowType
    {
        scgInclined = 0,
        scgFull = 1,
        scgPointyTip = 2,
        scgSegment = 3,
        scgPlainLine = 4,
        sgcPlainLineBigHandles = 5,
    }
}
