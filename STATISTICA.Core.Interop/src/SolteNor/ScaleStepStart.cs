/*
 * Codes for where scale steps start: the minimum, or 0.
 */
namespace SolteNor
{
    public enum ScaleStepStart
    {
        
        scgStartFromMinimum = 0,
        
        scgStartFrom0 = 1,
    }
}
