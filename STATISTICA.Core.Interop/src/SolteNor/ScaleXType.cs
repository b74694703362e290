/*
 * Codes 0 and 1 choose a logical or a coordinate X scale.
 */
namespace SolteNor
{
    public enum ScaleXType
    {
        
        scgScaleXLogical = 0,
        
        scgScaleXCoordinate = 1,
    }
}
