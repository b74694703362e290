/*
 * Int codes for auto, parallel, perpendicular or alternating direction of scale values.
 */
namespace SolteNor
{
    public enum ScaleValuesDirection
    {
        
        scgScaleValuesDirectionAuto = 0,
        
        scgScaleValuesDirectionParallel = 1,
        
        scgScaleValuesDirectionPerpendicular = 2,
        
        scgScaleValuesDirectionAlternate = 3,
    }
}
